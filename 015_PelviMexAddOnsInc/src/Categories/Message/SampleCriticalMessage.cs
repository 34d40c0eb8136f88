/*
 * Builds a singleton sample message of the critical type in the messages category, with a
 * localized title and body, a critical background image and one button that launches a web page.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Inc.Categories.Message
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<MessagesCategoryType>))]
    class SampleCriticalMessage : SingletonPanelBase
    {
        public SampleCriticalMessage()
        {
            Body = GetLocalizedString("samplecriticalmessage.addon.body");
            MessageType = typeof (MessageTypeCritical);
            Label = GetLocalizedString("samplecriticalmessage.addon.title");
            AddButton("PNC", GetLocalizedString("samplecriticalmessage.button"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("http://www.google.com"));
            BackgroundImage = @"inc\msgback-critical.png";
        }
    }
}
