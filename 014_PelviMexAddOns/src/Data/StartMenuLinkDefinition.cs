/*
 * Plain data holder for one start-menu link definition. The constructor sets Label and
 * StartMenuPath to empty strings, while ProductRegex, StartMenuLinkRegex and ExecutableRegex start
 * as null.
 */
using PelviMex.AddOn;
namespace PelviMex.AddOns.Data
{
    class StartMenuLinkDefinition : IStartMenuLinkDefinition
    {
        public StartMenuLinkDefinition()
        {
            StartMenuPath = "";
            Label = "";
        }
        #region IStartMenuLinkDefinition Members

        public string Label { get; set; }
        public string ProductRegex { get; set; }
        public string StartMenuLinkRegex { get; set; }
        public string StartMenuPath { get; set; }
        public string ExecutableRegex { get; set; }
        #endregion
    }
}
