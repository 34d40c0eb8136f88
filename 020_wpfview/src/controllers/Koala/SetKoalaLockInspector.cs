/*
 * Holds the KOALA multi-instance lock while a service request is handled: the lock is set when a
 * request arrives and cleared just before the reply is sent.
 */
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using meldanix;
using meldanix.interfaces;

namespace wpfview.controllers.Koala
{
    internal class SetKoalaLockInspector : IDispatchMessageInspector
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SetKoalaLockInspector));


        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel, InstanceContext context)
        {
            LOG.Debug("Received a request; setting the KOALA lock to true");
            MultiInstanceLock.SetLock(MultiInstanceLock.Keys.Koala, true);
            
            // No correlation state is needed, since BeforeSendReply only clears the lock.
            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            LOG.Debug("Sending a reply; setting the KOALA lock to false");
            MultiInstanceLock.SetLock(MultiInstanceLock.Keys.Koala, false);
        }
    }
}
