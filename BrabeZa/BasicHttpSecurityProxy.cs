/*
 * Captures the security settings of a basicHttpBinding as a serializable tree. Init copies the
 * mode enum and wraps the message-level and transport-level parts in their own proxies, which in
 * turn copy their values from the live objects.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class BasicHttpSecurityProxy : DataProxy<BasicHttpSecurity>
    {
        BasicHttpMessageSecurityProxy message;
        BasicHttpSecurityMode mode;
        HttpTransportSecurityProxy transport;

        public BasicHttpSecurityProxy()
        {
        }

        public BasicHttpSecurityProxy(BasicHttpSecurity item)
            : base(item)
        {


        }

        protected override void Init()
        {
            this.Mode = item.Mode;

            // Message and Transport are wrapped only when present, and a null part leaves its
            // property null, so code that reads this tree must test both before use.
            if (item.Message != null)
                this.Message = new BasicHttpMessageSecurityProxy(item.Message);

            if (item.Transport != null)
                this.Transport = new HttpTransportSecurityProxy(item.Transport);

        }

        [Description("Gets the message-level security settings for a basicHttpBinding binding.")]
        public BasicHttpMessageSecurityProxy  Message
        {
            get { return message; }
            set { message = value; }
        }

        [Description("Gets or sets the security mode for a basicHttpBinding binding.")]

        public BasicHttpSecurityMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        [Description("Gets the transport-level security settings for a basicHttpBinding binding.")]

        public HttpTransportSecurityProxy Transport
        {
            get { return transport; }
            set { transport = value; }
        }
    }
}
