using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Net.Security;
using System.Collections.ObjectModel;

namespace BrabeZa
{
	#region OperationContextProxy
	/// <summary>
	/// Serializable snapshot of an OperationContext. Live WCF objects are not serializable, so each
	/// member is copied into a proxy or a plain value that can cross to the debugger side.
	/// </summary>
	[Serializable]
	public sealed class OperationContextProxy : DataProxy<System.ServiceModel.OperationContext>
	{
		public OperationContextProxy() 
		{
		}
		/// <summary>
		/// The base constructor receives the live context; Init reads it through the inherited item
		/// field.
		/// </summary>
		public OperationContextProxy(System.ServiceModel.OperationContext item) : base(item)
		{
		}
		/// <summary>
		/// Every optional member is null-checked before wrapping, so a context without a host,
		/// dispatcher, headers or security leaves the matching property null instead of throwing
		/// here.
		/// </summary>
		protected override void Init()
		{
			if (item.Host != null)
				this.Host = new ServiceHostProxy(item.Host);
			if (item.EndpointDispatcher != null)
				this.EndpointDispatcher = new EndpointDispatcherProxy(item.EndpointDispatcher);
			this.Extensions = new Collection<string>();
			// Only the runtime type name of each extension is kept; the extension objects
			// themselves are not carried into the snapshot.
			foreach(System.ServiceModel.IExtension<System.ServiceModel.OperationContext> ext in item.Extensions)
			{
				this.Extensions.Add(ext.GetType().Name);
			}
			this.HasSupportingTokens = item.HasSupportingTokens;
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
			this.IsUserContext = item.IsUserContext;
			this.SessionId = item.SessionId;
			if (item.Channel != null)
				this.Channel = new IContextChannelProxy(item.Channel);
			// RequestContext is exposed as the request message, not the request context itself, so
			// the snapshot holds message data only.
			if (item.RequestContext != null)
				this.RequestContext = new MessageProxy( item.RequestContext.RequestMessage);
			if (item.ServiceSecurityContext != null)
				this.ServiceSecurityContext = new ServiceSecurityContextProxy(item.ServiceSecurityContext);
		}

		//
		// Summary:
		//     Gets the channel associated with the current System.ServiceModel.OperationContext
		//     object.
		//
		// Returns:
		//     An System.ServiceModel.IContextChannel interface implementation on which the
		//     service can call methods.
		[System.ComponentModel.Description("Gets the channel associated with the current System.ServiceModel.OperationContext object.")]
		public IContextChannelProxy Channel { get; set; }

		//
		// Summary:
		//     Gets or sets the endpoint dispatcher for the endpoint to inspect or modify.
		//
		// Returns:
		//     The System.ServiceModel.Dispatcher.EndpointDispatcher that processes messages
		//     for the current endpoint.
		[System.ComponentModel.Description("Gets or sets the endpoint dispatcher for the endpoint to inspect or modify.")]
		public EndpointDispatcherProxy EndpointDispatcher { get; set; }

		//
		// Summary:
		//     Gets the collection of service extensions from the current message context.
		//
		// Returns:
		//     The System.ServiceModel.IExtensionCollection<T> object for the extensions to
		//     the System.ServiceModel.OperationContext.
		[System.ComponentModel.Description("Gets the collection of service extensions from the current message context.")]
		public Collection<string> Extensions { get; set; }

		//
		// Summary:
		//     Gets the System.ServiceModel.ServiceHost for the current service object.
		//
		// Returns:
		//     A System.ServiceModel.ServiceHost instance that can process messages.
		[System.ComponentModel.Description("Gets the System.ServiceModel.ServiceHost for the current service object.")]
		public ServiceHostProxy Host { get; set; }

		//
		// Summary:
		//     Gets the incoming request message that is accessible to a service through
		//     the System.ServiceModel.OperationContext.
		//
		// Returns:
		//     A System.ServiceModel.Channels.Message object that you cast to another Message
		//     class that includes strongly typed members.
		public MessageProxy IncomingMessage { get; set; }

