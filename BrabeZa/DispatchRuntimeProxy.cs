/*
 * Snapshots a WCF DispatchRuntime as two lists. One wraps each DispatchOperation in a
 * DispatchOperationProxy; the other reduces each instance context initializer to its class's short
 * name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel.Dispatcher;

namespace BrabeZa
{
    [Serializable]
    public sealed class DispatchRuntimeProxy : DataProxy<DispatchRuntime>
    {
        public DispatchRuntimeProxy()
        {
        }

        public DispatchRuntimeProxy(DispatchRuntime item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // Operations keep the order in which item.Operations enumerates them.
            this.Operations = new Collection<DispatchOperationProxy>();
            foreach (DispatchOperation operation in item.Operations)
                this.Operations.Add(new DispatchOperationProxy(operation));

            // Initializers are kept by Type.Name only, so two initializers of the same class show
            // as two identical entries.
            this.InstanceContextInitializers = new Collection<string>();
            foreach (IInstanceContextInitializer initializer in item.InstanceContextInitializers)
                this.InstanceContextInitializers.Add(initializer.GetType().Name);
        }

        [Description("Gets a collection of DispatchOperation objects for the endpoint.")]
        public Collection<DispatchOperationProxy> Operations { get; set; }

        [Description("Gets a collection of IInstanceContextInitializer objects that can inspect or modify an InstanceContext object when it is created.")]
        public Collection<string> InstanceContextInitializers { get; set; }
    }
}
