/*
 * Copies a FaultDescription's action, name and namespace as strings, and its detail type as a
 * short type name.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class FaultDescriptionProxy : DataProxy<FaultDescription>
    {
        public FaultDescriptionProxy()
        {
        }

        public FaultDescriptionProxy(FaultDescription item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.Action = item.Action;
            this.Name = item.Name;
            this.Namespace = item.Namespace;
            // When the description has no detail type, the proxy's DetailType stays null.
            // Otherwise only the simple name is kept, so System.String becomes "String".
            if (item.DetailType != null)
                this.DetailType = item.DetailType.Name;
        }

        [Description("Gets or sets the action of the SOAP fault message.")]
        public string Action { get; set; }

        [Description("Gets or sets the name of the SOAP fault message.")]
        public string Name { get; set; }

        [Description("Gets or sets the namespace of the SOAP fault message.")]
        public string Namespace { get; set; }

        [Description("Gets or sets the type of the SOAP fault detail.")]
        public string DetailType { get; set; }
    }
}
