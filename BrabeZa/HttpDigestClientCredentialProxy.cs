/*
 * Copies a WCF digest client credential into serializable properties. The network credential is
 * wrapped in a NetworkCredentialProxy so that the copied data holds only proxy types.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.ServiceModel.Security;

namespace BrabeZa
{
    [Serializable]
    public sealed class HttpDigestClientCredentialProxy : DataProxy<HttpDigestClientCredential>
    {
        [Description("Gets or sets the level of impersonation that the client allows with the client credential provided.")]
        public TokenImpersonationLevel AllowedImpersonationLevel { get; set; }

        [Description("Gets or sets the network credential to be used for digest-based authentication.")]
        public NetworkCredentialProxy ClientCredential { get; set; }

        public HttpDigestClientCredentialProxy()
        {
        }

        public HttpDigestClientCredentialProxy(HttpDigestClientCredential item)
            : base(item)
        {
        }

        /// <summary>
        /// Reads item directly, with no null or type check. The impersonation level is an enum, so
        /// it is copied by value.
        /// </summary>
        protected override void Init()
        {
            AllowedImpersonationLevel = item.AllowedImpersonationLevel;
            // Wraps the credential in a new proxy on each call.
            ClientCredential = new NetworkCredentialProxy(item.ClientCredential);
        }
    }
}
