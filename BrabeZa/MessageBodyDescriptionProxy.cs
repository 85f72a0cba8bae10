/*
 * Snapshots a MessageBodyDescription. The wrapper name and namespace are copied as strings. Each
 * body part and the return value are wrapped in MessagePartDescriptionProxy objects, which store a
 * part's name, namespace, index and type name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessageBodyDescriptionProxy : DataProxy<MessageBodyDescription>
    {
        public MessageBodyDescriptionProxy()
        {
        }

        public MessageBodyDescriptionProxy(MessageBodyDescription item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.WrapperName = item.WrapperName;
            this.WrapperNamespace = item.WrapperNamespace;
            this.Parts = new Collection<MessagePartDescriptionProxy>();
            // Parts keep the order of item.Parts. Their Index values come from the descriptions,
            // not from this loop's position.
            foreach (MessagePartDescription part in item.Parts)
                this.Parts.Add(new MessagePartDescriptionProxy(part));
            // The return value is wrapped like any body part, so the grid shows the same four
            // fields for it.
            this.ReturnValue = new MessagePartDescriptionProxy(item.ReturnValue);
        }

        [Description("Gets or sets the name of the wrapper element of the message body.")]
        public string WrapperName { get; set; }

        [Description("Gets or sets the namespace of the wrapper element of the message body.")]
        public string WrapperNamespace { get; set; }

        [Description("Gets the parts of the message body.")]
        public Collection<MessagePartDescriptionProxy> Parts { get; set; }

        [Description("Gets or sets the return value of the operation.")]
        public MessagePartDescriptionProxy ReturnValue { get; set; }
    }
}
