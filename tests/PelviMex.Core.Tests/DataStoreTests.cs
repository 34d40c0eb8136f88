/*
 * Tests the metadata store over a file-backed app-state store. Each test opens stores on a
 * database file in its own temporary folder, and Dispose deletes that folder. Persistence is
 * checked by opening a second store on the same file and reading back, and change callbacks are
 * counted through the settings' registration methods.
 */
using System;
using System.IO;
using Meldanix.DataStore;
using PelviMex.DataStore;
using PelviMex.View;
using Xunit;

public class DataStoreTests : IDisposable
{
    /// <summary>
    /// A new GUID folder per test instance means no two tests share a database file.
    /// </summary>
    readonly string file = Path.Combine(Path.GetTempPath(), "metadatastore-" + Guid.NewGuid().ToString("N"), "AppState.db");

    public void Dispose()
    {
        Directory.Delete(Path.GetDirectoryName(file), true);
    }

    /// <summary>
    /// Each call wraps a new AppStateDataStore on the same file, so a later Open reads what an
    /// earlier one wrote.
    /// </summary>
    MetaDataStore Open() => new MetaDataStore(new AppStateDataStore(file));

    [Fact]
    public void ValuesAndSettingsPersistAcrossInstancesAndStartAtTheirDefaults()
    {
        var store = Open();
        // An unset value reads as an empty string. Settings start at their defaults: pie view on,
        // usage tracking null, system proxy settings used.
        Assert.Equal("", store.GetValue("LastScriptRun.Name"));
        Assert.True(store.Settings.DriveSpaceManagerPieView);
        Assert.Null(store.Settings.TrackUsageData);
        Assert.True(store.Settings.ProxyInfo.UseSystemSettings);

        store.WriteValue("LastScriptRun.Name", "memory");
        store.Settings.DriveSpaceManagerPieView = false;
        store.Settings.TrackUsageData = true;
        store.Settings.ProxyInfo.Port = 8080;
        store.Settings.ProxyInfo.EncryptedPassword = "secret";
        store.Settings.DisabledCategories = new System.Collections.Generic.List<string> { "Security", "Tune-up" };

        var again = Open();
        Assert.Equal("memory", again.GetValue("LastScriptRun.Name"));
        Assert.False(again.Settings.DriveSpaceManagerPieView);
        Assert.True(again.Settings.TrackUsageData);
        Assert.Equal(8080, again.Settings.ProxyInfo.Port);
        Assert.Equal("secret", again.Settings.ProxyInfo.EncryptedPassword);
        // Under proxy.EncryptedPassword the store holds something other than the plain text that
        // Settings returns.
        Assert.NotEqual("secret", again.GetValue("proxy.EncryptedPassword"));
        Assert.Equal(new[] { "Security", "Tune-up" }, again.Settings.DisabledCategories);
    }

    [Fact]
    public void AViewChangeIsToldOnceAndOnlyWhenTheValueChanges()
    {
        var settings = Open().Settings;
        int told = 0;
        settings.RegisterForDriveSpaceManagerViewChanged(() => told++);
        settings.DriveSpaceManagerPieView = true;
        settings.DriveSpaceManagerPieView = false;
        // Setting true again matches the default and is not reported; only the switch to false is,
        // so told is 1.
        Assert.Equal(1, told);
    }

    [Fact]
    public void EditedCategoriesAreChangedUntilSavedAndThenReadBack()
    {
        var info = Open().Settings.DriveSpaceManagerInfo;
        int told = 0;
        info.RegisterForCategoryChange(() => told++);
        var categories = info.Categories;
        Assert.False(info.CategoriesChanged(categories));

        var custom = categories.Find(c => c.IsCustom);
        custom.Name = "Games";
        custom.Extensions.Add(".SAV");
        custom.Color = new Color(1, 2, 3);
        // Renaming the custom category, adding .SAV and changing its colour make the edited list
        // differ from the stored one.
        Assert.True(info.CategoriesChanged(categories));

        // Assigning the list saves it and raises the category-change callback once.
        info.Categories = categories;
        Assert.Equal(1, told);
        var saved = Open().Settings.DriveSpaceManagerInfo.Categories.Find(c => c.Name == "Games");
        Assert.Equal(new[] { ".SAV" }, saved.Extensions);
        Assert.Equal(new Color(1, 2, 3), saved.Color);
        Assert.True(saved.IsCustom);
        // The saved custom category makes the stored list differ from the defaults.
        Assert.True(info.CategoriesChanged(info.DefaultCategories));
    }

    [Fact]
    public void TheScheduledScanIsDisabledByItsFeaturesAndItsNextRunIsNeverPast()
    {
        var task = Open().Settings.ScheduledTask;
        Assert.False(task.Exists());
        DateTime start = DateTime.Now.AddDays(-10);
        Assert.True(task.CreateNew(start, TaskFrequency.WEEKLY, TaskFeatures.Allows | TaskFeatures.Report));
        Assert.False(task.Enabled);
        // A start ten days ago makes start plus 14 days the first weekly run that is not in the
        // past.
        Assert.Equal(start.AddDays(14), task.NextRun);

        int told = 0;
        task.RegisterForEnabledChange("pane", () => told++);
        // Dropping Allows from the features enables the task and fires the registered callback
        // once.
        Assert.True(task.ChangeExisting(start, TaskFrequency.WEEKLY, TaskFeatures.Report));
        Assert.True(task.Enabled);
        Assert.Equal(1, told);
        // IsChanged is false when the given next run, frequency and enabled flag all match the
        // stored task.
        Assert.False(task.IsChanged(start.AddDays(14), TaskFrequency.WEEKLY, true));
    }
}
