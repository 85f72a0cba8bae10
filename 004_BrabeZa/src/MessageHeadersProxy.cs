using System;
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    /// <summary>
    /// Proxy class for the message headers object.
    /// </summary>
    [Serializable]
    public sealed class MessageHeadersProxy : DataProxy<System.ServiceModel.Channels.MessageHeaders>
    {
        /// <summary>
        /// member variable for the 'Action'
        /// </summary>
        string action;

        /// <summary>
        /// member variable for the 'Count'
        /// </summary>
        int numberHeaders;

        /// <summary>
        /// member variable for the 'EndpointAddressProxy'
        /// </summary>
        EndpointAddressProxy faultTo;

        /// <summary>
        /// member variable for the 'EndpointAddressProxy'
        /// </summary>
        EndpointAddressProxy from;

        /// <summary>
        /// member variable for the 'EndpointAddressProxy'
        /// </summary>
        EndpointAddressProxy replyTo;

        /// <summary>
        /// member variable for the 'To'
        /// </summary>
        Uri uri;

        // <summary>
        /// member variable for the 'MessageVersion'
        /// </summary>
        MessageVersionProxy msgVersion;

        // <summary>
        /// member variable for the 'RelatesTo'
        /// </summary>
        string relatesTo;

        // <summary>
        /// member variable for the 'MessageId'
        /// </summary>
        string messageId;

        // <summary>
        /// member variable for the 'MessageHeaderInfo'
        /// </summary>
        Collection<MessageHeaderInfoProxy> messageHeaderInfos;

        public MessageHeadersProxy()
        {

        }

        /// <summary>
        /// constructor for the message headers
        /// </summary>
        /// <param name="h">the message headers object</param>
        public MessageHeadersProxy(MessageHeaders h) : base (h)
        {

        }

        /// <summary>
        /// Copies the header values from item into this snapshot. Count is set first because the
        /// loop below uses it as its bound.
        /// </summary>
        protected override void Init()
        {
            Action = item.Action;
            Count = item.Count;
            FaultTo = new EndpointAddressProxy(item.FaultTo);
            From = new EndpointAddressProxy(item.From);
            ReplyTo = new EndpointAddressProxy(item.ReplyTo);
            MessageVersion = new MessageVersionProxy(item.MessageVersion);
            To = item.To;
            // RelatesTo and MessageId stay null when the message carries none; otherwise only
            // their string form is kept.
            if (item.RelatesTo != null)
                RelatesTo = item.RelatesTo.ToString();
            if (item.MessageId != null)
                MessageId = item.MessageId.ToString();
                
            // A new collection is built on every Init, so a message with no headers yields an
            // empty collection, never null.
            MessageHeaderInfos = new Collection<MessageHeaderInfoProxy>();
            // Index i of the snapshot matches header i of item, so header order is kept. With
            // Count 3, headers 0, 1 and 2 are wrapped.
            for (int i = 0; i < Count; ++i)
            {
                MessageHeaderInfos.Add(new MessageHeaderInfoProxy(item[i]));
            }
        }

        #region property accessors
        /// <summary>
        /// gets or sets the Action
        /// </summary>
        public String Action
        {
            get { return action; }
            set { action = value; }
        }

        ///// <summary>
        ///// gets or sets the Count
        ///// </summary>
        public Int32 Count
        {
            // Count is the snapshot's own value. Changing it after Init leaves MessageHeaderInfos
            // as it is.
            get { return numberHeaders; }
            set { numberHeaders = value; }
        }

        ///// <summary>
        ///// gets or sets the FaultTo
        ///// </summary>
        [System.ComponentModel.Category("WS-Addressing")]
        public EndpointAddressProxy FaultTo
        {
            // The WS-Addressing category groups this in a property grid with From, ReplyTo, To,
            // RelatesTo and MessageId.
            get { return faultTo; }
            set { faultTo = value; }
        }

        ///// <summary>
        ///// gets or sets the From
        ///// </summary>
        [System.ComponentModel.Category("WS-Addressing")]
        public EndpointAddressProxy From
        {
            get { return from; }
            set { from = value; }
        }

        ///// <summary>
        ///// gets or sets the ReplyTo
        ///// </summary>
        [System.ComponentModel.Category("WS-Addressing")]
        public EndpointAddressProxy ReplyTo
        {
            get { return replyTo; }
            set { replyTo = value; }
        }

        ///// <summary>
        ///// gets or sets the To
        ///// </summary>
        [System.ComponentModel.Category("WS-Addressing")]
        public Uri To
        {
            get { return uri; }
            set { uri = value; }
        }

        ///// <summary>
        ///// gets or sets the MessageVersion
        ///// </summary>
        public MessageVersionProxy MessageVersion
        {
            get { return msgVersion; }
            set { msgVersion = value; }
        }

        /// <summary>
        /// gets or sets the RelatesTo
        /// </summary>
        [System.ComponentModel.Category("WS-Addressing")]
        public String RelatesTo
        {
            get { return relatesTo; }
            set { relatesTo = value; }
        }

        /// <summary>
        /// gets or sets the MessageId
        /// </summary>
        [System.ComponentModel.Category("WS-Addressing")]
        public String MessageId
        {
            get { return messageId; }
            set { messageId = value; }
        }


        /// <summary>
        /// gets or sets the MessageHeaderInfos
        /// </summary>
        public Collection<MessageHeaderInfoProxy> MessageHeaderInfos
        {
            get { return messageHeaderInfos; }
            set { messageHeaderInfos = value; }
        }

        #endregion

    }
}
