/*
 * Runs the built RbLaunchProp64.exe under mono with the given arguments and standard input, and
 * checks the ShellExecuteEx requests it reports on standard error.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class LaunchTests
{
    static string[] Run(string args, string input)
    {
        var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "RbLaunchProp64.exe");
        var info = new ProcessStartInfo("mono", $"\"{exe}\" {args}")
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true, RedirectStandardOutput = true,
        };
        using (var p = Process.Start(info))
        {
            try
            {
                // Closing standard input gives the program end of file after the given text.
                p.StandardInput.Write(input);
                p.StandardInput.Close();
            }
            catch (IOException)
            {
                // the program may end without reading its input
            }
            // Standard error is read to the end before waiting, so a full pipe cannot stall the
            // child.
            var err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            // Only the request lines count; any other output on standard error is dropped.
            return err.Split('\n').Where(l => l.StartsWith("ShellExecuteEx")).ToArray();
        }
    }

    [Fact]
    public void OpensTheReadyBoostPageOfEachDriveUntilTheEndToken()
    {
        // Drives C and D are opened; the E after the ! is never acted on.
        var requests = Run("PiD", "CD!E");
        Assert.Equal(new[]
        {
            @"ShellExecuteEx verb=properties file=C:\ parameters=readyboost show=11",
            @"ShellExecuteEx verb=properties file=D:\ parameters=readyboost show=11",
        }, requests);
    }

    [Fact]
    public void DoesNothingWithoutThePiDArgument()
    {
        Assert.Empty(Run("other", "CD!"));
    }
}
