/*
 * Checks that reading ViewCategory<T>.Loading.Instance registers a view category with the core's
 * ViewCategories. Running the loading callback it registered completes the goal and begins loading
 * every logical category T names. The category then asks the add-on loader for exactly those ids.
 * The core is the TestCore fake, whose members are auto-created mocks, set up here to capture
 * their arguments.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Moq;
using PelviMex.Loader;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class TwoAreas : IViewLogicalCategories
    {
        public string Label
        {
            get { return "Two areas"; }
        }

        public IEnumerable LogicalCategoryIdsTypesOrInstances
        {
            // Mixes a type, which the test expects to appear as its full name, with a plain id
            // string.
            get { return new object[] { typeof(ViewCategoryTests), "Plain.Id" }; }
        }
    }

    public class ViewCategoryTests
    {
        public ViewCategoryTests()
        {
            // xUnit builds a fresh instance per test, so the fake core is installed before
            // anything reads Core.Instance.
            TestCore.Install();
        }

        [Fact]
        public void AViewCategoryRegistersItselfAndLoadsItsLogicalCategories()
        {
            IViewCategory registered = null;
            CategoryGoalOnComplete beginLoading = null;
            Mock.Get(TestCore.Mock.Object.ViewCategories)
                .Setup(c => c.Add(It.IsAny<IViewCategory>(), It.IsAny<CategoryGoalOnComplete>(), It.IsAny<CategoryGoalOnComplete>()))
                .Callback<IViewCategory, CategoryGoalOnComplete, CategoryGoalOnComplete>((c, loading, loaded) =>
                {
                    registered = c;
                    beginLoading = loading;
                });
            var begun = new List<string>();
            Mock.Get(TestCore.Mock.Object.LogicalCategories)
                .Setup(c => c.BeginLoading(It.IsAny<IProcessUniqueIdentification>()))
                .Callback<IProcessUniqueIdentification>(id => begun.Add(id.Id));
            IEnumerable<IProcessUniqueIdentification> asked = null;
            Mock.Get(TestCore.Mock.Object.AddOnLoader)
                .Setup(l => l.GetLoadedAndSubscribeToNotLoadedAddonsForLogicalCategoryIds(It.IsAny<IEnumerable<IProcessUniqueIdentification>>(), It.IsAny<AddOnLoadedEventHandler>()))
                .Callback<IEnumerable<IProcessUniqueIdentification>, AddOnLoadedEventHandler>((ids, h) => asked = ids)
                .Returns(new ITypeProvider[0]);

            // Reading this property is what triggers the Add call captured above.
            ICategoryGoal loadingGoal = ViewCategory<TwoAreas>.Loading.Instance;

            Assert.Same(registered, loadingGoal.Category);
            Assert.Equal("Two areas", ((ILabeled)registered).Label);
            Assert.Equal(typeof(TwoAreas).FullName, ((IProcessUniqueIdentification)registered).Id);
            Assert.False(loadingGoal.IsComplete);

            // Calls the captured loading callback as the registry would.
            beginLoading();

            Assert.True(loadingGoal.IsComplete);
            Assert.Equal(new[] { typeof(ViewCategoryTests).FullName, "Plain.Id" }, begun);
            registered.GetLoadedAndSubscribeToNotLoadedAddons(a => { });
            Assert.Equal(begun, asked.Select(id => id.Id));
        }
    }
}
