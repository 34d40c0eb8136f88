/*
 * Exercises the software diagnostic journal on a file-backed store. A session is started, its run
 * transaction records a mocked diagnostic with one issue, and its fix transaction records a fix
 * action. Reading the last session back shows that fix attached to that issue. The fix and the
 * issue are linked only because the fix's DiagnosticId equals the diagnostic's Id.
 */
using System;
using System.IO;
using Meldanix.DataStore;
using Moq;
using PelviMex.AddOn;
using PelviMex.DataStore;
using Xunit;

public class SoftwareDiagTests : IDisposable
{
    readonly string file = Path.Combine(Path.GetTempPath(), "journal-" + Guid.NewGuid().ToString("N"), "SoftwareDiag.db");

    public void Dispose()
    {
        Directory.Delete(Path.GetDirectoryName(file), true);
    }

    [Fact]
    public void ADiagnosticRunRecordsItsIssuesAndAFixIsTiedToTheIssuesOfItsDiagnostic()
    {
        var journal = new SoftwareDiagDataStore(new SoftwareDiagEventDataStore(file));
        // A new file holds no session, so this is null before StartSession.
        Assert.Null(journal.GetLastSession());
        var session = journal.StartSession();

        var issue = new Mock<IIssue>();
        issue.Setup(i => i.Name).Returns("Slow boot");
        issue.Setup(i => i.Description).Returns("Too many startup programs");
        var result = new Mock<ISoftwareDiagResult>();
        // The enum's zero value is enough, since the result value is never checked.
        result.Setup(r => r.Result).Returns(default(SoftwareDiagResult));
        result.Setup(r => r.GetIssues()).Returns(new[] { issue.Object });
        var diag = new Mock<ISoftwareDiag>();
        diag.Setup(d => d.Id).Returns("startup-diag");
        diag.Setup(d => d.Name).Returns("Startup");
        diag.Setup(d => d.Result).Returns(result.Object);

        var run = session.GetRunTransaction(true);
        // The diagnostic record is ended before the run transaction ends, which then reports
        // success and sets EndTime.
        run.StartDiagnostic(diag.Object).End(diag.Object);
        Assert.True(run.End());
        Assert.NotNull(run.EndTime);

        var fixAction = new Mock<IFixAction>();
        fixAction.Setup(f => f.Id).Returns("disable-startup");
        fixAction.Setup(f => f.Text).Returns("Disable startup programs");
        // This matches the diagnostic's Id "startup-diag", which is what attaches the fix to the
        // recorded issue.
        fixAction.Setup(f => f.DiagnosticId).Returns("startup-diag");
        fixAction.Setup(f => f.Status).Returns(FixActionStatus.FIXED);
        session.GetFixTransaction(true).StartFix(fixAction.Object).End(fixAction.Object);

        var last = journal.GetLastSession();
        Assert.Equal(session.SessionId, last.SessionId);
        // The nested Single calls require exactly one diagnostic in the run and exactly one issue
        // in it.
        var found = Assert.Single(Assert.Single(last.GetRunTransaction().GetDiagnostics()).GetIssues());
        Assert.Equal("Too many startup programs", found.Description);
        var fix = Assert.Single(found.GetFixActions());
        Assert.Equal(FixActionStatus.FIXED, fix.Status);
        // The stored Summary is taken from the fix action's Text.
        Assert.Equal("Disable startup programs", fix.Summary);
    }
}
