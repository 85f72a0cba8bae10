/*
 * Snapshots the settings of a WCF issued-token service credential into serializable properties.
 * Init reads the inherited item and copies the audience URIs string by string into a new
 * collection. It copies the flag and enum settings by value, reduces the SAML serializer to its
 * runtime type's short name, and wraps each known certificate in an X509Certificate2Proxy. The
 * properties are unchecked get/set pairs over the fields below, so values set later override the
 * snapshot.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace BrabeZa {
    /// <summary>
    /// 包裝 <see cref="System.ServiceModel.Security.IssuedTokenServiceCredential"/> 以方便物件序列化。
    /// </summary>
    [Serializable]
    public sealed class IssuedTokenServiceCredentialProxy : DataProxy<IssuedTokenServiceCredential> {
        /// <summary>
        /// 建構函式。
        /// </summary>
        public IssuedTokenServiceCredentialProxy() {
        }

        /// <summary>
        /// 建構函式。
        /// </summary>
        /// <param name="item">指定一 <see cref="System.ServiceModel.Security.IssuedTokenServiceCredential"/> 物件。</param>
        public IssuedTokenServiceCredentialProxy(IssuedTokenServiceCredential item)
            : base(item) {
        }

        /// <summary>
        /// 初始化物件。
        /// </summary>
        protected override void Init() {
            // Init builds a new collection, so the result holds exactly the source's URIs in
            // source order. It is empty but not null when the source lists none.
            AllowedAudienceUris = new Collection<string>();
            foreach (var it in item.AllowedAudienceUris) AllowedAudienceUris.Add(it);

            AllowUntrustedRsaIssuers = item.AllowUntrustedRsaIssuers;
            // AudienceUriMode, CertificateValidationMode, RevocationMode and TrustedStoreLocation
            // are enum values, so these copies are unaffected by later changes to the source.
            AudienceUriMode = item.AudienceUriMode;
            CertificateValidationMode = item.CertificateValidationMode;
            RevocationMode = item.RevocationMode;
            // Only the short type name of the serializer is kept, not its namespace or the object.
            // With no serializer set, the property is left as it was.
            if (item.SamlSerializer != null) SamlSerializer = item.SamlSerializer.GetType().Name;
            TrustedStoreLocation = item.TrustedStoreLocation;

            KnownCertificates = new Collection<X509Certificate2Proxy>();
            // One X509Certificate2Proxy is created per known certificate, in source order.
            foreach (var it in item.KnownCertificates) KnownCertificates.Add(new X509Certificate2Proxy(it));
        }

        /// <summary>
        /// Backing fields for the properties below; each property reads and writes one of them
        /// directly.
        /// </summary>
        private Collection<string> allowedAudienceUris;
        private bool allowUntrustedRsaIssuers;
        private AudienceUriMode audienceUriMode;
        private X509CertificateValidationMode certificateValidationMode;
        /// <summary>
        /// Holds wrapped certificates rather than X509Certificate2 objects.
        /// </summary>
        private Collection<X509Certificate2Proxy> knownCertificates;
        private X509RevocationMode revocationMode;
        private string samlSerializer;
        private StoreLocation trustedStoreLocation;

        /// <summary>
        /// 取得允許目標服務占有的字串 <see cref="System.Collections.ObjectModel.Collection{string}"/>。
        /// </summary>
        public Collection<string> AllowedAudienceUris { get => allowedAudienceUris; set => allowedAudienceUris = value; }

        /// <summary>
        /// 取得或設定值，該值指示是否允許不可信任的 RSA 簽發者。
        /// </summary>
        [Description("Gets or sets a value indicating whether to allow untrusted RSA token issuers.")]
        public bool AllowUntrustedRsaIssuers { get => allowUntrustedRsaIssuers; set => allowUntrustedRsaIssuers = value; }

        /// <summary>
        /// 取得或設定 <see cref="AudienceUriMode"/>。
        /// </summary>
        public AudienceUriMode AudienceUriMode { get => audienceUriMode; set => audienceUriMode = value; }

        /// <summary>
        /// 取得或設定憑證路由模式。
        /// </summary>
        [Description("Gets or sets the certificate validation mode.")]
        public X509CertificateValidationMode CertificateValidationMode { get => certificateValidationMode; set => certificateValidationMode = value; }

        /// <summary>
        /// 取得憑證集合 <see cref="System.Collections.ObjectModel.Collection{X509Certificate2Proxy}"/>。
        /// </summary>
        [Description("Gets a list of known certificates.")]
        public Collection<X509Certificate2Proxy> KnownCertificates { get => knownCertificates; set => knownCertificates = value; }

        /// <summary>
        /// 取得或設定廢止模式 <see cref="T:RevocationMode"/>。
        /// </summary>
        [Description("Gets or sets the revocation mode.")]
        public X509RevocationMode RevocationMode { get => revocationMode; set => revocationMode = value; }

        /// <summary>
        /// 取得或設定自訂的 <see cref="System.IdentityModel.Tokens.SamlSerializer"/>。
        /// </summary>
        [Description("Gets or sets the custom System.IdentityModel.Tokens.SamlSerializer for issued service credentials.")]
        public string SamlSerializer {
            // Plain pass-through accessors, written with block bodies but behaving like the
            // expression-bodied ones around them.
            get { return samlSerializer; }
            set { samlSerializer = value; }
        }

        /// <summary>
        /// 取得或設定被信任的憑證存放位置 <see cref="System.Security.Cryptography.X509Certificates.StoreLocation"/>。
        /// </summary>
        [Description("Gets or sets the trusted store location.")]
        public StoreLocation TrustedStoreLocation { get => trustedStoreLocation; set => trustedStoreLocation = value; }
    }
}
