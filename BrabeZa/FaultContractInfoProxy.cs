/*
 * Captures the action and the detail type of a fault contract. The Description attributes give
 * both properties help text for any tool that reads property metadata.
 */
using System;
using System.ServiceModel.Dispatcher;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class FaultContractInfoProxy : DataProxy<FaultContractInfo>
    {
        public FaultContractInfoProxy()
            : base()
        {

        }

        public FaultContractInfoProxy(FaultContractInfo item)
            : base(item)
        {

        }

        protected override void Init()
        {
            this.Action = this.item.Action;
            // Detail keeps the Type object itself rather than a name, unlike the string-only
            // fields of the sibling proxies.
            this.Detail = this.item.Detail;
        }

        [Description("Gets the SOAP fault action value.")]
        public String Action
        {
            get;set;
        }

        [Description("The type of the object that is serialized as the SOAP fault detail.")]
        public Type Detail
        {
            get;
            set;
        }
    }
}
