using System;
using System.Collections.ObjectModel;
using System.ServiceModel.Dispatcher;

namespace BrabeZa
{
	/// <summary>
	/// Snapshot of a channel dispatcher collection. The live list is marked NonSerialized and is lost
	/// once the proxy is serialized; the XML helper keeps only its text and goes along.
	/// </summary>
	[Serializable]
	public sealed class ChannelDispatchersCollectionProxy : IDataProxy<ChannelDispatcherCollection>
	{
		[NonSerialized]
		private ChannelDispatcherCollection _list;
		private ChannelDispatcherXml helper;

		public ChannelDispatchersCollectionProxy() 
		{
		}
		public ChannelDispatchersCollectionProxy(ChannelDispatcherCollection list)
		{
			this._list = list;
			// Init must run before the helper is created; both read the live list.
			this.Init();
			this.helper = new BrabeZa.ChannelDispatcherXml(this._list);
		}
		void Init()
		{
			this.ChannelDispatchers = new Collection<ChannelDispatcherProxy>();
			foreach(ChannelDispatcherBase cdb in this._list)
			{
				// A dispatcher that is not a ChannelDispatcher becomes null through the as cast,
				// and is still passed to the proxy constructor.
				this.ChannelDispatchers.Add(new ChannelDispatcherProxy( cdb as ChannelDispatcher));
			}
		}


		//
		// Summary:
		//      Gets the channel dispatcher in Xml format.
		//
		// Returns:
		//      The channel dispatcher in Xml format.
		public string ChannelDispatchersXml { 
			// Depends on the helper, which exists once a list has been supplied.
			get
			{
				return this.helper.Xml;
			}
		}

		//
		// Summary:
		//      Gets the Collection<T> of ChannelDispatcherProxy objects.
		//
		// Returns:
		//      The Collection<T> of ChannelDispatcherProxy objects.
		public Collection<ChannelDispatcherProxy> ChannelDispatchers { get; set; }

		/// <summary>
		/// Rebuilds the dispatcher list and the XML helper from the live list.
		/// </summary>
		public void SetData(ChannelDispatcherCollection list)
		{
			this._list = list;
			this.Init ();
			this.helper = new BrabeZa.ChannelDispatcherXml(this._list);
		}
		/// <summary>
		/// Returns an empty string when no list has been supplied.
		/// </summary>
		public override string ToString()
		{
			if (this._list == null)
				return string.Empty;
			return this._list.GetType().Name;
		}
	}
}
