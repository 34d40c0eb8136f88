namespace PelviMex
{
    /// <summary>The add-on loader has read the meta data of every add-on.</summary>
    public class AddOnMetaDataLoaded : GoalBase<AddOnMetaDataLoaded>
    {
    }

    /// <summary>The system information has been gathered for the first time.</summary>
    public class SystemInformationGathered : GoalBase<SystemInformationGathered>
    {
    }

    /// <summary>The enumeration that precedes the first device scan has completed.</summary>
    public class PreEnumerationCompleted : GoalBase<PreEnumerationCompleted>
    {
    }

    /// <summary>The main window has been shown.</summary>
    public class GUIDisplayed : GoalBase<GUIDisplayed>
    {
    }
}
