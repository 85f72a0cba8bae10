using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
namespace BrabeZa
{
	/// <summary>
	/// Serializable snapshot of a NetTcpBinding, adding TCP-specific settings to what the base
	/// binding proxy captures.
	/// </summary>
	[Serializable]
	public sealed class NetTcpBindingProxy : BindingProxy
	{
		public NetTcpBindingProxy() 
		{
		}
		public NetTcpBindingProxy(NetTcpBinding item) : base(item)
		{
		}
		/// <summary>
		/// base.Init runs first so the shared binding members are filled before the TCP-specific
		/// ones.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			// The stored item is typed as the base binding, so each read casts it back; the cast
			// only succeeds when this proxy was built from a NetTcpBinding.
			this.ListenBacklog = ((NetTcpBinding)this.item).ListenBacklog;
			this.MaxBufferPoolSize = ((NetTcpBinding)this.item).MaxBufferPoolSize;
			this.MaxBufferSize = ((NetTcpBinding)this.item).MaxBufferSize;
			this.MaxConnections = ((NetTcpBinding)this.item).MaxConnections;
			this.MaxReceivedMessageSize = ((NetTcpBinding)this.item).MaxReceivedMessageSize;
			this.PortSharingEnabled = ((NetTcpBinding)this.item).PortSharingEnabled;
			this.Scheme = ((NetTcpBinding)this.item).Scheme;
			this.TransferMode = ((NetTcpBinding)this.item).TransferMode;
			this.TransactionFlow = ((NetTcpBinding)this.item).TransactionFlow;
			// Security is wrapped only when present; otherwise the property stays null.
			if (((NetTcpBinding)this.item).Security != null)
				this.Security = new NetTcpSecurityProxy(((NetTcpBinding)this.item).Security);
		}

		//
		// Summary:
		//      Gets or sets the host name comparison mode.
		//
		// Returns:
		//      Returns a value that specifies one of the following: StrongWildcard, Exact
		//      or WeakWildcard.
		public HostNameComparisonMode HostNameComparisonMode { get; set; }

		//
		// Summary:
		//      Gets or sets the maximum number of queued connection requests that can be pending.
		//
		// Returns:
		//      Returns an System.Int32 that represents the number of pending connections.
		[System.ComponentModel.Description("Gets or sets the maximum number of queued connection requests that can be pending.")]
		public int ListenBacklog { get; set; }

		//
		// Summary:
		//      Gets or sets the maximum number of bytes that are used to buffer incoming messages
		//      in memory.
		//
		// Returns:
		//      Returns an System.Int64 that represents the number of bytes.
		[System.ComponentModel.Description("Gets or sets the maximum number of bytes that are used to buffer incoming messages in memory.")]
		public long MaxBufferPoolSize { get; set; }

		//
		// Summary:
		//      Gets or sets the maximum number of bytes that are used to buffer incoming messages
		//      in memory.
		//
		// Returns:
		//      Returns an System.Int32 that represents the number of bytes.
		[System.ComponentModel.Description("Gets or sets the maximum number of bytes that are used to buffer incoming messages in memory.")]
		public int MaxBufferSize { get; set; }

		//
		// Summary:
		//      Gets or sets a value that controls the maximum number of connections to be
		//      pooled for subsequent reuse on the client and the maximum number of connections
		//      allowed to be pending dispatch on the server.
		//
		// Returns:
		//      Returns an System.Int32 that represents the maximum number of connections.
		[System.ComponentModel.Description("Gets or sets a value that controls the maximum number of connections to be pooled for subsequent reuse on the client and the maximum number of connections allowed to be pending dispatch on the server.")]
		public int MaxConnections { get; set; }

		//
		// Summary:
		//      Gets or sets the maximum size for a received message that is processed by the
		//      binding.
		//
		// Returns:
		//      Returns an System.Int64 that represents the maximum size of a message.
		[System.ComponentModel.Description("Gets or sets the maximum size for a received message that is processed by the binding.")]
		public long MaxReceivedMessageSize { get; set; }

		//
		// Summary:
		//      Gets or sets a value that indicates whether TCP port sharing is enabled for
		//      the connection configured with this binding.
		//
		// Returns:
		//      Returns true if TCP port sharing is enabled; otherwise, false.
		[System.ComponentModel.Description("Gets or sets a value that indicates whether TCP port sharing is enabled for the connection configured with this binding.")]
		public bool PortSharingEnabled { get; set; }

		//
		// Summary:
		//      Returns the URI scheme for the transport.
		//
		// Returns:
		//      Returns a URI scheme that is associated with the binding.
		[System.ComponentModel.Description("Returns the URI scheme for the transport.")]
		public string Scheme { get; set; }

		//
		// Summary:
		//      Gets an object that specifies the type of security used with services configured
		//      with this binding.
		//
		// Returns:
		//      Returns the NetTcpSecurityProxy used by the binding to protect messages.
		[System.ComponentModel.Description("Gets an object that specifies the type of security used with services configured with this binding.")]
		public NetTcpSecurityProxy Security { get; set; }

		//
		// Summary:
		//      Gets or sets a value that determines whether transaction flow is enabled.
		//      
		// Returns:
		//      true if transaction flow is enabled; otherwise, false.
		[System.ComponentModel.Description("Gets or sets a value that determines whether transaction flow is enabled.")]
		public bool TransactionFlow { get; set; }

		//
		// Summary:
		//      Gets or sets a value that indicates whether the service configured with the
		//      binding uses streamed or buffered (or both) modes of message transfer.
		//
		// Returns:
		//      One of the System.ServiceModel.TransferMode values. The default is Buffered.
		[System.ComponentModel.Description("Gets or sets a value that indicates whether the service configured with the binding uses streamed or buffered (or both) modes of message transfer.")]
		public TransferMode TransferMode { get; set; }
	}
}
