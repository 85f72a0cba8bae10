using System;
using System.ServiceModel.Dispatcher;
using BrabeZa;

namespace BrabeZa
{
	/// <summary>
	/// This simple class exists to create a data structure
	/// that represents an EndpointDispatcher instance.  It
	/// extracts the data of interest and makes it available
	/// to the Serializer that will move it back the Monitor
	/// process.
	/// </summary>
    [Serializable]
    public sealed class EndpointDispatcherProxy : DataProxy<EndpointDispatcher>
    {
		private string _addressFilter;
		private string _contractFilter;
		private DispatchRuntimeProxy _dispatchRuntime;
		private string _contractName;
		private string _contractNamespace;
		/// <summary>
		/// Copied unchanged from the dispatcher's FilterPriority.
		/// </summary>
		private int _filterPriority;
        private Uri _endpointAddress;

		/// <summary>
		/// Constructor
		/// </summary>
		public EndpointDispatcherProxy() : base() { }

		/// <summary>
		/// Overloaded constructor takes the real object.
		/// </summary>
		/// <param name="item"></param>
		public EndpointDispatcherProxy(EndpointDispatcher item) : base(item)
        {
		}

        /// <summary>
        /// Copies the contract identity and filter details of an endpoint dispatcher into
        /// serializable fields.
        /// </summary>
        protected override void Init()
        {
			ContractName = item.ContractName;
			ContractNamespace = item.ContractNamespace;
			FilterPriority = item.FilterPriority;
			// EndpointAddress is dereferenced without a check, so a null address makes Init throw.
			EndpointAddress = item.EndpointAddress.Uri;

			// Filters are reduced to their type names; a null filter leaves the field null.
			if (item.AddressFilter != null)
				AddressFilter = item.AddressFilter.GetType().Name;
			if (item.ContractFilter != null)
				ContractFilter = item.ContractFilter.GetType().Name;
			// The dispatch runtime gets its own proxy, so its details appear as a nested object.
			DispatchRuntime = new DispatchRuntimeProxy(item.DispatchRuntime);
        }

        public string AddressFilter
        {
            get { return this._addressFilter; }
            set { this._addressFilter = value; }
        }
        public string ContractFilter
        {
            get { return this._contractFilter; }
            set { this._contractFilter = value; }
        }
        public DispatchRuntimeProxy DispatchRuntime
        {
            get { return this._dispatchRuntime; }
            set { this._dispatchRuntime = value; }
        }
        public string ContractName
        {
            get { return this._contractName; }
            set { this._contractName = value; }
        }
        public string ContractNamespace
        {
            get { return this._contractNamespace; }
            set { this._contractNamespace = value; }
        }
        public int FilterPriority
        {
            get { return this._filterPriority; }
            set { this._filterPriority = value; }
        }
        public Uri EndpointAddress
        {
            get { return this._endpointAddress; }
            set { this._endpointAddress = value; }
        }
    }
}
