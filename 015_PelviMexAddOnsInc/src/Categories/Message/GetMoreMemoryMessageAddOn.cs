/*
 * Builds a singleton offer message in the messages category about getting more memory, with
 * localized label, body and button text, a generic background image and an expiration date. Its
 * button launches a web search page.
 */
using System;
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Inc.Categories.Message
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<MessagesCategoryType>))]
    class GetMoreMemoryMessageAddOn : SingletonPanelBase
    {
        public GetMoreMemoryMessageAddOn()
        {
            ExpirationDate = new DateTime(2012, 3, 28);
            Body = GetLocalizedString("morememoryaddon.body");
            MessageType = typeof(MessageTypeOffer);
            Label = GetLocalizedString("morememoryaddon.summary");
            AddButton("b1", GetLocalizedString("morememoryaddon.button"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("http://www.google.com/#hl=en&q=memory"));
            BackgroundImage = @"inc\msgback-generic.png";
        }
    }
}
