/*
 * Takes a serializable snapshot of a WCF context channel for display. Init reads the wrapped item
 * from the DataProxy base. It copies the batching flag, timeout, session id and state by value,
 * wraps the two endpoint addresses in EndpointAddressProxy, and reduces the sessions and
 * extensions to the simple names of their runtime types. Sessions or addresses that are null on
 * the channel are left null on the proxy rather than given defaults. The properties are plain
 * field accessors, filled by Init or by callers.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class IContextChannelProxy : DataProxy<IContextChannel>
    {
        bool allowOutputBatching;
        string inputSession;
        EndpointAddressProxy localAddress;
        TimeSpan operationTimeout;
        string outputSession;
        EndpointAddressProxy remoteAddress;
        string sessionId;
        CommunicationState state;
        /// <summary>
        /// Typed as object, but Init stores only type-name strings in it.
        /// </summary>
        Collection<Object> extensions;

        public IContextChannelProxy() 
        { 

        }
        public IContextChannelProxy(IContextChannel item)
            : base(item) 
        { 

        }

        protected override void Init()
        {
            this.AllowOutputBatching = item.AllowOutputBatching;
            // A channel without an input session leaves InputSession null. Otherwise only the
            // runtime type's simple name is kept, so a session of a class named MySession becomes
            // the string "MySession".
            if (item.InputSession!=null)
            this.InputSession = item.InputSession.GetType().Name;
            // Each address gets its own proxy; a null address leaves the property null instead of
            // creating an empty proxy.
            if (item.LocalAddress != null)
            this.LocalAddress = new EndpointAddressProxy(item.LocalAddress);
            this.OperationTimeout = item.OperationTimeout;
            if (item.OutputSession != null)
            this.OutputSession = item.OutputSession.GetType().Name;
            if (item.RemoteAddress != null)
            this.RemoteAddress = new EndpointAddressProxy(item.RemoteAddress);
            this.SessionId = item.SessionId;
            this.State = item.State;
            // A fresh collection is built on each Init, one type name per extension in the
            // channel's enumeration order; two extensions of the same type produce duplicate
            // names.
            this.Extensions = new Collection<object>();
            foreach (var iext in item.Extensions)
            {
                this.Extensions.Add(iext.GetType().Name);
            }
        }

        [Description("Gets or sets a value that instructs Windows Communication Foundation (WCF) to store a set of messages before giving the messages to the transport.")]
        public bool AllowOutputBatching
        {
            get
            {
                return allowOutputBatching;
            }

            set
            {
                allowOutputBatching = value;
            }
        }

        [Description("Gets the input session for the channel.")]
        public String InputSession
        {
            get
            {
                return inputSession;
            }

            set
            {
                inputSession = value;
            }
        }

        [Description("Gets the local endpoint for the channel.")]
        public EndpointAddressProxy LocalAddress
        {
            get
            {
                return localAddress;
            }

            set
            {
                localAddress = value;
            }
        }

        [Description("Gets or sets the time period within which an operation must complete or an exception is thrown.")]
        public TimeSpan OperationTimeout
        {
            get
            {
                return operationTimeout;
            }

            set
            {
                operationTimeout = value;
            }
        }

        [Description("Gets the output session associated with the channel, if any.")]
        public String OutputSession
        {
            get
            {
                return outputSession;
            }

            set
            {
                outputSession = value;
            }
        }

        [Description("Gets the remote address associated with the channel.")]
        public EndpointAddressProxy RemoteAddress
        {
            get
            {
                return remoteAddress;
            }

            set
            {
                remoteAddress = value;
            }
        }

        [Description("Returns an identifier for the current session, if any.")]
        public String SessionId
        {
            get
            {
                return sessionId;
            }

            set
            {
                sessionId = value;
            }
        }
    
        /// <summary>
        /// Holds the state read at Init time and does not follow later transitions of the channel.
        /// </summary>
        public CommunicationState State
        {
            get
            {
                return state;
            }

            set
            {
                state = value;
            }
        }

        public Collection<Object> Extensions
        {
            get
            {
                return extensions;
            }

            set
            {
                extensions = value;
            }
        }
    }//IContextChannel
}
