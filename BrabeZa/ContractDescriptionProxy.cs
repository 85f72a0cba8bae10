/*
 * Snapshots a WCF ContractDescription. Init copies the name and namespace, records each contract
 * behavior by its runtime class name, and wraps each OperationDescription in an
 * OperationDescriptionProxy. The whole contract can then be shown as plain data.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class ContractDescriptionProxy : DataProxy<ContractDescription>
    {
        public ContractDescriptionProxy()
        {
        }

        public ContractDescriptionProxy(ContractDescription item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.Name = item.Name;
            this.Namespace = item.Namespace;

            // Behaviors keep only Type.Name and lose their settings. A behavior of class Foo in
            // any namespace appears as "Foo".
            this.Behaviors = new Collection<string>();
            foreach (IContractBehavior behavior in item.Behaviors)
                this.Behaviors.Add(behavior.GetType().Name);

            // Each Init assigns a fresh collection, so earlier contents are replaced rather than
            // appended to.
            this.Operations = new Collection<OperationDescriptionProxy>();
            foreach (OperationDescription operation in item.Operations)
                this.Operations.Add(new OperationDescriptionProxy(operation));
        }

        [Description("Gets or sets the name of the contract.")]
        public string Name { get; set; }

        [Description("Gets or sets the namespace of the contract.")]
        public string Namespace { get; set; }

        [Description("Gets the behaviors associated with the contract.")]
        public Collection<string> Behaviors { get; set; }

        [Description("Gets the collection of operation descriptions associated with the contract.")]
        public Collection<OperationDescriptionProxy> Operations { get; set; }
    }
}
