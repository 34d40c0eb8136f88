/*
 * Model for a system history log entry with a title, description, timestamp, category and
 * subcategory, along with supporting enums for categories, subcategories, day states and change
 * types.
 */
using System;

namespace meldanix.models.systemhistory
{
    public interface ISystemHistoryLog
    {
        string Title { get;}
		string Description { get; }
		DateTime Timestamp { get; }
        Category Category {get;}
        SubCategory SubCategory {get;}
    }

    /// <summary>
    /// Each subcategory name pairs a category-like prefix with a detail after the underscore.
    /// </summary>
    public enum SubCategory
    {
        None,
        Performance_Services,
        Performance_StartupProcess,
        SystemChange_Hardware,        
        SystemChange_Software,        
    }

    public enum Category
    {
        CriticalEvents,
        BlueScreen,
        HardwareTests,
        Performance,
        RestorePoints,
        SoftwareHardwareChanges,
        SystemChanges
    }

    /// <summary>
    /// The explicit values 0 to 7 fix each state's number, so reordering or inserting members does
    /// not change the numbers of existing states.
    /// </summary>
    public enum DayState
    {
        Clear = 0,
            ScriptletIgnored = 1,
            Information = 2,
            Healthy = 3,
            TestIgnored = 4,
            TestInterrupted = 5,
            Medium = 6,
            Critical = 7
    }

    /// <summary>
    /// Names in different cases, such as Added and ADDED, are distinct values, and Updated is
    /// separate from Changed.
    /// </summary>
    public enum ChangeType
    {
        Unknown, 
        Added,
        Removed,
        Changed,
        ADDED,
        REMOVED,
        CHANGED,
        Updated
    }
}
