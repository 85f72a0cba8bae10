/*
 * Snapshots WCF's issued-token client settings. Init copies the caching flag, entropy mode,
 * renewal percentage and maximum caching time as plain values. It wraps the local issuer's
 * endpoint address and binding in their own proxies, so that the whole object can be serialized
 * without the live WCF types.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Security;
using System.ComponentModel.Design;


namespace BrabeZa
{
	[Serializable]
	public sealed class IssuedTokenClientCredentialProxy : DataProxy<IssuedTokenClientCredential>
	{
		public IssuedTokenClientCredentialProxy()
		{
		}

		public IssuedTokenClientCredentialProxy(IssuedTokenClientCredential item)
			: base(item)
		{
		}

		/// <summary>
		/// Runs against item, the credential kept by the base.
		/// </summary>
		protected override void Init()
		{
			CacheIssuedTokens = item.CacheIssuedTokens;
			DefaultKeyEntropyMode = item.DefaultKeyEntropyMode;
			// Kept as the integer percentage of token lifetime that WCF uses to decide when to
			// renew. For example, a value of 60 means renewal starts once 60 percent of the
			// token's lifetime has passed.
			IssuedTokenRenewalThresholdPercentage = item.IssuedTokenRenewalThresholdPercentage;
			// Wrapped unconditionally, even though the local issuer address may be unset; how a
			// null address is handled is left to EndpointAddressProxy.
			LocalIssuerAddress = new EndpointAddressProxy(item.LocalIssuerAddress);
			// Also wrapped unconditionally, so BindingProxy receives whatever binding is
			// configured, including none.
			LocalIssuerBinding = new BindingProxy(item.LocalIssuerBinding);
			MaxIssuedTokenCachingTime = item.MaxIssuedTokenCachingTime;
		}

		#region Properties...
		bool cacheIssuedTokens;
		[Description(" Gets or sets a Boolean that specifies whether issued tokens are to be cached by the channel.")]
		public bool CacheIssuedTokens
		{
			get { return cacheIssuedTokens; }
			set { cacheIssuedTokens = value; }
		}

		SecurityKeyEntropyMode defaultKeyEntropyMode;
		[Description("Gets or sets the default value of System.ServiceModel.Security.SecurityKeyEntropyMode.")]
		public SecurityKeyEntropyMode DefaultKeyEntropyMode
		{
			get { return defaultKeyEntropyMode; }
			set { defaultKeyEntropyMode = value; }
		}

		int issuedTokenRenewalThresholdPercentage;
		[Description("Gets or sets the renewal threshold percentage for issued tokens.")]
		public int IssuedTokenRenewalThresholdPercentage
		{
			get { return issuedTokenRenewalThresholdPercentage; }
			set { issuedTokenRenewalThresholdPercentage = value; }
		}

		EndpointAddressProxy localIssuerAddress;
		[Description("Gets or sets the address of the local issuer.")]
		public EndpointAddressProxy LocalIssuerAddress
		{
			get { return localIssuerAddress; }
			set { localIssuerAddress = value; }
		}

		BindingProxy localIssuerBinding;
		[Description("Gets or sets the binding of the local issuer.")]
		public BindingProxy LocalIssuerBinding
		{
			get { return localIssuerBinding; }
			set { localIssuerBinding = value; }
		}

		TimeSpan maxIssuedTokenCachingTime;
		[Description("Gets or sets the maximum caching time for an issued token.")]
		public TimeSpan MaxIssuedTokenCachingTime
		{
			get { return maxIssuedTokenCachingTime; }
			set { maxIssuedTokenCachingTime = value; }
		}
		#endregion
	}
}
