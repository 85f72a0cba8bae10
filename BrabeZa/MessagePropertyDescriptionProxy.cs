/*
 * Records a MessagePropertyDescription as its name plus the short name of its type.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessagePropertyDescriptionProxy : DataProxy<MessagePropertyDescription>
    {
        public MessagePropertyDescriptionProxy()
        {
        }

        public MessagePropertyDescriptionProxy(MessagePropertyDescription item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.Name = item.Name;
            // When the description's Type is null, the proxy's Type stays null. Otherwise only the
            // name without a namespace is kept, such as "String".
            if (item.Type != null)
                this.Type = item.Type.Name;
        }

        [Description("Gets the name of the message property.")]
        public string Name { get; set; }

        [Description("Gets or sets the type of the message property.")]
        public string Type { get; set; }
    }
}
