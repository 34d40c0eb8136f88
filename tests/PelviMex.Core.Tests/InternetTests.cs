/*
 * Tests that a temporary opt-in to downloads sets the level for the access object that received
 * it, while a new access object opened on the same database file reads the choice saved from the
 * settings panel. Each test instance uses its own folder under the temp path, and Dispose deletes
 * that folder with everything in it.
 */
using System;
using System.IO;
using Meldanix.DataStore;
using PelviMex.DataStore;
using PelviMex.Internet;
using Xunit;

public class InternetTests : IDisposable
{
    /// <summary>
    /// The Guid keeps concurrent runs apart. This folder is not created here, so Dispose relies on
    /// the store having created it.
    /// </summary>
    readonly string file = Path.Combine(Path.GetTempPath(), "internet-" + Guid.NewGuid().ToString("N"), "AppState.db");

    public void Dispose()
    {
        Directory.Delete(Path.GetDirectoryName(file), true);
    }

    IAccess Open() => new InternetAccess(new MetaDataStore(new AppStateDataStore(file)));

    [Fact]
    public void ATemporaryOptInHoldsForThisRunAndTheStoredChoiceForTheNext()
    {
        var access = Open();
        Assert.Equal(InternetAccessDownloadLevel.NotYetSet, access.DownloadLevelAllowed);
        int told = 0;
        access.DownloadLevelChanged += () => told++;

        access.SetOptInToDownloads(InternetAccessDownloadLevel.InternetAccessForPelviMexNotAllowed, AccessChangeSource.UserSettingsPanel);
        access.SetOptInToDownloads(InternetAccessDownloadLevel.InternetAccessForPelviMexAllowed, AccessChangeSource.TemporaryOptInViaPrompt);
        access.SetOptInToDownloads(InternetAccessDownloadLevel.InternetAccessForPelviMexAllowed, AccessChangeSource.TemporaryOptInViaPrompt);
        Assert.Equal(InternetAccessDownloadLevel.InternetAccessForPelviMexAllowed, access.DownloadLevelAllowed);
        // Two events fire: one for NotYetSet to NotAllowed and one for NotAllowed to Allowed.
        // Repeating the same level raises no event.
        Assert.Equal(2, told);

        // A fresh access on the same file sees the settings-panel choice, not the temporary
        // opt-in.
        Assert.Equal(InternetAccessDownloadLevel.InternetAccessForPelviMexNotAllowed, Open().DownloadLevelAllowed);
    }
}
