namespace BrabeZa
{
    #region Using Directives
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    using System.ComponentModel;
    #endregion

    /// <summary>
    /// Implements a data proxy for the <see cref="IssuedTokenClientCredential"/> class.
    /// </summary>
    [Serializable]
    public sealed class IssuedTokenClientCredentialProxy : DataProxy<IssuedTokenClientCredential>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IssuedTokenClientCredentialProxy"/> class.
        /// </summary>
        public IssuedTokenClientCredentialProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IssuedTokenClientCredentialProxy"/> class.
        /// </summary>
        /// <param name="item">The credential to represent.</param>
        public IssuedTokenClientCredentialProxy(IssuedTokenClientCredential item)
            : base(item)
        {
        }

        /// <summary>
        /// Copies the issued-token client settings of the wrapped credential into serializable
        /// properties. It reads from the item field, so it needs the credential passed to the
        /// constructor.
        /// </summary>
        protected override void Init()
        {
            // Value-type settings are copied directly, so the snapshot does not change if the
            // credential is edited later.
            this.CacheIssuedTokens = this.item.CacheIssuedTokens;
            this.DefaultKeyEntropyMode = this.item.DefaultKeyEntropyMode;
            // This is a percentage of the issued token's lifetime. For example, 60 with a ten-hour
            // token means renewal is due after six hours.
            this.IssuedTokenRenewalThresholdPercentage = this.item.IssuedTokenRenewalThresholdPercentage;
            // The endpoint address is wrapped in an EndpointAddressProxy rather than stored
            // directly, so the snapshot holds a serializable form. A proxy is built even when the
            // credential has no local issuer address.
            this.LocalIssuerAddress = new EndpointAddressProxy(this.item.LocalIssuerAddress);
            // The binding is also wrapped in a proxy object, so the snapshot holds a serializable
            // form of the local issuer binding.
            this.LocalIssuerBinding = new BindingProxy(this.item.LocalIssuerBinding);
            // TimeSpan is a value type, so this copy is independent of the credential.
            this.MaxIssuedTokenCachingTime = this.item.MaxIssuedTokenCachingTime;
        }

        #region Serializable Data Properties
        /// <summary>
        ///  Gets or sets a Boolean that specifies whether issued tokens are to be cached by the channel.
        /// </summary>
        /// <value>true to cache issued tokens; otherwise, false.</value>
        [Description(" Gets or sets a Boolean that specifies whether issued tokens are to be cached by the channel.")]
        public bool CacheIssuedTokens { get; set; }

        /// <summary>
        /// Gets or sets the default value of System.ServiceModel.Security.SecurityKeyEntropyMode.
        /// </summary>
        /// <value>The default value of <see cref="System.ServiceModel.Security.SecurityKeyEntropyMode"/>.</value>
        [Description("Gets or sets the default value of System.ServiceModel.Security.SecurityKeyEntropyMode.")]
        public SecurityKeyEntropyMode DefaultKeyEntropyMode { get; set; }
        
        /// <summary>
        /// Gets or sets the renewal threshold percentage for issued tokens.
        /// </summary>
        /// <value>An integer that specifies  the renewal threshold percentage for issued tokens.</value>
        [Description("Gets or sets the renewal threshold percentage for issued tokens.")]
        public int IssuedTokenRenewalThresholdPercentage { get; set; }
        
        /// <summary>
        /// Gets or sets the address of the local issuer.
        /// </summary>
        /// <value>The  <see cref="EndpointAddressProxy"/>  that represents the address of the local issuer.</value>
        [Description("Gets or sets the address of the local issuer.")]
        public EndpointAddressProxy LocalIssuerAddress { get; set; }
        
        /// <summary>
        /// Gets or sets the binding of the local issuer.
        /// </summary>
        /// <value>The <see cref="BindingProxy"/>  that represents the binding of the local issuer.</value>
        [Description("Gets or sets the binding of the local issuer.")]
        public BindingProxy LocalIssuerBinding { get; set; }
        
        /// <summary>
        /// Gets or sets the maximum caching time for an issued token.
        /// </summary>
        /// <value>A <see cref="TimeSpan"/> that represents the maximum caching time  for an issued token.</value>
        [Description("Gets or sets the maximum caching time for an issued token.")]
        public TimeSpan MaxIssuedTokenCachingTime { get; set; }
        #endregion
    }
}
