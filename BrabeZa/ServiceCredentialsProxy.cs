/*
 * Holds a serializable copy of a ServiceCredentials object. Init wraps each credential section of
 * the wrapped item in its own proxy class and stores it in a plain get/set property. Six sections
 * are wrapped unconditionally with whatever the source returns, while the service certificate
 * proxy is created only when a certificate is present. Category attributes group the sections as
 * X509 Certificate, Authentication and Conversation in a property grid, with Peer left ungrouped.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class ServiceCredentialsProxy
        : DataProxy<ServiceCredentials>
    {
        private X509CertificateInitiatorServiceCredentialProxy clientCertificate;
        private PeerCredentialProxy peer;
        private WindowsServiceCredentialProxy windowsAuthentication;
        private SecureConversationServiceCredentialProxy secureConversationAuthentication;
        private X509Certificate2Proxy serviceCertificate;
        private UserNamePasswordServiceCredentialProxy userNameAuthentication;
        /// <summary>
        /// Seven proxy fields, one per credential section copied by Init.
        /// </summary>
        private IssuedTokenServiceCredentialProxy issuedTokenAuthentication;

        #region Constructors

        /// <summary>
        /// Calling base() explicitly behaves the same as omitting it; no section is set, so all
        /// seven stay null.
        /// </summary>
        public ServiceCredentialsProxy() :base()
        { }

        public ServiceCredentialsProxy(ServiceCredentials item)
            : base(item)
        { }

        #endregion

        #region DataProxy<ServiceCredentials> Overrides

        /// <summary>
        /// Reads the inherited item without a null check, so it must be set before this runs.
        /// </summary>
        protected override void Init()
        {
            // Each proxy constructor receives the section straight from the item, null or not;
            // only the service certificate is guarded.
            this.ClientCertificate = new X509CertificateInitiatorServiceCredentialProxy(item.ClientCertificate);
            this.IssuedTokenAuthentication = new IssuedTokenServiceCredentialProxy(item.IssuedTokenAuthentication);

            this.Peer = new PeerCredentialProxy(item.Peer);
            this.SecureConversationAuthentication = new SecureConversationServiceCredentialProxy(item.SecureConversationAuthentication);
            // Both levels are checked: with no certificate configured, Certificate is null, no
            // X509Certificate2Proxy is built and ServiceCertificate stays null. The proxy wraps
            // the X509Certificate2 itself, not the surrounding credential object.
            if (item.ServiceCertificate != null && item.ServiceCertificate.Certificate != null)
                this.ServiceCertificate = new X509Certificate2Proxy(item.ServiceCertificate.Certificate);
            this.UserNameAuthentication = new UserNamePasswordServiceCredentialProxy(item.UserNameAuthentication);
            this.WindowsAuthentication = new WindowsServiceCredentialProxy(item.WindowsAuthentication);

        }

        #endregion

        #region Properties

        /// <summary>
        /// Both certificate properties share the "X509 Certificate" category.
        /// </summary>
        [Description("Gets the current client certificate authentication and provisioning settings for this service.")]
        [Category("X509 Certificate")]
        public X509CertificateInitiatorServiceCredentialProxy ClientCertificate
        {
            get
            {
                return clientCertificate;
            }
            set
            {
                clientCertificate = value;
            }
        }

        /// <summary>
        /// Has no Category attribute, so it falls outside the grouped sections.
        /// </summary>
        [Description("Gets the current credential authentication and provisioning settings to be used by peer transport endpoints configured on the service.")]
        public PeerCredentialProxy Peer
        {
            get
            {
                return peer;
            }
            set
            {
                peer = value;
            }
        }

        [Description("Gets the current Windows authentication settings for this service.")]
        [Category("Authentication")]
        public WindowsServiceCredentialProxy WindowsAuthentication
        {
            get
            {
                return windowsAuthentication;
            }
            set
            {
                windowsAuthentication = value;
            }
        }

        /// <summary>
        /// The only property in the "Conversation" category.
        /// </summary>
        [Description("Gets the current settings to be used by a secure conversation.")]
        [Category("Conversation")]
        public SecureConversationServiceCredentialProxy SecureConversationAuthentication
        {
            get
            {
                return secureConversationAuthentication;
            }
            set
            {
                secureConversationAuthentication = value;
            }
        }

        [Description("Gets the current certificate associated with this service.")]
        [Category("X509 Certificate")]        
        public X509Certificate2Proxy ServiceCertificate
        {
            get
            {
                return serviceCertificate;
            }
            set
            {
                serviceCertificate = value;
            }
        }

        /// <summary>
        /// Joins WindowsAuthentication and IssuedTokenAuthentication under "Authentication".
        /// </summary>
        [Category("Authentication")]
        [Description("Gets the current user name/password authentication settings for this service.")]
        public UserNamePasswordServiceCredentialProxy UserNameAuthentication
        {
            get
            {
                return userNameAuthentication;
            }
            set
            {
                userNameAuthentication = value;
            }
        }

        [Description("Gets the current issued token (for example, SAML) authentication settings for this service.")]
        [Category("Authentication")]        
        public IssuedTokenServiceCredentialProxy IssuedTokenAuthentication
        {
            get
            {
                return issuedTokenAuthentication;
            }
            set
            {
                issuedTokenAuthentication = value;
            }
        }


        #endregion
    }
}
