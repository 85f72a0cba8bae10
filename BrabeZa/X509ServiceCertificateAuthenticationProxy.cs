/*
 * Copies the validation settings of a WCF X509ServiceCertificateAuthentication into serializable
 * properties. The Description attributes provide the help text shown with each value.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace BrabeZa
{
    [Serializable]
    public sealed class X509ServiceCertificateAuthenticationProxy : DataProxy<X509ServiceCertificateAuthentication>
    {
        [Description("Gets the certificate validation mode.")]
        public X509CertificateValidationMode CertificateValidationMode { get; set; }

        [Description("Gets or sets the certificate revocation mode for ChainTrust and PeerOrChainTrust X.509 certificate validation mode.")]
        public X509RevocationMode RevocationMode { get; set; }

        [Description("Gets or sets the trusted store location under which context the client certificate chain is validated.")]
        public StoreLocation TrustedStoreLocation { get; set; }

        public X509ServiceCertificateAuthenticationProxy()
        {
        }

        public X509ServiceCertificateAuthenticationProxy(X509ServiceCertificateAuthentication item)
            : base(item)
        {
        }

        /// <summary>
        /// Reads item with no null check. All three values are enums, so they are copied by value
        /// and later changes to the source do not affect them.
        /// </summary>
        protected override void Init()
        {
            CertificateValidationMode = item.CertificateValidationMode;
            RevocationMode = item.RevocationMode;
            // Records only where trusted certificates are looked up. No certificate store is
            // opened here.
            TrustedStoreLocation = item.TrustedStoreLocation;
        }
    }
}
