/*
 * Marker container type for the messages page, with Instance holding one shared object of it.
 */
using PelviMex.AddOn;

namespace PelviMex.AddOns.Pages.Messages
{
    public class MessageContainerType : IViewContainerType, ITypeIsIdentity
    {
        public MessageContainerType() { }
        public static readonly IViewContainerType Instance = new MessageContainerType();
    }
}
