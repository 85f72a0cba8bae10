/*
 * Reduces an endpoint dispatcher to serializable values: the contract name and namespace, the
 * filter priority, the endpoint address URI, the type names of its address and contract filters,
 * and a nested proxy for its dispatch runtime. Init fills all of these from the wrapped
 * dispatcher, so the live filter and runtime objects are never stored in this proxy.
 */
using System;
using System.ServiceModel.Dispatcher;

namespace BrabeZa
{
    [Serializable]
    public sealed class EndpointDispatcherProxy : DataProxy<EndpointDispatcher>
    {
        private String _addressFilter;

        private String _contractFilter;

        private DispatchRuntimeProxy _dispatchRuntime;

        private String _contractName;

        private String _contractNamespace;

        private Int32 _filterPriority;

        private Uri _endpointAddress;

        public EndpointDispatcherProxy()
            : base()
        {

        }

        public EndpointDispatcherProxy(EndpointDispatcher item)
            : base(item)
        {

        }

        protected override void Init()
        {
            this.ContractName = item.ContractName;
            this.ContractNamespace = item.ContractNamespace;
            this.FilterPriority = item.FilterPriority;
            this.EndpointAddress = item.EndpointAddress.Uri;
            // Each filter is recorded only by its runtime type name. A missing filter leaves its
            // property null instead of causing a failure.
            if (item.AddressFilter != null)
                this.AddressFilter = item.AddressFilter.GetType().Name;
            if (item.ContractFilter != null)
                this.ContractFilter = item.ContractFilter.GetType().Name;

            // This step runs last and wraps the runtime in its own proxy, so its details are
            // copied the same way rather than kept as a reference to the live runtime.
            this.DispatchRuntime = new DispatchRuntimeProxy(item.DispatchRuntime);
        }

        public String AddressFilter
        {
            get { return _addressFilter; }
            set { _addressFilter = value; }
        }

        public String ContractFilter
        {
            get { return _contractFilter; }
            set { _contractFilter = value; }
        }

        public DispatchRuntimeProxy DispatchRuntime
        {
            get { return _dispatchRuntime; }
            set { _dispatchRuntime = value; }
        }

        public String ContractName
        {
            get { return _contractName; }
            set { _contractName = value; }
        }

        public String ContractNamespace
        {
            get { return _contractNamespace; }
            set { _contractNamespace = value; }
        }

        public Int32 FilterPriority
        {
            get { return _filterPriority; }
            set { _filterPriority = value; }
        }

        public Uri EndpointAddress
        {
            get { return _endpointAddress; }
            set { _endpointAddress = value; }
        }
    }
}
