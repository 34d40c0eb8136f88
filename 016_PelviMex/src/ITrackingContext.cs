/*
 * Sets up click tracking for an element given as XML.
 */
using System.Xml.Linq;

namespace PelviMex
{
    public interface ITrackingContext
    {
        void SetClickTracking(XElement trackableElement);
    }
}
