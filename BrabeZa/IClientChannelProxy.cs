/*
 * Copies three values of a WCF IClientChannel into a serializable object: whether initialization
 * UI is allowed, whether interactive initialization happened, and the Via address. The three
 * properties have no access modifier, so they are private to this class, while the values are
 * still carried in the serialized fields.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class IClientChannelProxy : DataProxy<IClientChannel>
    {
		private bool _allowInitializationUI;
		private bool _didInteractiveInitialization;
		private Uri _via;

		public IClientChannelProxy() : base() { }

		public IClientChannelProxy( IClientChannel item ) : base( item ) { }

		protected override void Init()
		{
			// Init reads from item without a null check, so the channel must be set before Init
			// runs.
			AllowInitializationUI = item.AllowInitializationUI;
			DidInteractiveInitialization = item.DidInteractiveInitialization;
			// Copies the Uri reference itself; no new Uri is built.
			Via = item.Via;
		}

		[Description( "Gets or sets a value indicating whether IClientChannel.DisplayInitializationUI() attempts to call the System.ServiceModel.Dispatcher.IInteractiveChannelInitializer  objects in the System.ServiceModel.Dispatcher.ClientRuntime.InteractiveChannelInitializers property or throws if that collection is not empty." )]
		bool AllowInitializationUI
		{
			get { return this._allowInitializationUI; }
			set { this._allowInitializationUI = value; }
		}
		[Description( "Gets a value indicating whether a call was done to a user interface to obtain credential information." )]
        bool DidInteractiveInitialization
        {
            get { return this._didInteractiveInitialization; }
            set { this._didInteractiveInitialization = value; }
        }
		[Description( "Gets the URI that contains the transport address to which messages are sent on the client channel." )]
		Uri Via
		{
			get { return this._via; }
			set { this._via = value; }
		}
    }
}
