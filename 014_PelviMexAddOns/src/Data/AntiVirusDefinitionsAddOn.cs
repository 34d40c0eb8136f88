/*
 * Supplies start-menu link definitions for antivirus products. It takes the shared definition
 * table and keeps only entries whose Types include AntiVirus; its host and lifecycle members do no
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.Security;

namespace PelviMex.AddOns.Data
{

    [Singleton]
    public class AntiVirusDefinitionsAddOn : ISingleton, IStartMenuLinkDefinitions
    {
        #region ISingleton Members

        public bool ObservationMode { get { return false; } }
        #endregion
       
        public void OnAfterLoaded()
        {
        }

        #region IHostable Members

        public bool SetHost(IHost host)
        {
            return true;
        }

        public void Dispose()
        {

        }

        #endregion

        #region IStartMenuLinkDefinitions Members

        public IEnumerable<IStartMenuLinkDefinition> StartMenuLinkDefinitions()
        {
            // OfType only changes the element type here: every filtered entry already implements
            // IStartMenuLinkDefinition, so none are dropped.
            return SecurityStartMenuLinkDefinition.Definitions().Where(x => x.Types.Contains(SecurityProductType.AntiVirus)).OfType<IStartMenuLinkDefinition>();
        }

        #endregion
    }
}
