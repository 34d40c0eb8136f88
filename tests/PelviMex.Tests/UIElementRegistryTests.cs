/*
 * Tests the UI element registry. Registering an identification looks up the loaded add-on with
 * that id through the core's add-on loader, and FindById then returns that add-on. Callbacks
 * queued before registration run on it, and so do callbacks added afterwards. Core.Instance is
 * replaced by a mock whose members return further mocks, so only each test's own setups decide the
 * results.
 */
using System;
using System.Collections.Generic;
using Moq;
using PelviMex.Provider;
using Xunit;

namespace PelviMex.Tests
{
    public class UIElementRegistryTests
    {
        /// <summary>
        /// DefaultValue.Mock makes AddOnLoader a mock too, which allows the chained setups on it.
        /// </summary>
        private readonly Mock<ICore> core = new Mock<ICore> { DefaultValue = DefaultValue.Mock };

        public UIElementRegistryTests()
        {
            Core.Instance = core.Object;
        }

        /// <summary>
        /// Each call builds a new object, so the registry has to match identifications by their Id
        /// text, not by reference.
        /// </summary>
        private static IContextUniqueIdentification Id(string name)
        {
            var id = new Mock<IContextUniqueIdentification>();
            id.Setup(i => i.Name).Returns(name);
            // The Id is "id." plus the name, so "Header" becomes the "id.Header" that the loader
            // setup matches.
            id.Setup(i => i.Id).Returns("id." + name);
            return id.Object;
        }

        [Fact]
        public void ARegisteredElementIsFoundByNameAndItsWaitersAreCalled()
        {
            var element = new Mock<ITypeProvider>();
            element.Setup(e => e.ProvideType<IContextUniqueIdentification>()).Returns(Id("Header"));
            core.Setup(c => c.AddOnLoader.GetLoadedAddOnById(It.Is<IProcessUniqueIdentification>(i => i.Id == "id.Header")))
                .Returns(element.Object);
            var registry = new UIElementRegistry();
            var early = new List<ITypeProvider>();
            var late = new List<ITypeProvider>();

            registry.ExecuteOrSubscribeToAddition(Id("Header"), early.Add);
            // Before Register, the subscription is pending and nothing is found.
            Assert.Null(registry.FindById(Id("Header")));
            registry.Register(Id("Header"));
            registry.ExecuteOrSubscribeToAddition(Id("Header"), late.Add);

            Assert.Same(element.Object, registry.FindById(Id("Header")));
            Assert.Equal(new[] { element.Object }, early);
            Assert.Equal(new[] { element.Object }, late);
        }

        [Fact]
        public void RegisteringAnElementThatIsNotLoadedFails()
        {
            core.Setup(c => c.AddOnLoader.GetLoadedAddOnById(It.IsAny<IProcessUniqueIdentification>())).Returns((ITypeProvider)null);

            // The loader returns null, so Register throws. Assert.Throws requires the exact
            // Exception type, not a subclass.
            Assert.Throws<Exception>(() => new UIElementRegistry().Register(Id("Missing")));
        }
    }
}
