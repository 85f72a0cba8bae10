/*
 * Captures a WCF Binding's settings as a serializable snapshot. Init copies the name, namespace,
 * scheme and four timeouts from the wrapped binding, wraps its message version in a
 * MessageVersionProxy, and reduces each binding element to its type name. The snapshot holds plain
 * values and names in place of live channel objects. The Description and Category attributes give
 * each property text and a group for component-model consumers.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public class BindingProxy : DataProxy<Binding>
    {
        public BindingProxy()
        { }

        public BindingProxy(Binding b)
            : base(b)
        { }

        #region Overrides

        /// <summary>
        /// Reads only from the inherited item field, so it needs a wrapped binding; with a null
        /// item the first line throws.
        /// </summary>
        protected override void Init()
        {
            this.CloseTimeout = item.CloseTimeout;
            this.MessageVersion = new MessageVersionProxy(item.MessageVersion);
            this.Name = item.Name;
            this.Namespace = item.Namespace;
            this.OpenTimeout = item.OpenTimeout;
            this.ReceiveTimeout = item.ReceiveTimeout;
            this.Scheme = item.Scheme;
            this.SendTimeout = item.SendTimeout;

            // A new collection is built on every call, so running Init again replaces the element
            // names and does not append to them.
            this.BindingElements = new System.Collections.ObjectModel.Collection<string>();
            // CreateBindingElements returns a new collection on each call. Only each element's
            // short type name is kept, in the order that collection yields, so two elements of the
            // same type give two identical entries.
            foreach (BindingElement be in item.CreateBindingElements())
            {
                BindingElements.Add(be.GetType().Name);
            }
        }

        #endregion

        /// <summary>
        /// Holds type names without namespaces, not the element objects, so nothing from the live
        /// binding stack is kept.
        /// </summary>
        public System.Collections.ObjectModel.Collection<string> BindingElements { get; set; }

        [System.ComponentModel.Category("Message Properties")]
        [System.ComponentModel.Description("Gets the message version used by clients and services configured with the binding.")]
        public MessageVersionProxy MessageVersion { get; set; }

        [System.ComponentModel.Description("Gets or sets the name of the binding.")]
        public string Name { get; set; }

        [System.ComponentModel.Description("Gets or sets the XML namespace of the binding.")]
        public string Namespace { get; set; }

        [System.ComponentModel.Description("Gets or sets the interval of time provided for a connection to open before the transport raises an exception.")]
        [System.ComponentModel.Category("Timeout")]
        public TimeSpan OpenTimeout { get; set; }

        [System.ComponentModel.Category("Timeout")]
        [System.ComponentModel.Description("Gets or sets the interval of time provided for a read operation to complete before the transport raises an exception.")]
        public TimeSpan ReceiveTimeout { get; set; }

        [System.ComponentModel.Category("Timeout")]
        [System.ComponentModel.Description("Gets or sets the interval of time provided for a write operation to complete before the transport raises an exception.")]
        public TimeSpan SendTimeout { get; set; }

        [System.ComponentModel.Description("Gets or sets the interval of time provided for a connection to close before the transport raises an exception.")]
        [System.ComponentModel.Category("Timeout")]
        public TimeSpan CloseTimeout { get; set; }

        [System.ComponentModel.Description("When implemented in a derived class, sets the URI scheme that specifies the transport used by the channel and listener factories that are built by the bindings.")]
        public string Scheme { get; set; }
    }
}
