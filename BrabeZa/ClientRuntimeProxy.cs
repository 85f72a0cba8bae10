/*
 * Snapshots a WCF ClientRuntime as serializable values. Init copies the scalar settings, the
 * contract identity and the Via address, and turns every channel initializer and message
 * inspector, and any operation selector, into its type name. Nested runtime objects get their own
 * proxies: a DispatchRuntimeProxy for the callback dispatch runtime, and a ClientOperationProxy
 * for the unhandled operation and for each client operation. Building one snapshot therefore also
 * builds a tree of child snapshots.
 */
using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class ClientRuntimeProxy : DataProxy<ClientRuntime>
    {
        public ClientRuntimeProxy()
        { }

        public ClientRuntimeProxy(ClientRuntime item)
            : base(item)
        { }

        #region Overrides

        /// <summary>
        /// Needs a wrapped runtime, since every line reads the inherited item. The callback
        /// dispatch runtime and the unhandled operation go to their proxy constructors as they are,
        /// so what happens when either is null depends on those proxies.
        /// </summary>
        protected override void Init()
        {
            this.CallbackClientType = item.CallbackClientType;
            // Wraps the runtime that handles calls sent from the service back to a duplex client
            // in its own proxy, so the snapshot reaches into the callback side as well.
            this.CallbackDispatchRuntime = new DispatchRuntimeProxy(item.CallbackDispatchRuntime);
            // Each list is created before it is filled, so a runtime with no initializers yields
            // an empty collection, never null.
            this.ChannelInitializers = new System.Collections.ObjectModel.Collection<string>();
            foreach (IChannelInitializer init in item.ChannelInitializers)
            {
                // Only GetType().Name is stored, so the namespace is dropped and two initializers
                // of the same type give two identical entries.
                this.ChannelInitializers.Add(init.GetType().Name);
            }
            this.ContractClientType = item.ContractClientType;
            this.ContractName = item.ContractName;
            this.ContractNamespace = item.ContractNamespace;
            // Interactive initializers are reduced to type names in the same way, kept in a
            // separate list from the plain channel initializers.
            this.InteractiveChannelInitializers = new System.Collections.ObjectModel.Collection<string>();
            foreach (IInteractiveChannelInitializer ici in item.InteractiveChannelInitializers)
            {
                this.InteractiveChannelInitializers.Add(ici.GetType().Name);
            }
            this.ManualAddressing = item.ManualAddressing;
            this.MaxFaultSize = item.MaxFaultSize;
            // Inspectors are reduced to type names like the initializers, so no inspector logic or
            // state reaches the snapshot.
            this.MessageInspectors = new System.Collections.ObjectModel.Collection<string>();
            foreach (IClientMessageInspector inspector in item.MessageInspectors)
            {
                this.MessageInspectors.Add(inspector.GetType().Name);
            }
            // Only the selector's type name is kept; a null selector leaves OperationSelector null.
            if (item.OperationSelector != null) this.OperationSelector = item.OperationSelector.GetType().Name;
            // The unhandled operation is the fallback for calls that match no entry in Operations,
            // so it is kept apart from that list.
            this.UnhandledClientOperation = new ClientOperationProxy(item.UnhandledClientOperation);
            this.ValidateMustUnderstand = item.ValidateMustUnderstand;
            this.Via = item.Via;

            // Each ClientOperation gets its own ClientOperationProxy, in the order the runtime's
            // Operations collection enumerates them. For example, a contract with three client
            // operations gives a list of three proxies.
            this.Operations = new System.Collections.ObjectModel.Collection<ClientOperationProxy>();
            foreach (ClientOperation co in item.Operations)
            {
                this.Operations.Add(new ClientOperationProxy(co));
            }
        }

        #endregion

        /// <summary>
        /// Stored as a Type object, not a name, unlike the selector and initializers.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the type of the callback contract associated with a duplex client.")]
        public Type CallbackClientType { get; set; }

        [System.ComponentModel.Description("Gets the dispatch run-time that dispatches service-initiated operations.")]
        public DispatchRuntimeProxy CallbackDispatchRuntime { get; set; }

        [System.ComponentModel.Description("Gets a collection of channel initializer objects used to customize the channel associated with a client.")]
        public System.Collections.ObjectModel.Collection<string> ChannelInitializers { get; set; }

        [System.ComponentModel.Description("Gets the type of the contract associated with a client.")]
        public Type ContractClientType { get; set; }

        [System.ComponentModel.Description("Gets the name of the contract associated with a client.")]
        public string ContractName { get; set; }

        [System.ComponentModel.Description("Gets the namespace of the contract associated with a client.")]
        public string ContractNamespace { get; set; }

        [System.ComponentModel.Description("An interactive channel initializer.")]
        public System.Collections.ObjectModel.Collection<string> InteractiveChannelInitializers { get; set; }

        [System.ComponentModel.Description("Gets or sets a value that indicates whether the client adds addressing headers to request-reply messages.")]
        public bool ManualAddressing { get; set; }

        [System.ComponentModel.Description("Gets or sets the maximum fault size.")]
        public int MaxFaultSize { get; set; }

        /// <summary>
        /// The inspectors' type names, as for the initializers.
        /// </summary>
        [System.ComponentModel.Description("Gets a collection of message inspector implementations for a client.")]
        public System.Collections.ObjectModel.Collection<string> MessageInspectors { get; set; }

        /// <summary>
        /// Filled by Init with one proxy per runtime operation; it does not hold the unhandled
        /// operation.
        /// </summary>
        [System.ComponentModel.Description("Gets a collection of client operations for a client.")]
        public System.Collections.ObjectModel.Collection<ClientOperationProxy> Operations { get; set; }

        /// <summary>
        /// Holds only the selector's type name, set by Init when the runtime has a selector.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets a System.ServiceModel.Dispatcher.IClientOperationSelector implementation that can be used to select a System.ServiceModel.Dispatcher.ClientOperation.")]
        public string OperationSelector { get; set; }

        [System.ComponentModel.Description("Returns the client operation for methods that do not have a corresponding System.ServiceModel.Dispatcher.ClientOperation in the System.ServiceModel.Dispatcher.ClientRuntime.Operations collection.")]
        public ClientOperationProxy UnhandledClientOperation { get; set; }

        [System.ComponentModel.Description("Gets or sets a value that specifies whether the system or the application enforces SOAP MustUnderstand header processing.")]
        public bool ValidateMustUnderstand { get; set; }

        /// <summary>
        /// The same Uri instance the runtime holds is kept, with no copy made.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the transport address that is used to send messages through the client.")]
        public Uri Via { get; set; }
    }
}
