/*
 * Supplies start-menu link definitions for antispyware products by filtering the shared definition
 * table to entries whose Types include AntiSpyware; the host and lifecycle members do no work.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.Security;

namespace PelviMex.AddOns.Data
{
    [Singleton]
    public class SpywareDefinitionsAddOn : ISingleton, IStartMenuLinkDefinitions
    {
        #region IHostable Members

        public void Dispose()
        {

        }

        public bool SetHost(IHost host)
        {
            return true;
        }

        #endregion

        #region ISingleton Members

        public bool ObservationMode { get { return false; } }
        #endregion


        public void OnAfterLoaded()
        {
        }


        #region IStartMenuLinkDefinitions Members

        public IEnumerable<IStartMenuLinkDefinition> StartMenuLinkDefinitions()
        {
            // An entry that is also tagged AntiVirus or Firewall appears here too, since each
            // add-on filters the same table independently.
            return SecurityStartMenuLinkDefinition.Definitions().Where(x => x.Types.Contains(SecurityProductType.AntiSpyware)).OfType<IStartMenuLinkDefinition>();
        }

        #endregion
    }
}
