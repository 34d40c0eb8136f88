/*
 * Checks that RMAUtility picks, from a folder of tip files, only the tip whose test, device and
 * result all match a failed test on an enumerated device. The engine connection is opened from the
 * engine folder beside the test assembly, and the tip folder is a fresh temporary directory
 * removed in finally.
 */
using System;
using System.IO;
using tonopahclient;
using Xunit;
using zalnono;

namespace tonopahclientcsharp.Tests
{
    public class RMAUtilityTests
    {
        [Fact]
        public void FindsTheRepairTipsOfAFailedTestOnItsDevice()
        {
            // CodeBase is converted to a local path so the engine folder is found next to the
            // built test assembly, whatever the current directory.
            string home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(RMAUtilityTests).Assembly.CodeBase).LocalPath), "engine");
            zalnono.asapicsharp.openConnection(home, false);
            zalnono.asapicsharp.enumerateDevices();
            string filters = Path.Combine(Path.GetTempPath(), "rma-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(filters);
            TestResult fail = TestResult.getConstantByString("FAIL");
            // The result attribute is written from fail.value(), so the stored code equals
            // whatever the FAIL constant carries; the second tip names another device, and the
            // third has neither device nor result.
            File.WriteAllText(Path.Combine(filters, "disk.xml"), "<tips>" +
                "<tip test=\"T-HDD-0001\" device=\"HDD-0001\" result=\"" + fail.value() + "\">Replace the drive</tip>" +
                "<tip test=\"T-HDD-0001\" device=\"HDD-0002\">Another drive</tip>" +
                "<tip test=\"T-CPU-0001\">Processor</tip></tips>");
            try
            {
                using (var rma = new RMAUtility())
                {
                    Device drive = zalnono.asapicsharp.deviceByGuid("HDD-0001");
                    string xml = rma.getRMATipXml(zalnono.asapicsharp.testByGuid("T-HDD-0001"), fail, drive, filters);
                    Assert.Contains("<tip test=\"T-HDD-0001\" device=\"HDD-0001\"", xml);
                    Assert.DoesNotContain("Another drive", xml);
                    Assert.DoesNotContain("Processor", xml);
                    // The string overload with a PASS result must not return the tip that is
                    // restricted to the failing result.
                    Assert.DoesNotContain("Replace the drive", rma.getRMATipXml("T-HDD-0001", TestResult.getConstantByString("PASS"), drive, filters));
                }
            }
            finally
            {
                Directory.Delete(filters, true);
            }
        }
    }
}
