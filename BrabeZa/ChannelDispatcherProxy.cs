/*
 * Builds a serializable view of a WCF ChannelDispatcher for the debugger's property grid. Init
 * copies the binding name and the listener's URI from item. It then wraps each EndpointDispatcher
 * in an EndpointDispatcherProxy and appends it to the list that the field initializer already
 * created.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel.Dispatcher;

namespace BrabeZa
{
    [Serializable]
    public sealed class ChannelDispatcherProxy : DataProxy<ChannelDispatcher>
    {
        // Initialized before the base constructor runs, so a null dispatcher still has an empty list.
        private Collection<EndpointDispatcherProxy> endpoints = new Collection<EndpointDispatcherProxy>();

        public ChannelDispatcherProxy()
        {
        }

        public ChannelDispatcherProxy(ChannelDispatcher item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.BindingName = item.BindingName;
            // The listen URI is read from the dispatcher's channel listener, not from the
            // dispatcher itself.
            this.ListenUri = item.Listener.Uri;
            // Proxies are appended rather than assigned, so the list gains one entry per endpoint
            // in item's order. A dispatcher with no endpoints leaves it empty.
            foreach (EndpointDispatcher endpoint in item.Endpoints)
                this.Endpoints.Add(new EndpointDispatcherProxy(endpoint));
        }

        [Description("Gets the name of the binding used to configure the service.")]
        public string BindingName { get; set; }

        [Description("Gets the URI on which the channel listener listens.")]
        public Uri ListenUri { get; set; }

        [Description("Gets the endpoint dispatchers that forward messages to the endpoints.")]
        public Collection<EndpointDispatcherProxy> Endpoints
        {
            get { return endpoints; }
            set { endpoints = value; }
        }
    }
}
