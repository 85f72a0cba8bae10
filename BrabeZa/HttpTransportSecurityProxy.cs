/*
 * Copies the client and proxy credential types and the realm of an HttpTransportSecurity into a
 * serializable proxy. BasicHttpSecurityProxy creates one when its binding has transport settings.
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
        string realm;

        public HttpTransportSecurityProxy()
        {
        }

        public HttpTransportSecurityProxy(HttpTransportSecurity item):base(item)
        {
            
        }

        protected override void Init()
        {
            this.ClientCredentialType = item.ClientCredentialType;
            this.ProxyCredentialType = item.ProxyCredentialType;
            // Realm is copied as the same string, so a null or empty realm shows up unchanged.
            this.Realm = item.Realm;
        }

        public HttpClientCredentialType ClientCredentialType
        {
            get { return clientCredentialType; }
            set { clientCredentialType = value; }
        }

        public HttpProxyCredentialType ProxyCredentialType
        {
            get { return proxyCredentialType; }
            set { proxyCredentialType = value; }
        }

        public string Realm
        {
            get { return realm; }
            set { realm = value; }
        }
    }
}
