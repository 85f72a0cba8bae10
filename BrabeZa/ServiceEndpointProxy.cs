/*
 * Builds the serializable view of a ServiceEndpoint that ProxyVisualizer displays. Name and
 * ListenUri copy directly. Address, binding and contract become nested proxies, and each behavior
 * becomes either a proxy or a type name chosen by its runtime type. The result is a tree of
 * proxies that a property grid can expand level by level.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class ServiceEndpointProxy : DataProxy<ServiceEndpoint>
    {
        public ServiceEndpointProxy()
        {
        }

        public ServiceEndpointProxy(ServiceEndpoint item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.Name = item.Name;
            this.ListenUri = item.ListenUri;
            this.Address = new EndpointAddressProxy(item.Address);

            // BasicHttpBinding, NetTcpBinding and WSHttpBinding each get their own proxy with
            // their specific fields. Any other binding falls back to BindingProxy, and a null
            // binding leaves Binding null.
            if (item.Binding is BasicHttpBinding)
                this.Binding = new BasicHttpBindingProxy((BasicHttpBinding)item.Binding);
            else if (item.Binding is NetTcpBinding)
                this.Binding = new NetTcpBindingProxy((NetTcpBinding)item.Binding);
            else if (item.Binding is WSHttpBinding)
                this.Binding = new WSHttpBindingProxy((WSHttpBinding)item.Binding);
            else if (item.Binding != null)
                this.Binding = new BindingProxy(item.Binding);

            this.Contract = new ContractDescriptionProxy(item.Contract);

            this.Behaviors = new Collection<object>();
            foreach (IEndpointBehavior behavior in item.Behaviors)
            {
                // Only ClientCredentials and WebHttpBehavior get structured proxies, and every
                // other behavior is listed by class name. That is why Behaviors is a
                // Collection<object> holding both proxies and strings.
                if (behavior is ClientCredentials)
                    this.Behaviors.Add(new ClientCredentialsProxy((ClientCredentials)behavior));
                else if (behavior is WebHttpBehavior)
                    this.Behaviors.Add(new WebHttpBehaviorProxy((WebHttpBehavior)behavior));
                else
                    this.Behaviors.Add(behavior.GetType().Name);
            }
        }

        [Description("Gets or sets the name of the service endpoint.")]
        public string Name { get; set; }

        [Description("Gets or sets the URI at which the service endpoint listens.")]
        public Uri ListenUri { get; set; }

        [Description("Gets or sets the endpoint address for the service endpoint.")]
        public EndpointAddressProxy Address { get; set; }

        [Description("Gets or sets the binding for the service endpoint.")]
        public BindingProxy Binding { get; set; }

        [Description("Gets the contract for the service endpoint.")]
        public ContractDescriptionProxy Contract { get; set; }

        [Description("Gets the behaviors for the service endpoint.")]
        public Collection<object> Behaviors { get; set; }
    }
}
