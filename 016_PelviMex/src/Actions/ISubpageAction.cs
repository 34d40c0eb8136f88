/*
 * Defines the SubpageUpdates kinds and ISubpageAction, which carries one kind together with a
 * Name. None of the 64 members sets a value, so each takes its position, from 0 (AddOne) to 63
 * (UPDATE_TEXT_NO_ACTION), and default(SubpageUpdates) is therefore AddOne, not NONE or NoChange.
 * Names that differ only in case are separate values: All is 30 and ALL is 38, Subpage is 23 and
 * SUBPAGE is 20. Inserting a member shifts every later value.
 */
using System;

namespace PelviMex.Actions
{
    public enum SubpageUpdates
    {
        AddOne, AddAll, RemoveOne, RemoveAll, ChangeToOne,
        Visible,
        Settings,
        UPDATED,
        Close,
        CurrentPage,
        Tab,
        DontKeepInHistory,
        DetailTwo,
        SettingsChanges,
        FULL,
        DriveSpaceManager,
        NoChange,
        SubpageOnly,
        ACCESSORS,
        NONE,
        SUBPAGE,
        SELECTED,
        ExpandableHistory,
        Subpage,
        Reload,
        RefreshAction,
        TextChange,
        TOGGLED,
        PerformAction,
        TopPanel,
        All,
        AdvancedSystemInformation,
        Minisysinfo,
        Rerender,
        ContentOnly,
        PostTitleChange,
        AddAndRemoveSubpage,
        MAIN_PAGE_CONTENT,
        ALL,
        BEFORE_GOING_THERE,
        As_Needed,
        OnScreenChange,
        DISABLE_ALL,
        Details,
        Neither,
        ToggleUI,
        TrackingActions,
        NoWindowNoUpdate,
        OverdueData,
        SubpageEvent,
        Collapsed,
        EmitDiagnosticSummarySummary,
        Expanded,
        HideSubpage,
        LESS,
        LOGICAL,
        MORE,
        ManagementPane,
        NO_UPDATE,
        SelectionChanged,
        ShowSubpage,
        Simple,
        UPDATE_TEXT,
        UPDATE_TEXT_NO_ACTION
    }
    public interface ISubpageAction : IAction
    {
        SubpageUpdates Update{ get; }

        String Name { get; }
    }
}
