/*
 * Copies the actor and the must-understand, relay and typed-header flags of a message header
 * description into plain fields. These can be serialized without the description itself.
 */
using System;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessageHeaderDescriptionProxy : DataProxy<MessageHeaderDescription>
    {
        private String _actor;

        private Boolean _mustUnderstand;

        private Boolean _relay;

        private Boolean _typedHeader;

        public MessageHeaderDescriptionProxy()
            : base()
        {

        }

        public MessageHeaderDescriptionProxy(MessageHeaderDescription h)
            : base(h)
        {

        }

        /// <summary>
        /// Init reads all four values from the wrapped description. Until it runs, the fields hold
        /// their defaults: null for Actor and false for each flag.
        /// </summary>
        protected override void Init()
        {
            this.Actor = this.item.Actor;
            this.MustUnderstand = this.item.MustUnderstand;
            this.Relay = this.item.Relay;
            this.TypedHeader = this.item.TypedHeader;
        }

        public String Actor
        {
            get { return _actor; }
            set { _actor = value; }
        }

        public Boolean MustUnderstand
        {
            get { return _mustUnderstand; }
            set { _mustUnderstand = value; }
        }

        public Boolean Relay
        {
            get { return _relay; }
            set { _relay = value; }
        }

        public Boolean TypedHeader
        {
            get { return _typedHeader; }
            set { _typedHeader = value; }
        }
    }
}
