/*
 * Reduces a MessageVersion to the text of its SOAP envelope version and its addressing version.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessageVersionProxy : DataProxy<MessageVersion>
    {
        public MessageVersionProxy()
        {
        }

        public MessageVersionProxy(MessageVersion item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // Both parts are stored as their ToString text instead of the version objects, so only
            // strings are serialized and shown.
            this.Envelope = item.Envelope.ToString();
            this.Addressing = item.Addressing.ToString();
        }

        [Description("Gets the SOAP version.")]
        public string Envelope { get; set; }

        [Description("Gets the WS-Addressing version.")]
        public string Addressing { get; set; }
    }
}
