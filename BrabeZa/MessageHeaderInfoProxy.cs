/*
 * Copies five descriptive fields of a message header into a serializable proxy: name, namespace,
 * actor, MustUnderstand and Relay. The header's content is not included.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessageHeaderInfoProxy : DataProxy<MessageHeaderInfo>
    {
        public MessageHeaderInfoProxy()
        {
        }

        public MessageHeaderInfoProxy(MessageHeaderInfo item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.Name = item.Name;
            this.Namespace = item.Namespace;
            this.Actor = item.Actor;
            // MustUnderstand and Relay are plain bools copied by value, so the grid shows them as
            // True/False choices.
            this.MustUnderstand = item.MustUnderstand;
            this.Relay = item.Relay;
        }

        [Description("Gets the name of the message header.")]
        public string Name { get; set; }

        [Description("Gets the namespace of the message header.")]
        public string Namespace { get; set; }

        [Description("Gets the intended recipient of the message header.")]
        public string Actor { get; set; }

        [Description("Gets a value that specifies whether the header must be understood.")]
        public bool MustUnderstand { get; set; }

        [Description("Gets a value that indicates whether the header should be relayed.")]
        public bool Relay { get; set; }
    }
}
