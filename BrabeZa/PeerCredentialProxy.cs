/*
 * Serializable snapshot of a WCF PeerCredential. The certificate and both authentication settings
 * are wrapped in their own proxy types, and the mesh password is copied as a plain string. The
 * constructor skips all copying when given null, leaving every property at its default. Otherwise
 * it stores the credential in item and calls Init itself.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Security;

namespace BrabeZa {
    [Serializable]
    public sealed class PeerCredentialProxy : DataProxy<PeerCredential> {

        #region fields

        private X509Certificate2Proxy _pcCert;
        private String _meshPass;
        private X509PeerCertificateAuthenticationProxy _msgAuth;
        private X509PeerCertificateAuthenticationProxy _peerAuth;

        #endregion

        #region constructors

        public PeerCredentialProxy() { }
        public PeerCredentialProxy(PeerCredential pc) 
            : base(pc) {
            // The base constructor has already received pc at this point, so this check only stops
            // the field assignment and Init.
            if (pc is null) return;
            this.item = pc;
            this.Init();
        }

        #endregion

        #region methods

        protected override void Init() {
            // A nested proxy is built only when the source member is non-null; otherwise the
            // matching property stays null.
            if (!(item.Certificate is null)) this.Certificate = new X509Certificate2Proxy(item.Certificate);
            // Copied as is, with no null check, so a null mesh password stays null.
            this.MeshPassword = item.MeshPassword;
            if (!(item.MessageSenderAuthentication is null)) this.MessageSenderAuthentication = new X509PeerCertificateAuthenticationProxy(item.MessageSenderAuthentication);
            if (!(item.PeerAuthentication is null)) this.PeerAuthentication = new X509PeerCertificateAuthenticationProxy(item.PeerAuthentication);
        }

        #endregion

        #region public properties

        [Description("Gets or sets an X509 certificate for the peer.")]
        public X509Certificate2Proxy Certificate {
            get { return this._pcCert; }
            set { this._pcCert = value; }
        }

        [Description("Gets or sets the password used by the peer to authenticate with the peer mesh.")]
        public String MeshPassword {
            get { return this._meshPass; }
            set { this._meshPass = value; }
        }

        [Description("Gets or sets the message sender authentication validator.")]
        public X509PeerCertificateAuthenticationProxy MessageSenderAuthentication {
            get { return this._msgAuth; }
            set { this._msgAuth = value; }
        }

        [Description("Gets or sets the peer authentication object.")]
        public X509PeerCertificateAuthenticationProxy PeerAuthentication {
            get { return this._peerAuth; }
            set { this._peerAuth = value; }
        }

        #endregion

    }
}
