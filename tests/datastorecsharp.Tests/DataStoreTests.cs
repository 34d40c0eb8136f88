/*
 * Tests the data store wrappers against real database files in a temporary folder named with a
 * fresh GUID. Because xUnit creates and disposes one instance per test, the folder and everything
 * in it is deleted after each test. Most tests write through one store object, dispose it, and
 * open a second store on the same file, so values are read back from disk. The journal test
 * follows one session through a run, a diagnostic, an issue and a fix action, fetching each record
 * back to pass it to the next call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Meldanix.DataStore;
using meldanix;
using Xunit;

public class DataStoreTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "datastore-tests-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // The existence check matters because a test can fail, or finish, before any file creates
        // the folder.
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    /// <summary>
    /// This helper hides System.IO.File inside the class, which is why the corrupted-file test
    /// names System.IO.File in full.
    /// </summary>
    string File(string name) => Path.Combine(folder, name);

    [Fact]
    public void ADiagnosticSessionIsWrittenAndReadBackByDate()
    {
        // One second is taken off so a session started within the same second still falls on or
        // after the lower bound.
        long before = TimeStamp.getCurrentUTCTimeStamp().getUnixTimeStamp() - 1;
        using (var store = new SoftwareDiagEventDataStore(File("journal.db")))
        {
            // Each log call reports success. The new record is then fetched through its parent
            // (session, run, diagnostic) to obtain the object the next call needs.
            Assert.True(store.logSessionStarted());
            var session = store.getLastSessionLog();
            Assert.True(store.logRunTransactionStarted(session));
            var run = store.getRunTransactionBySession(session);
            Assert.True(store.logSoftwareDiagnosticStarted(session, run, "diag-uuid", "Startup check"));
            var diagnostic = store.getSoftwareDiagnosticsByRunTransaction(run).get(0);
            store.logSoftwareDiagnosticFinished(diagnostic, "IssuesFound");
            Assert.True(store.logIssue(session, diagnostic, "Slow boot", "Too many startup programs"));
            var issue = store.getIssuesBySoftwareDiagnostic(diagnostic).get(0);
            store.logRunTransactionFinished(run);

            Assert.True(store.logFixTransactionStarted(session, "restore-point-1"));
            Assert.True(store.logFixAction(session, "fix-type-uuid", "Disable startup programs"));
            // Uses the same sort flag and limit pair as getSessions. Only one fix action was
            // logged, so index 0 is that action.
            var fix = store.getFixActionsBySession(session, true, 1).get(0);
            store.logFixActionStarted(fix);
            store.logFixActionFinished(fix, FixActionState.FixAction_Fixed, "3 programs disabled");
            // This link lets getFixActionsByIssue find the fix again after reopening.
            Assert.True(store.associateIssueToFixAction(issue, fix));
            store.logFixTransactionFinished(store.getFixTransactionBySession(session));
            // Finishing the session sets the end time stamp that is checked after reopening.
            store.logSessionFinished(session);
        }

        using (var store = new SoftwareDiagEventDataStore(File("journal.db")))
        {
            var from = new TimeStamp(before);
            // The window runs from one second before the start to an hour later. The file is new,
            // so the only session is this test's.
            var sessions = store.getSessions(from, new TimeStamp(before + 3600), true, 10);
            Assert.Equal(1u, sessions.size());
            var session = sessions.get(0);
            Assert.True(session.endTimeStamp().isInitialized());
            // With only a lower bound an hour past the start, no session qualifies.
            Assert.Equal(0u, store.getSessions(new TimeStamp(before + 3600)).size());

            var diagnostic = store.getSoftwareDiagnosticsByDate(from).get(0);
            Assert.Equal("Startup check", diagnostic.diagnosticName());
            Assert.Equal("IssuesFound", diagnostic.diagnosticResult());
            Assert.Equal(session.sessionId(), diagnostic.sessionId());

            var issue = store.getIssuesBySession(session).get(0);
            Assert.Equal("Too many startup programs", issue.issueDescription());
            var fix = store.getFixActionsByIssue(issue).get(0);
            Assert.Equal(FixActionState.FixAction_Fixed, fix.fixState());
            Assert.Equal("3 programs disabled", fix.fixResult());

            Assert.True(store.restorePointHasFixTransaction("restore-point-1"));
            Assert.Equal(session.sessionId(), store.getFixTransactionByRestorePointUuid("restore-point-1").sessionId());
            // With null as the end bound, the one fix transaction is still found.
            Assert.Equal(1u, store.getFixTransactionsByDate(from, null).size());
        }
    }

    [Fact]
    public void QueriesByDateSortAndLimit()
    {
        using (var store = new SoftwareDiagEventDataStore(File("journal.db")))
        {
            // In a fresh file the three sessions get ids 1, 2 and 3. The true flag with limit 2
            // returns the newest two, 3 then 2, while getSessions() with no arguments lists 1
            // first.
            for (int i = 0; i < 3; i++) store.logSessionStarted();
            var newest = store.getSessions(null, null, true, 2);
            Assert.Equal(2u, newest.size());
            Assert.Equal(3, newest.get(0).sessionId());
            Assert.Equal(2, newest.get(1).sessionId());
            Assert.Equal(1, store.getSessions().get(0).sessionId());
        }
    }

    [Fact]
    public void KeysAndValuesAreKeptByGroup()
    {
        using (var store = new AppStateDataStore(File("appstate.db")))
        {
            // The third argument puts lastScan in group scanner. theme has no group and is
            // inserted twice; the second value replaces the first, so the count after reopening is
            // 2.
            Assert.True(store.insert("lastScan", "2026-12-01", "scanner"));
            Assert.True(store.insert("theme", "dark"));
            Assert.True(store.insert("theme", "light"));
        }
        using (var store = new AppStateDataStore(File("appstate.db")))
        {
            Assert.Equal("light", store.data("theme"));
            Assert.Equal("scanner", store.group("lastScan"));
            Assert.Equal(2, store.count());
            Assert.Equal(1, store.count("scanner"));
            // getItems(group) returns only that group's entries, so theme appears neither as a key
            // nor as a pair.
            var items = store.getItems("scanner");
            Assert.Equal("2026-12-01", items["lastScan"]);
            Assert.False(items.ContainsKey("theme"));
            Assert.False(items.Contains(new KeyValuePair<string, string>("theme", "light")));
            Assert.True(store.remove("theme"));
            Assert.False(store.contains("theme"));
        }
    }

    [Fact]
    public void AClosedStoreRaisesDatabaseError()
    {
        var store = new AppStateDataStore(File("appstate.db"));
        // After close, isClosed reports true and any query is expected to throw DatabaseError.
        Assert.True(store.close());
        Assert.True(store.isClosed());
        Assert.Throws<DatabaseError>(() => store.data("theme"));
    }

    [Fact]
    public void AFileThatIsNoDatabaseRaisesDatabaseCorrupted()
    {
        Directory.CreateDirectory(folder);
        // 4096 'x' characters are not a database, so the constructor itself must throw
        // DatabaseCorrupted.
        System.IO.File.WriteAllText(File("broken.db"), new string('x', 4096));
        Assert.Throws<DatabaseCorrupted>(() => new GeneralDataStore(File("broken.db")));
    }

    [Fact]
    public void TheGeneralLogWritesUpdatesAndFiltersEntries()
    {
        // A static setting, so it stays in effect for the rest of the process. The default
        // constructor then opens GeneralDataStore.db inside the test folder.
        DataStoreSettings.setGeneralDataStorePath(folder);
        Assert.Equal(File("GeneralDataStore.db"), DataStoreSettings.generalDataStoreFilePath());
        using (var store = new GeneralDataStore())
        {
            var log = new GenericLog("alert-type", "guid-1");
            log.setCategories("Disk", "Space");
            Assert.True(log.keyValues().append(new LogKeyValue("free", "10 GB")));
            // A second pair with an existing key is refused and returns false, keeping the value
            // 10 GB.
            Assert.False(log.keyValues().append(new LogKeyValue("free", "again")));
            Assert.True(store.logOrUpdate(log));
            Assert.True(store.logOrUpdate(new GenericLog("alert-type", "guid-2")));

            // A second logOrUpdate of the same log updates its entry instead of adding one;
            // getLogs() later counts only two logs.
            Assert.True(log.keyValues().updateKeyValue("free", "5 GB"));
            log.setTracked(true);
            Assert.True(store.logOrUpdate(log));

            var filter = new GenericLogFilter();
            filter.setAlertTypeUuid("alert-type");
            // The filter requires this alert type and the updated value 5 GB, so only guid-1
            // matches.
            filter.addKeyValueRequirement("free", "5 GB");
            var logs = store.getLogs(filter);
            Assert.Equal(1u, logs.size());
            var read = logs.get(0);
            Assert.Equal("guid-1", read.guid());
            Assert.Equal("Space", read.subCategory());
            Assert.True(read.tracked());
            var value = new MeldanixStringReference();
            Assert.True(read.keyValues().getKeyValue("free", value));
            Assert.Equal("5 GB", value.toString());
            // The read-back key-value pair also reports tracked.
            Assert.True(read.keyValues().get(0).tracked());
            Assert.Equal(2u, store.getLogs().size());
        }
    }
}
