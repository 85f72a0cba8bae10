using System;
using System.ServiceModel;

namespace BrabeZa
{
	/// <summary>
	/// Serializable snapshot of a WCF client, capturing its state, endpoint and inner channel.
	/// </summary>
	[Serializable]
	public sealed class ClientBaseProxy<TChannel> : DataProxy<System.ServiceModel.ClientBase<TChannel>> where TChannel : class
	{
		public ClientBaseProxy() 
		{
		}
		public ClientBaseProxy(System.ServiceModel.ClientBase<TChannel> item) : base(item)
		{
		}
		/// <summary>
		/// Endpoint and InnerChannel are wrapped without null checks, so the client must expose
		/// both.
		/// </summary>
		protected override void Init()
		{
			// State is copied at capture time and does not follow later transitions of the client.
			this.State = item.State;
			this.Endpoint = new ServiceEndpointProxy(item.Endpoint);
			this.InnerChannel = new IClientChannelProxy(item.InnerChannel);
		}

		//
		// Summary:
		//      Gets the target endpoint for the service to which the WCF client can connect.
		//
		// Returns:
		//      A ServiceEndpointProxy that represents the endpoint
		//      associated with the WCF client.
		[System.ComponentModel.Description("Gets the target endpoint for the service to which the WCF client can connect.")]
		public ServiceEndpointProxy Endpoint { get; set; }

		//
		// Summary:
		//      Gets the underlying System.ServiceModel.IClientChannel implementation.
		//
		// Returns:
		//      The System.ServiceModel.IClientChannel implementation on which you can call
		//      methods.
		[System.ComponentModel.Description("Gets the underlying System.ServiceModel.IClientChannel implementation.")]
		public IClientChannelProxy InnerChannel { get; set; }

		//
		// Summary:
		//      Gets the current state of the System.ServiceModel.ClientBase<TChannel> object.
		//
		// Returns:
		//      One of the System.ServiceModel.CommunicationState values.
		[System.ComponentModel.Description("Gets the current state of the System.ServiceModel.ClientBase<TChannel> object.")]
		public System.ServiceModel.CommunicationState State { get; set; }
	}
}
