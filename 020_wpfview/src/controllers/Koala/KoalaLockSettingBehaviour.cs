/*
 * Endpoint behaviour that only acts on the service side: when the endpoint's dispatcher is built,
 * it adds a SetKoalaLockInspector to its message inspectors. Binding parameters, the client
 * runtime and validation are left unchanged.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace wpfview.controllers.Koala
{
    /// <summary>Holds the KOALA lock while the run-command endpoint handles a request (SetKoalaLockInspector).</summary>
    internal class KoalaLockSettingBehaviour : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new SetKoalaLockInspector());
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
