/*
 * Serializable snapshots of WCF TCP and HTTP transport security settings, holding credential
 * types, protection level and realm in plain fields. The two classes copy at different points. The
 * TCP proxy reads the passed object in its constructor and leaves Init empty. The HTTP proxy's
 * constructor only hands the object to the base, and Init does the copying from the inherited item
 * field.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BrabeZa {
    [Serializable]
    public sealed class TcpTransportSecurityProxy : DataProxy<TcpTransportSecurity> {

        #region fields

        private TcpClientCredentialType _credType;
        private ProtectionLevel _protection;

        #endregion

        #region constructors

        public TcpTransportSecurityProxy() { }
        /// <summary>
        /// Reads straight from the parameter, so a null argument throws here.
        /// </summary>
        public TcpTransportSecurityProxy(TcpTransportSecurity item) : base(item) {
            this.ClientCredentialType = item.ClientCredentialType;
            this.ProtectionLevel = item.ProtectionLevel;
        }

        #endregion

        #region methods

        /// <summary>
        /// Empty because the constructor above has already copied both values.
        /// </summary>
        protected override void Init() {
            
        }

        #endregion

        #region public properties

        public TcpClientCredentialType ClientCredentialType {
            get { return this._credType; }
            set { this._credType = value; }
        }

        public ProtectionLevel ProtectionLevel {
            get { return this._protection; }
            set { this._protection = value; }
        }

        #endregion

    }

    [Serializable]
    public sealed class HttpTransportSecurityProxy : DataProxy<HttpTransportSecurity> {

        #region fields

        HttpClientCredentialType _credType;
        HttpProxyCredentialType _proxyCred;
        /// <summary>
        /// Copied reference to the source's realm string, which may be null.
        /// </summary>
        String _realm;

        #endregion

        #region constructors

        public HttpTransportSecurityProxy() { }
        public HttpTransportSecurityProxy(HttpTransportSecurity item) : base(item) { }

        #endregion

        #region methods

        /// <summary>
        /// Reads the inherited item field, so item must be set and non-null before this runs.
        /// </summary>
        protected override void Init() {
            this.ClientCredentialType = item.ClientCredentialType;
            this.ProxyCredentialType = item.ProxyCredentialType;
            this.Realm = item.Realm;
        }

        #endregion

        #region public properties

        public HttpClientCredentialType ClientCredentialType {
            get { return this._credType; }
            set { this._credType = value; }
        }

        public HttpProxyCredentialType ProxyCredentialType {
            get { return this._proxyCred; }
            set { this._proxyCred = value; }
        }

        public String Realm {
            get { return this._realm; }
            set { this._realm = value; }
        }

        #endregion

    }
}
