namespace meldanix.models.messages
{
    /// <summary>
    /// How loudly a message asks for attention. The names of two versions stand side by side: the home page sets
    /// Critical or Normal, the link panel reads WarningAlert or Announcement, its buttons HighLight, Mild or Warning.
    /// </summary>
    public enum MessageAlertType
    {
        None,
        Announcement,
        WarningAlert,
        Normal = Announcement,
        NORMAL = Announcement,
        Mild = Announcement,
        Critical = WarningAlert,
        Warning = WarningAlert,
        HighLight = WarningAlert
    }
}
