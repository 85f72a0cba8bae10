using System;
using System.ServiceModel;
using System.ComponentModel;

namespace BrabeZa
{
    /// <summary>
    /// Proxy class for the basic HTTP Security object.
    /// </summary>
    [Serializable]
    public sealed class BasicHttpSecurityProxy : DataProxy<System.ServiceModel.BasicHttpSecurity>
    {
        /// <summary>
        /// member variable for the 'message'
        /// </summary>
        BasicHttpMessageSecurityProxy message;

        /// <summary>
        /// member variable for the 'mode'
        /// </summary>
        BasicHttpSecurityMode mode;

        /// <summary>
        /// member variable for the 'transport'
        /// </summary>
        HttpTransportSecurityProxy transport;

        public BasicHttpSecurityProxy()
        {

        }

        /// <summary>
        /// constructor for the basic Http Security object
        /// </summary>
        /// <param name="item">the BasicHttpSecurity obj</param>
        public BasicHttpSecurityProxy(System.ServiceModel.BasicHttpSecurity item)
            : base(item)
        {

        }

        /// <summary>
        /// Mode is a value type and is always copied. Message and Transport are wrapped only when
        /// item supplies them.
        /// </summary>
        protected override void Init()
        {
            this.Mode = item.Mode;

            // When item has no message settings, Message stays null and no nested proxy is
            // created.
            if (item.Message != null)
                this.Message = new BasicHttpMessageSecurityProxy(item.Message);

            if (item.Transport != null)
                this.Transport = new HttpTransportSecurityProxy(item.Transport);
        }

        #region property accessors
        /// <summary>
        /// Gets the message-level security settings for a basicHttpBinding binding.
        /// </summary>
        [Description("Gets the message-level security settings for a basicHttpBinding binding.")]
        public BasicHttpMessageSecurityProxy Message
        {
            // The Description text is shown in a property grid's help area for this entry.
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Gets or sets the security mode for a basicHttpBinding binding.
        /// </summary>
        [Description("Gets or sets the security mode for a basicHttpBinding binding.")]
        public BasicHttpSecurityMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Gets the transport-level security settings for a basicHttpBinding binding.
        /// </summary>
        [Description("Gets the transport-level security settings for a basicHttpBinding binding.")]
        public HttpTransportSecurityProxy Transport
        {
            get { return transport; }
            set { transport = value; }
        }
        #endregion
    }
}