		//
		// Summary:
		//     Gets the incoming message headers for the System.ServiceModel.OperationContext.
		//
		// Returns:
		//     A System.ServiceModel.Channels.MessageHeaders object associated with the incoming
		//     message.
		[System.ComponentModel.Category("Message")]
		[System.ComponentModel.Description("Gets the incoming message headers for the System.ServiceModel.OperationContext. ")]
		public MessageHeadersProxy IncomingMessageHeaders { get; set; }

		//
		// Summary:
		//     Gets the message properties for the incoming message in the System.ServiceModel.OperationContext.
		//
		// Returns:
		//     A System.ServiceModel.Channels.MessageProperties object.
		[System.ComponentModel.Category("Message")]
		[System.ComponentModel.Description("Gets the message properties for the incoming message in the System.ServiceModel.OperationContext.")]
		public MessagePropertiesProxy IncomingMessageProperties { get; set; }

		//
		// Summary:
		//     Gets the incoming SOAP message version for the System.ServiceModel.OperationContext.
		//
		// Returns:
		//     A System.ServiceModel.Channels.MessageVersion object.
		[System.ComponentModel.Category("Message")]
		[System.ComponentModel.Description("Gets the incoming SOAP message version for the System.ServiceModel.OperationContext.")]
		public MessageVersionProxy IncomingMessageVersion { get; set; }

		//
		// Summary:
		//     Gets the outgoing message headers for the active System.ServiceModel.OperationContext.
		//
		// Returns:
		//     A System.ServiceModel.Channels.MessageHeaders object associated with the outgoing
		//     message.
		[System.ComponentModel.Category("Message")]
		[System.ComponentModel.Description("Gets the outgoing message headers for the active System.ServiceModel.OperationContext.")]
		public MessageHeadersProxy OutgoingMessageHeaders { get; set; }

		//
		// Summary:
		//     Gets the message properties for the outbound message in the active System.ServiceModel.OperationContext.
		//
		// Returns:
		//     A System.ServiceModel.Channels.MessageProperties object.
		[System.ComponentModel.Category("Message")]
		[System.ComponentModel.Description("Gets the message properties for the outbound message in the active System.ServiceModel.OperationContext.")]
		public MessagePropertiesProxy OutgoingMessageProperties { get; set; }

		//
		// Summary:
		//     Gets or sets the RequestContext implementation for this method.
		//
		// Returns:
		//     A MessageProxy for the request message of the current request context.
		[System.ComponentModel.Description("Gets or sets the RequestContext implementation for this method.")]
		public MessageProxy RequestContext { get; set; }

		//
		// Summary:
		//     This property is intended for system use and should not be called by users.
		//
		// Returns:
		//     true if the current message context is a user context; otherwise false, the
		//     default.
		[System.ComponentModel.Description("This property is intended for system use and should not be called by users.")]
		public bool IsUserContext { get; set; }

		//
		// Summary:
		//     Gets the System.String used to identify the current session.
		//
		// Returns:
		//     A System.String used to identify the current session.
		[System.ComponentModel.Description("Gets the System.String used to identify the current session.")]
		public string SessionId { get; set; }
		/// <summary>
		/// Category groups the security members together in a property grid; Description supplies
		/// the grid's help text.
		/// </summary>
		[System.ComponentModel.Category("Security")]
		[System.ComponentModel.Description("Gets or sets the System.ServiceModel.ServiceSecurityContext within which this method executes.")]
		public ServiceSecurityContextProxy ServiceSecurityContext { get; set; }
		/// <summary>
		/// Declared here but not filled by Init, so it stays null unless a caller sets it.
		/// </summary>
		[System.ComponentModel.Description("Gets a System.Collections.Generic.ICollection<T> of type System.IdentityModel.Tokens.SecurityToken.")]
		[System.ComponentModel.Category("Security")]
		public Collection<string> SupportingTokens { get; set; }
		[System.ComponentModel.Category("Security")]
		[System.ComponentModel.Description("Gets a value that indicates whether the incoming message has supporting tokens.")]
		public bool HasSupportingTokens { get; set; }
	}
	#endregion
}
