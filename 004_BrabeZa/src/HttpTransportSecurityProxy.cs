/*
 * Captures an HTTP transport security configuration as a serializable snapshot. Init copies the
 * client and proxy credential types (both enums) and the realm string from the wrapped item into
 * fields. The three properties then read and write only those fields, so setting them never
 * touches the original object.
 */
using System;
using System.ServiceModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class HttpTransportSecurityProxy : DataProxy<HttpTransportSecurity>
    {
        HttpClientCredentialType clientCredentialType;
        HttpProxyCredentialType proxyCredentialType;
        String realm;

        public HttpTransportSecurityProxy() 
        {
        }
        public HttpTransportSecurityProxy(HttpTransportSecurity item)
            : base(item) 
        { 
        }

        protected override void Init()
        {
            this.clientCredentialType = item.ClientCredentialType;
            this.proxyCredentialType = item.ProxyCredentialType;
            // Realm is copied as it is, so a null or empty realm on the source stays null or empty
            // here with no default applied.
            this.realm = item.Realm;
        }

        public HttpClientCredentialType ClientCredentialType
        {
            get
            {
                return clientCredentialType;
            }

            set
            {
                clientCredentialType = value;
            }
        }

        public HttpProxyCredentialType ProxyCredentialType
        {
            get
            {
                return proxyCredentialType;
            }

            set
            {
                proxyCredentialType = value;
            }
        }

        public string Realm
        {
            get
            {
                return realm;
            }

            set
            {
                realm = value;
            }
        }
    } //HttpTransportSecurity
}
