/*
 * Copies a WCF MessageDescription into serializable proxies. Its body, headers and properties are
 * each wrapped in their own proxy type, and the message type is reduced to its string form.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.Security;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessageDescriptionProxy : DataProxy<MessageDescription>
    {
        public MessageBodyDescriptionProxy Body { get; set; }

        public Collection<MessagePropertyDescriptionProxy> Properties { get; set; }

        public Collection<MessageHeaderDescriptionProxy> Headers { get; set; }

        public string Action { get; set; }

        public MessageDirection Direction { get; set; }

        public bool HasProtectionLevel { get; set; }

        public string MessageType { get; set; }

        public ProtectionLevel ProtectionLevel { get; set; }

        public MessageDescriptionProxy()
        {
        }

        public MessageDescriptionProxy(MessageDescription md)
            : base(md)
        {
        }

        /// <summary>
        /// Rebuilds both collections on each call, so the result holds the item's current contents
        /// in their enumeration order.
        /// </summary>
        protected override void Init()
        {
            Action = item.Action;
            Direction = item.Direction;
            HasProtectionLevel = item.HasProtectionLevel;
            ProtectionLevel = item.ProtectionLevel;

            // MessageType is a Type. Only its ToString text is kept, and when no type is set the
            // property stays null.
            if (item.MessageType != null)
                MessageType = item.MessageType.ToString();
                
            Body = new MessageBodyDescriptionProxy(item.Body);
            Headers = new Collection<MessageHeaderDescriptionProxy>();

            // An item with no headers leaves an empty collection, never null. The same holds for
            // the properties below.
            foreach (MessageHeaderDescription md in item.Headers)
                Headers.Add(new MessageHeaderDescriptionProxy(md));

            Properties = new Collection<MessagePropertyDescriptionProxy>();

            foreach (MessagePropertyDescription mpd in item.Properties)
                Properties.Add(new MessagePropertyDescriptionProxy(mpd));
        }

    }
}
