/*
 * Adds a console trace to WCF instance creation. When the endpoint behavior is applied on the
 * service side, it adds one initializer to the endpoint's dispatch runtime. WCF then calls
 * Initialize on that initializer each time it creates a new InstanceContext, which writes one line
 * to the console.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace PRIDEREX
{
    public class E4DIInstanceContextInitializer : IInstanceContextInitializer
    {

        public void Initialize(InstanceContext instanceContext, Message message)
        {
            Console.WriteLine("InstanceCreationInitializer.Initialize");
        }

    }

    public class E4DIInstanceContextInitializerBehavior : IEndpointBehavior
    {

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.InstanceContextInitializers.Add(new E4DIInstanceContextInitializer());
        }

        /// <summary>
        /// Validation, binding parameters and the client runtime are left untouched, so on a client
        /// endpoint this behavior has no effect.
        /// </summary>
        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
        }
    }

}
