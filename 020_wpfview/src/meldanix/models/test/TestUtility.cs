using System.Collections.Generic;
using System.Linq;

namespace meldanix.models.test
{
    /// <summary>Rules for showing tests.</summary>
    public static class TestUtility
    {
        /// <summary>
        /// Tests shown together under the same name are numbered in their order, "name (1)", "name (2)", ...;
        /// names that occur once stay as they are.
        /// </summary>
        public static void FixTestNamesWhenDuplicates(IEnumerable<ITestNameHolder> testNameHolders)
        {
            foreach (var sameName in testNameHolders.GroupBy(holder => holder.TestName).Where(group => group.Count() > 1))
            {
                int number = 0;
                foreach (ITestNameHolder holder in sameName.ToList())
                {
                    holder.TestName = string.Format("{0} ({1})", sameName.Key, ++number);
                }
            }
        }
    }
}
