/*
 * Flattens a message's property bag into a list of text lines, one per entry, so values of any
 * type can be shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessagePropertiesProxy : DataProxy<MessageProperties>
    {
        public MessagePropertiesProxy()
        {
        }

        public MessagePropertiesProxy(MessageProperties item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // Property values need not be serializable, so each one is kept as "name: value".
            this.Values = new Collection<string>();
            foreach (KeyValuePair<string, object> property in item)
                this.Values.Add(property.Key + ": " + property.Value);
        }

        [Description("Gets the message properties as name: value text.")]
        public Collection<string> Values { get; set; }
    }
}
