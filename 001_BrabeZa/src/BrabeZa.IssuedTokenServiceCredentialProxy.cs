namespace BrabeZa
{
    #region Using Directives
    using System;
    using System.IdentityModel.Selectors;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.ComponentModel;
    #endregion

    /// <summary>
    /// Implements a data proxy for the <see cref="IssuedTokenServiceCredential"/> class.
    /// </summary>
    [Serializable]
    public sealed class IssuedTokenServiceCredentialProxy : DataProxy<IssuedTokenServiceCredential>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IssuedTokenServiceCredentialProxy"/> class.
        /// </summary>
        public IssuedTokenServiceCredentialProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IssuedTokenServiceCredentialProxy"/> class.
        /// </summary>
        /// <param name="item">The credential to represent.</param>
        public IssuedTokenServiceCredentialProxy(IssuedTokenServiceCredential item)
            : base(item)
        {
        }

        /// <summary>
        /// Copies the issued-token settings of the wrapped service credential into plain properties
        /// that can be serialized. It reads from the item field, so it needs the credential passed
        /// to the constructor and is not meaningful for an instance built with the parameterless
        /// constructor.
        /// </summary>
        protected override void Init()
        {
            // Copies the audience URIs one by one into a new collection, so the snapshot keeps no
            // reference to the credential's live list. An empty source list gives an empty
            // collection, not null.
            this.AllowedAudienceUris = new Collection<string>();
            foreach (var uri in this.item.AllowedAudienceUris)
                this.AllowedAudienceUris.Add(uri);
            // The enum and Boolean values below are copied by value, so later changes to the
            // credential do not show up here.
            this.AllowUntrustedRsaIssuers = this.item.AllowUntrustedRsaIssuers;
            this.AudienceUriMode = this.item.AudienceUriMode;
            this.CertificateValidationMode = this.item.CertificateValidationMode;
            this.RevocationMode = this.item.RevocationMode;
            // Only the serializer's type name is kept, because the serializer object itself is not
            // part of the snapshot. When no custom serializer is set, this property stays null.
            if (this.item.SamlSerializer != null)
                this.SamlSerializer = this.item.SamlSerializer.GetType().Name;
            this.TrustedStoreLocation = this.item.TrustedStoreLocation;
            // Each known certificate is wrapped in an X509Certificate2Proxy, so the collection
            // holds proxies rather than certificates. An empty source gives an empty collection.
            this.KnownCertificates = new Collection<X509Certificate2Proxy>();
            foreach (var cert in this.item.KnownCertificates)
                this.KnownCertificates.Add(new X509Certificate2Proxy(cert));
        }
        #region Serializable Data Properties
        /// <summary>
        /// Gets or sets a <see cref="Collection{String}"/> that
        /// represents the URI of the service that uses the security token.
        /// </summary>
        /// <value>A <see cref="Collection{String}"/> that
        /// represents the URI of the service that uses the security token.
        /// </value>
        public Collection<string> AllowedAudienceUris { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to allow untrusted RSA token issuers.
        /// </summary>
        /// <value>true to allow untrusted RSA token issuers; otherwise, false.
        /// </value>
        [Description("Gets or sets a value indicating whether to allow untrusted RSA token issuers.")]
        public bool AllowUntrustedRsaIssuers { get; set; }
        
        /// <summary>
        /// Gets or sets a <see cref="AudienceUriMode"/> for allowed 
        /// URIs of the service that uses the security token.
        /// </summary>
        /// <value>A <see cref="AudienceUriMode"/> value.</value>
        public AudienceUriMode AudienceUriMode { get; set; }
        
        /// <summary>
        /// Gets or sets the certificate validation mode.
        /// </summary>
        /// <value>An <see cref="X509CertificateValidationMode"/> value.
        /// </value>
        [Description("Gets or sets the certificate validation mode.")]
        public X509CertificateValidationMode CertificateValidationMode { get; set; }

        /// <summary>
        /// Gets a list of known certificates.
        /// </summary>
        [Description("Gets a list of known certificates.")]
        public Collection<X509Certificate2Proxy> KnownCertificates { get; set; }
        
        /// <summary>
        /// Gets or sets the revocation mode.
        /// </summary>
        /// <value>An <see cref="X509RevocationMode"/> value that specifies  the revocation mode.</value>
        [Description("Gets or sets the revocation mode.")]
        public X509RevocationMode RevocationMode { get; set; }
        
        /// <summary>
        /// Gets or sets the custom System.IdentityModel.Tokens.SamlSerializer for issued service credentials.
        /// </summary>
        /// <value>An <see cref="System.IdentityModel.Tokens.SamlSerializer"/> for issued service credentials.</value>
        [Description("Gets or sets the custom System.IdentityModel.Tokens.SamlSerializer for issued service credentials.")]
        public string SamlSerializer { get; set; }
        
        /// <summary>
        /// Gets or sets the trusted store location.
        /// </summary>
        /// <value>A <see cref="StoreLocation"/> value.</value>
        [Description("Gets or sets the trusted store location.")]
        public StoreLocation TrustedStoreLocation { get; set; }
       
        #endregion
    }
}
