/*
 * Checks Start menu links against link definitions, either whether any one matches or which of a
 * given list exist.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation.OperatingSystem
{
    public interface IStartMenu
    {
        [Obsolete]
        bool HasAnyMatchForRegex(String regex);
        bool HasAnyMatch(IStartMenuLinkDefinition link);
        IEnumerable<IStartMenuLinkDefinition> GetExistingLinks(IEnumerable<IStartMenuLinkDefinition> list);
    }
}
