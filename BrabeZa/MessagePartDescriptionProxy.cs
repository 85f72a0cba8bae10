/*
 * Keeps a MessagePartDescription's name, namespace, position and type as serializable values.
 * MessageBodyDescriptionProxy uses it for both body parts and return values.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessagePartDescriptionProxy : DataProxy<MessagePartDescription>
    {
        public MessagePartDescriptionProxy()
        {
        }

        public MessagePartDescriptionProxy(MessagePartDescription item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.Name = item.Name;
            this.Namespace = item.Namespace;
            // Index is taken from the description as is, not recomputed from the part's place in
            // any list.
            this.Index = item.Index;
            // A part may have no Type, and then the proxy's Type stays null. Otherwise only the
            // short name is kept, so System.Int32 becomes "Int32".
            if (item.Type != null)
                this.Type = item.Type.Name;
        }

        [Description("Gets the name of the message part.")]
        public string Name { get; set; }

        [Description("Gets the namespace of the message part.")]
        public string Namespace { get; set; }

        [Description("Gets or sets the location of the part in the message body.")]
        public int Index { get; set; }

        [Description("Gets or sets the type of the message part.")]
        public string Type { get; set; }
    }
}
