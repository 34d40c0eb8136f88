/*
 * Sorts test result strings into five priority groups (fail 5, correctable 4, cancel 3, ignored 2,
 * pass 1) and reduces a sequence of results either to every distinct result at the highest
 * priority seen or to one overall result. Lookups are exact, case-sensitive list matches, so a
 * string in no group carries no priority.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.Utilities.Test
{
    public class TestResults
    {
        /// <summary>
        /// WARNING and COMPLETED are grouped with failures, so they outrank every other group.
        /// </summary>
        public static readonly List<string> FailResults = new List<string> { "FAIL", "LICENSEEXPIRED", "LICENSEAUTHENTICATIONFAILED", "UNKNOWN ERROR", "TIMED OUT",
                                                                             "DEVICE ABORTED", "DEVICE TESTING BLOCKED", "WARNING", "COMPLETED" };
        public static readonly List<string> CorrectableResults = new List<string> { "NO MEDIA", "INCORRECT MEDIA", "NO CABLE", "NO CONNECTION", "NO INDICATOR",
                                                                                    "DEVICE NOT TESTABLE", "NODIALTONE", "NO SIGNAL", "LOW SIGNAL STRENGTH",
                                                                                    "MISCONFIGURED", "DEVICE DISABLED", "INSUFFICIENT PRIVILEGE", "DONGLECHECKFAILED" };
        public static readonly List<string> IgnoredResults = new List<string> { "CANNOT RUN", "NOT SUPPORTED", "BAD PARAMS", "DUPLICATE GUID", "NO DEVICE",
                                                                                "NO TEST", "NO MODULE", "EXEC FAILED", "MODULE FAILED TO START", "EXITED ABNORMALLY",
                                                                                "MAX TIME EXCEEDED", "NOTAPPLICABLE", "INDETERMINATE", "SKIPPED", "TEST NOT AVAILABLE IN DEMO",
                                                                                "UNKNOWN_PARTS_FOUND", "AMBIGUOUS_PARTS_FOUND", "PARTS_MATCH_COMPLETED",
                                                                                "TESTING IN PROGRESS", "TEST NOT STARTED", "DEVICE BUSY", "INTERNAL ERROR" };
        public static readonly List<string> CancelResults = new List<string> { "USER ABORTED", "TESTINGHALTED" };
        public static readonly List<string> PassResults = new List<string> { "PASS" };

        /// <summary>
        /// Results in no group are dropped. For example, [PASS, NO MEDIA, PASS, NO CABLE] returns
        /// [NO MEDIA, NO CABLE], and an empty input returns an empty list.
        /// </summary>
        public static List<string> GetMostCriticalTestResults(IEnumerable<string> testResults)
        {
            var results = new List<string>();
            var lastPriority = 0;

            foreach (var result in testResults)
            {
                // Each call passes on the possibly raised priority; as the groups are initialized
                // no string is in two of them, so at most one of the five calls changes the list
                // for a given result.
                lastPriority = AddTestResult(lastPriority, FailResults, 5, result, results);
                lastPriority = AddTestResult(lastPriority, CorrectableResults, 4, result, results);
                lastPriority = AddTestResult(lastPriority, CancelResults, 3, result, results);
                lastPriority = AddTestResult(lastPriority, IgnoredResults, 2, result, results);
                lastPriority = AddTestResult(lastPriority, PassResults, 1, result, results);
            }

            return results;
        }

        /// <summary>
        /// A higher priority replaces the whole list with the new result, an equal one appends it
        /// unless it is already present, and a lower one changes nothing.
        /// </summary>
        private static int AddTestResult(int currentPriority, ICollection<string> resultListToCheck, int newPriority, string newTestResult, ICollection<string> resultList)
        {
            if (resultListToCheck.Contains(newTestResult))
            {
                if (currentPriority < newPriority)
                {
                    resultList.Clear();
                    resultList.Add(newTestResult);
                    return newPriority;
                }                
                else if (currentPriority == newPriority)
				{
					if (!resultList.Contains(newTestResult))
					{
						resultList.Add(newTestResult);
					}
				}
            }

            return currentPriority;
        }

        /// <summary>
        /// Returns null for null or empty input, and returns the first fail-group result at once.
        /// Otherwise the latest correctable result wins, while for cancel, ignored and pass the
        /// first one seen at that level is kept. For example, [PASS, NO MEDIA, SKIPPED, NO CABLE]
        /// gives NO CABLE.
        /// </summary>
        public static string GetOverallResult(IEnumerable<string> results)
        {
            if (results == null || !results.Any())
            {
                return null;
            }

            var lastPriority = 0;
            string mostCritical = null;

            foreach(var result in results)
            {
                if(FailResults.Contains(result))
                {
                    return result;
                }
                else if(CorrectableResults.Contains(result))
                {
                    lastPriority = 4;
                    mostCritical = result;
                }
                else if(CancelResults.Contains(result) && lastPriority < 3)
                {
                    lastPriority = 3;
                    mostCritical = result;
                }
                else if(IgnoredResults.Contains(result) && lastPriority < 2)
                {
                    lastPriority = 2;
                    mostCritical = result;
                }
                else if(PassResults.Contains(result) && lastPriority < 1)
                {
                    lastPriority = 1;
                    mostCritical = result;
                }
            }

            // When no result belonged to any group, the first input is returned as it is, so [foo,
            // bar] gives foo.
            return mostCritical ?? results.FirstOrDefault();
        }

    }
}
