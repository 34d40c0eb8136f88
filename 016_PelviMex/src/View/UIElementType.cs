/*
 * Obsolete element categories, ranging from panels and links to alerts and pages.
 */
using System;

namespace PelviMex.View
{
    [Obsolete]
    public enum UIElementType
    {
        Other,
        Panel,
        CriticalPanel,
        DismissLink,
        Button,
        Link,
        MessageLink,
        Alert,
        Page
    }
}
