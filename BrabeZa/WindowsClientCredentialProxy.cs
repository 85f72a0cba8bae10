/*
 * Serializable snapshot of a WCF WindowsClientCredential. Its Init override reads the base's item,
 * copies the allowed impersonation level, and wraps the nested network credential in a
 * NetworkCredentialProxy.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.ServiceModel.Security;

namespace BrabeZa
{
    [Serializable]
    public sealed class WindowsClientCredentialProxy : DataProxy<WindowsClientCredential>
    {
        [Description("Gets or sets the allowed impersonation level.")]
        public TokenImpersonationLevel AllowedImpersonationLevel { get; set; }

        [Description("Gets or sets the Windows client credential.")]
        public NetworkCredentialProxy ClientCredential { get; set; }

        public WindowsClientCredentialProxy()
        {
        }

        public WindowsClientCredentialProxy(WindowsClientCredential item)
            : base(item)
        {
        }

        protected override void Init()
        {
            AllowedImpersonationLevel = item.AllowedImpersonationLevel;
            // The nested credential is turned into its own proxy rather than kept as the live
            // NetworkCredential.
            ClientCredential = new NetworkCredentialProxy(item.ClientCredential);
        }
    }
}
