/*
 * Holds a serializable copy of the settings of an X509ClientCertificateAuthentication. Init reads
 * five values from the wrapped item into plain fields. Each property is a simple get/set over one
 * of those fields, so once copied the values no longer depend on the live object.
 */
using System;
using System.ComponentModel;
using System.IdentityModel.Selectors;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;

namespace BrabeZa
{
    /// <summary>
    /// Every field is an enum or bool, so the whole instance serializes without further proxies; a
    /// field of a non-serializable type would make serialization fail.
    /// </summary>
    [Serializable]
    public sealed class X509ClientCertificateAuthenticationProxy
        : DataProxy<X509ClientCertificateAuthentication>
    {
        private System.ServiceModel.Security.X509CertificateValidationMode certificateValidationMode;
        private bool includeWindowsGroups;
        private bool mapClientCertificateToWindowsAccount;
        private System.Security.Cryptography.X509Certificates.X509RevocationMode revocationMode;
        private System.Security.Cryptography.X509Certificates.StoreLocation trustedStoreLocation;

        #region Constructors

        /// <summary>
        /// Sets nothing, so all settings keep defaults: false for the booleans and the zero value
        /// for each enum.
        /// </summary>
        public X509ClientCertificateAuthenticationProxy()
        {}

        /// <summary>
        /// Hands the live object to the DataProxy base; Init reads it through the inherited item
        /// field.
        /// </summary>
        public X509ClientCertificateAuthenticationProxy(X509ClientCertificateAuthentication x509)
            : base(x509)
        { }

        #endregion

        #region DataProxy<X509ClientCertificateAuthentication> Overrides

        /// <summary>
        /// Copies each value through the property setters; item is dereferenced without a null
        /// check, so it must be set before this runs.
        /// </summary>
        protected override void Init()
        {
            this.CertificateValidationMode = item.CertificateValidationMode;
            this.IncludeWindowsGroups = item.IncludeWindowsGroups;
            this.MapClientCertificateToWindowsAccount = item.MapClientCertificateToWindowsAccount;
            this.RevocationMode = item.RevocationMode;
            this.TrustedStoreLocation = item.TrustedStoreLocation;

        }

        #endregion

        #region Properties

        /// <summary>
        /// Init assigns through this setter; the Description text is what a property grid shows for
        /// the property.
        /// </summary>
        [Description("Gets the certificate validation mode.")]
        public System.ServiceModel.Security.X509CertificateValidationMode CertificateValidationMode
        {
            get
            {
                return certificateValidationMode;
            }
            set
            {
                certificateValidationMode = value;
            }
        }

        [Description("Gets or sets a value that indicates whether Windows groups are included in the authorization context.")]
        public bool IncludeWindowsGroups
        {
            get
            {
                return includeWindowsGroups;
            }
            set
            {
                includeWindowsGroups = value;
            }
        }

        [Description("Gets or sets a value that indicates whether the certificate is mapped to Windows accounts.")]
        public bool MapClientCertificateToWindowsAccount
        {
            get
            {
                return mapClientCertificateToWindowsAccount;
            }
            set
            {
                mapClientCertificateToWindowsAccount = value;
            }
        }

        /// <summary>
        /// The value is copied as-is; this proxy performs no revocation check of its own.
        /// </summary>
        [Description("Gets or sets the certificate revocation mode for ChainTrust and PeerOrChainTrust X.509 certificate validation.")]
        public System.Security.Cryptography.X509Certificates.X509RevocationMode RevocationMode
        {
            get
            {
                return revocationMode;
            }
            set
            {
                revocationMode = value;
            }
        }

        [Description("Gets or sets the trusted store location under which context the client certificate chain is validated.")]
        public System.Security.Cryptography.X509Certificates.StoreLocation TrustedStoreLocation
        {
            get
            {
                return trustedStoreLocation;
            }
            set
            {
                trustedStoreLocation = value;
            }
        }

        #endregion
    }
}
