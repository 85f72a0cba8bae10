/*
 * Holds a serializable copy of an OperationContext for display. Init reads the wrapped context and
 * replaces each WCF object it finds with the matching proxy, leaving the field null when the
 * source is null; the tree builder's null checks test for exactly that. Extensions are flattened
 * into one collection of WebOperationContextProxy objects and plain type-name strings. The request
 * context is captured only as a proxy of its request message. Properties are simple get/set pairs
 * whose Category and Description attributes group and describe them in a property grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Web;

namespace BrabeZa
{
    [Serializable]
    public sealed class OperationContextProxy
        : DataProxy<OperationContext>
    {
        /// <summary>
        /// Each proxy-typed field that Init fills is left null when the matching source value is
        /// null.
        /// </summary>
        private IContextChannelProxy channel;
        private EndpointDispatcherProxy endpointDispatcher;
        /// <summary>
        /// Mixes element types: WebOperationContextProxy objects and string type names.
        /// </summary>
        private Collection<object> extensions;
        private ServiceHostProxy host;
        private MessageProxy incomingMessage;
        private MessageHeadersProxy incomingMessageHeaders;
        private MessagePropertiesProxy incomingMessageProperties;
        private MessageVersionProxy incomingMessageVersion;
        private MessageHeadersProxy outgoingMessageHeaders;
        private MessagePropertiesProxy outgoingMessageProperties;
        private MessageProxy requestContext;
        private bool isUserContext;
        private string sessionId;
        private ServiceSecurityContextProxy serviceSecurityContext;
        private Collection<string> supportingTokens;
        private bool hasSupportingTokens;

        #region Constructors

        /// <summary>
        /// Sets no fields, so the proxies are null and both booleans false until assigned.
        /// </summary>
        public OperationContextProxy() {}

        public OperationContextProxy(OperationContext item)
            : base(item) {}

        #endregion

        #region DataProxy<OperationContext> Overrides

        /// <summary>
        /// Dereferences the inherited item without a null check, so it must be set before this
        /// runs; each nested proxy is built only after its source is seen to be non-null.
        /// </summary>
        protected override void Init()
        {
            if (item.Host != null)
                this.Host = new ServiceHostProxy(item.Host);

            if (item.EndpointDispatcher != null)
                this.EndpointDispatcher = new EndpointDispatcherProxy(item.EndpointDispatcher);

            // A new collection is assigned on every call, so Extensions is non-null after Init
            // even with no extensions, and BuildExtensions can read its Count.
            this.Extensions = new Collection<object>();
            foreach (System.ServiceModel.IExtension<OperationContext> ext in item.Extensions)
            {
                // Example: a WebOperationContext extension becomes a proxy whose own properties
                // can be shown, while an extension of a class named Foo is stored as the string
                // "Foo".
                if (ext is WebOperationContext)
                {
                    this.Extensions.Add(new WebOperationContextProxy(ext as WebOperationContext));
                }
                else
                {
                    // A type-name string keeps the element serializable whatever the extension
                    // type is.
                    this.Extensions.Add(ext.GetType().Name);
                }

            }
            this.HasSupportingTokens = item.HasSupportingTokens;
            // Headers, version and properties are proxied separately for the incoming side; the
            // outgoing side below has no version.
            if (item.IncomingMessageHeaders != null)
                this.IncomingMessageHeaders = new MessageHeadersProxy(item.IncomingMessageHeaders);
            if (item.IncomingMessageVersion != null)
                this.IncomingMessageVersion = new MessageVersionProxy(item.IncomingMessageVersion);
            if (item.IncomingMessageProperties != null)
                this.IncomingMessageProperties = new MessagePropertiesProxy(item.IncomingMessageProperties);

            if (item.OutgoingMessageHeaders != null)
                this.OutgoingMessageHeaders = new MessageHeadersProxy(item.OutgoingMessageHeaders);
            if (item.OutgoingMessageProperties != null)
                this.OutgoingMessageProperties = new MessagePropertiesProxy(item.OutgoingMessageProperties);
            // Both booleans are copied by value, so they need no null check.
            this.IsUserContext = item.IsUserContext;
            // Copied as a plain string, with no proxy.
            this.SessionId = item.SessionId;

            if (item.Channel != null)
                this.Channel = new IContextChannelProxy(item.Channel);

            // RequestContext holds a proxy of the request message, not of the request context, and
            // stays null when there is no request context.
            if (item.RequestContext != null)
                this.RequestContext = new MessageProxy(item.RequestContext.RequestMessage);
            if (item.ServiceSecurityContext != null)
                this.ServiceSecurityContext = new ServiceSecurityContextProxy(item.ServiceSecurityContext);
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// The Description text on each property is what a property grid shows for it, and
        /// properties with a Category are grouped under it.
        /// </summary>
        [Description("Gets the channel associated with the current System.ServiceModel.OperationContext object.")]        
        public IContextChannelProxy Channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }

        [Description("Gets or sets the endpoint dispatcher for the endpoint to inspect or modify.")]        
        public EndpointDispatcherProxy EndpointDispatcher
        {
            get
            {
                return endpointDispatcher;
            }
            set
            {
                endpointDispatcher = value;
            }
        }

        [Description("Gets the collection of service extensions from the current message context.")]        
        public Collection<object> Extensions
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

        [Description("Gets the System.ServiceModel.ServiceHost for the current service object.")]
        public ServiceHostProxy Host
        {
            get
            {
                return host;
            }
            set
            {
                
                host = value;
            }
        }

        /// <summary>
        /// Carries no Description or Category attribute, unlike the properties around it.
        /// </summary>
        public MessageProxy IncomingMessage
        {
            get
            {
                return incomingMessage;
            }
            set
            {
                incomingMessage = value;
            }
        }

        /// <summary>
        /// The "Message" category groups the five incoming and outgoing message properties.
        /// </summary>
        [Category("Message")]
        [Description("Gets the incoming message headers for the System.ServiceModel.OperationContext. ")]
        public MessageHeadersProxy IncomingMessageHeaders
        {
            get
            {
                return incomingMessageHeaders;
            }
            set
            {
                incomingMessageHeaders = value;
            }
        }

        [Category("Message")]
        [Description("Gets the message properties for the incoming message in the System.ServiceModel.OperationContext.")]
        public MessagePropertiesProxy IncomingMessageProperties
        {
            get
            {
                return incomingMessageProperties;
            }
            set
            {
                incomingMessageProperties = value;
            }
        }

        [Category("Message")]
        [Description("Gets the incoming SOAP message version for the System.ServiceModel.OperationContext.")]        
        public MessageVersionProxy IncomingMessageVersion
        {
            get
            {
                return incomingMessageVersion;
            }
            set
            {
                incomingMessageVersion = value;
            }
        }

        [Description("Gets the outgoing message headers for the active System.ServiceModel.OperationContext.")]
        [Category("Message")]        
        public MessageHeadersProxy OutgoingMessageHeaders
        {
            get
            {
                return outgoingMessageHeaders;
            }
            set
            {
                outgoingMessageHeaders = value;
            }
        }

        [Category("Message")]
        [Description("Gets the message properties for the outbound message in the active System.ServiceModel.OperationContext.")]
        public MessagePropertiesProxy OutgoingMessageProperties
        {
            get
            {
                return outgoingMessageProperties;
            }
            set
            {
                outgoingMessageProperties = value;
            }
        }

        /// <summary>
        /// Typed as MessageProxy because Init wraps the request message.
        /// </summary>
        [Description("Gets or sets the RequestContext implementation for this method.")]        
        public MessageProxy RequestContext
        {
            get
            {
                return requestContext;
            }
            set
            {
                requestContext = value;
            }
        }

        [Description("This property is intended for system use and should not be called by users.")]        
        public bool IsUserContext
        {
            get
            {
                return isUserContext;
            }
            set
            {
                isUserContext = value;
            }
        }

        [Description("Gets the System.String used to identify the current session.")]        
        public string SessionId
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
        /// The "Security" category groups ServiceSecurityContext, SupportingTokens and
        /// HasSupportingTokens.
        /// </summary>
        [Category("Security")]
        [Description("Gets or sets the System.ServiceModel.ServiceSecurityContext within which this method executes.")]
        public ServiceSecurityContextProxy ServiceSecurityContext
        {
            get
            {
                return serviceSecurityContext;
            }
            set
            {
                serviceSecurityContext = value;
            }
        }

        /// <summary>
        /// Holds strings rather than SecurityToken objects, so the collection contains only
        /// serializable values.
        /// </summary>
        [Category("Security")]
        [Description("Gets a System.Collections.Generic.ICollection<T> of type System.IdentityModel.Tokens.SecurityToken.")]
        public Collection<string> SupportingTokens
        {
            get
            {
                return supportingTokens;
            }
            set
            {
                supportingTokens = value;
            }
        }

        /// <summary>
        /// Copied directly in Init, independent of SupportingTokens.
        /// </summary>
        [Description("Gets a value that indicates whether the incoming message has supporting tokens.")]        
        [Category("Security")]        
        public bool HasSupportingTokens
        {
            get
            {
                return hasSupportingTokens;
            }
            set
            {
                hasSupportingTokens = value;
            }
        }

        #endregion
    }
}
