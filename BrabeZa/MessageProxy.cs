/*
 * Captures a WCF Message as a serializable snapshot of plain values and nested proxies, so its
 * body, flags, state, headers, version and properties can be shown or stored apart from the live
 * message. Init fills the fields from the wrapped item, and after that each property only gets or
 * sets its own field.
 */
using System;
using System.Diagnostics;
using System.ServiceModel.Channels;
using System.ComponentModel;

namespace BrabeZa
{
    /// <summary>
    /// The debugger line shows the Body string captured by Init, not the live message.
    /// </summary>
    [Serializable]
    [DebuggerDisplay(" Message = {Body} ")]
    public sealed class MessageProxy : DataProxy<Message>
    {
        string m_body;
        bool m_IsEmpty;
        bool m_IsFault;
        MessageHeadersProxy m_headers;
        MessagePropertiesProxy m_properties;
        MessageState m_state;
        MessageVersionProxy m_version;

        /// <summary>
        /// The parameterless constructor leaves every field at its default: Body null, both flags
        /// false and the nested proxies null.
        /// </summary>
        public MessageProxy()
        { }
        public MessageProxy(Message msg)
            : base(msg)
        {
        }
        protected override void Init()
        {
            // Body keeps the string that ToString returned for the item, so later changes to the
            // Message do not show up here.
            this.m_body = item.ToString();
            this.IsEmpty = item.IsEmpty;
            this.IsFault = item.IsFault;
            this.State = item.State;

            // Headers, version and properties are each wrapped in their own proxy instead of being
            // kept as the live WCF objects.
            this.Headers = new MessageHeadersProxy(item.Headers);
            this.Version = new MessageVersionProxy(item.Version);
            this.Properties = new MessagePropertiesProxy(item.Properties);
        }

        public string Body
        {
            get { return this.m_body; }
            set { this.m_body = value; }
        }
        
        [Description("Returns a value that indicates whether the Message is empty.")]
        public bool IsEmpty
        {
            get { return this.m_IsEmpty; }
            set { this.m_IsEmpty = value; }
        }

        [Description("True if this message generates any SOAP faults; otherwise, false.")]
        public bool IsFault
        {
            get { return this.m_IsFault; }
            set { this.m_IsFault = value; }

        }
        [Description("The headers of the message")]
        public MessageHeadersProxy Headers 
        {
            get { return this.m_headers; }
            set { this.m_headers = value; }
        }
        [Description("Gets a set of processing-level annotations to the message.")]
        public MessagePropertiesProxy Properties
        {
            get { return this.m_properties; }
            set { this.m_properties = value; }
        }
        [Description("Gets the current state of this Message.")]
        public MessageState State
        {
            get { return this.m_state; }
            set { this.m_state = value; }
        }

        [Description("Gets the SOAP version of the message.")]
        public MessageVersionProxy Version
        {
            get { return this.m_version; }
            set { this.m_version = value; }
        }
    }
}
