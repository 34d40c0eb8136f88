/*
 * Tests the operation collections. The keyed collection built with true keeps only the latest
 * delegate per key, and built with false it keeps every delegate. Remove drops all delegates of a
 * key, and Execute(true) clears the collection after running. The unkeyed collection runs its
 * delegates in the order they were added, and Execute(false) keeps them.
 */
using System.Collections.Generic;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class ExecuteOperationCollectionTests
    {
        [Fact]
        public void OnePerKeyKeepsOnlyTheLatestDelegateOfAKey()
        {
            var calls = new List<string>();
            var collection = new ExecuteOperationCollection<string>(true);
            collection.Add("a", () => calls.Add("a1"));
            collection.Add("a", () => calls.Add("a2"));
            collection.Add("b", () => calls.Add("b1"));

            collection.Execute();

            // a2 replaced a1, and the keys run in the order they were first added.
            Assert.Equal(new[] { "a2", "b1" }, calls);
        }

        [Fact]
        public void ManyPerKeyRunsAllAndClearingEmptiesTheCollection()
        {
            var calls = new List<string>();
            var collection = new ExecuteOperationCollection<int>(false);
            collection.Add(1, () => calls.Add("x"));
            collection.Add(1, () => calls.Add("y"));
            collection.Add(2, () => calls.Add("z"));
            collection.Remove(2);

            collection.Execute(true);
            // The earlier Execute(true) emptied the collection, so this call adds nothing.
            collection.Execute();

            Assert.Equal(new[] { "x", "y" }, calls);
        }

        [Fact]
        public void ListCollectionRunsInOrderAndKeepsItsDelegates()
        {
            var calls = new List<int>();
            var collection = new ExecuteOperationCollection();
            ExecuteOperationDelegate first = () => calls.Add(1);
            collection.Add(first);
            collection.Add(() => calls.Add(2));

            collection.Execute(false);
            collection.Remove(first);
            collection.Execute(false);

            // The first run gives 1 and 2. After first is removed, only 2 runs.
            Assert.Equal(new[] { 1, 2, 2 }, calls);
        }
    }
}
