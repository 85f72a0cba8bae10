/*
 * Builds a serializable snapshot of an issued-token service credential. Init reads the wrapped
 * item from the DataProxy base and fills every property. It copies the enums and the boolean by
 * value, rebuilds the audience URI list into a fresh collection, wraps each known certificate in
 * an X509Certificate2Proxy, and reduces the SAML serializer to the simple name of its runtime
 * type. The snapshot therefore owns its own collections, and adding to or removing from them does
 * not touch the source credential's lists.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using System.ComponentModel;
using System.ServiceModel;
using System.IdentityModel.Selectors;
using System.Collections.ObjectModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class IssuedTokenServiceCredentialProxy :
    DataProxy<IssuedTokenServiceCredential>
    {
        /// <summary>
        /// Null until Init fills it; the setter replaces the whole collection rather than merging
        /// into it.
        /// </summary>
        Collection<string> allowedAudienceUris;
        bool allowUntrustedRsaIssuers;
        AudienceUriMode audienceUriMode;
        X509CertificateValidationMode certificateValidationMode;
        Collection<X509Certificate2Proxy> knownCertificates;
        X509RevocationMode revocationMode;
        string samlSerializer;
        StoreLocation trustedStoreLocation;


        public IssuedTokenServiceCredentialProxy()
        {
        }
        public IssuedTokenServiceCredentialProxy(IssuedTokenServiceCredential item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // A new collection is created before copying so the proxy never shares the source's
            // list; an empty source list yields an empty collection, not null.
            this.AllowedAudienceUris = new Collection<string>();
            foreach (var s in item.AllowedAudienceUris)
            {
                this.AllowedAudienceUris.Add(s);
            }
            this.AllowUntrustedRsaIssuers = item.AllowUntrustedRsaIssuers;
            this.AudienceUriMode = item.AudienceUriMode;
            this.CertificateValidationMode = item.CertificateValidationMode;
            this.RevocationMode = item.RevocationMode;
            // When the source has no SAML serializer the property stays null instead of holding a
            // type name. Otherwise only the simple type name is kept, so a serializer of a class
            // named CustomSamlSerializer is recorded as "CustomSamlSerializer", without its
            // namespace.
            if (item.SamlSerializer != null)
                this.SamlSerializer = item.SamlSerializer.GetType().Name;
            this.TrustedStoreLocation = item.TrustedStoreLocation;
            this.KnownCertificates = new Collection<X509Certificate2Proxy>();
            // Each certificate is wrapped individually, so the proxies match the source one to one
            // in count and in enumeration order.
            foreach (X509Certificate2 cert in item.KnownCertificates)
            {
                this.KnownCertificates.Add(
                    new X509Certificate2Proxy(cert)
                    );
            }
        }

        public Collection<string> AllowedAudienceUris
        {
            get
            {
                return allowedAudienceUris;
            }

            set
            {
                allowedAudienceUris = value;
            }
        }

        [Description("Gets or sets a value indicating whether to allow untrusted RSA token issuers.")]
        public bool AllowUntrustedRsaIssuers
        {
            get
            {
                return allowUntrustedRsaIssuers;
            }

            set
            {
                allowUntrustedRsaIssuers = value;
            }
        }

        public AudienceUriMode AudienceUriMode
        {
            get
            {
                return audienceUriMode;
            }

            set
            {
                audienceUriMode = value;
            }
        }

        [Description("Gets or sets the certificate validation mode.")]
        public X509CertificateValidationMode CertificateValidationMode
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

        [Description("Gets a list of known certificates.")]
        public Collection<X509Certificate2Proxy> KnownCertificates
        {
            get
            {
                return knownCertificates;
            }

            set
            {
                knownCertificates = value;
            }
        }

        [Description("Gets or sets the revocation mode.")]
        public X509RevocationMode RevocationMode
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

        /// <summary>
        /// Holds the type name recorded by Init, or null when the source had no serializer; setting
        /// it stores text only.
        /// </summary>
        [Description("Gets or sets the custom System.IdentityModel.Tokens.SamlSerializer for issued service credentials.")]
        public string SamlSerializer
        {
            get
            {
                return samlSerializer;
            }

            set
            {
                samlSerializer = value;
            }
        }

        [Description("Gets or sets the trusted store location.")]
        public StoreLocation TrustedStoreLocation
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
    }
}
