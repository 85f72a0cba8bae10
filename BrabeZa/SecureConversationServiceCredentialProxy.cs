/*
 * Records a SecureConversationServiceCredential as type names: the security state encoder's class
 * and each known claim type.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel.Security;

namespace BrabeZa
{
    [Serializable]
    public sealed class SecureConversationServiceCredentialProxy : DataProxy<SecureConversationServiceCredential>
    {
        public SecureConversationServiceCredentialProxy()
        {
        }

        public SecureConversationServiceCredentialProxy(SecureConversationServiceCredential item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // With no encoder set, SecurityStateEncoder stays null. Otherwise only the encoder's
            // class name is kept, not its settings.
            if (item.SecurityStateEncoder != null)
                this.SecurityStateEncoder = item.SecurityStateEncoder.GetType().Name;
            this.SecurityContextClaimTypes = new Collection<string>();
            // The claim types are Type objects, so each is reduced to its Name; typeof(Foo), for
            // example, becomes "Foo" and no Type reference is stored.
            foreach (Type claimType in item.SecurityContextClaimTypes)
                this.SecurityContextClaimTypes.Add(claimType.Name);
        }

        [Description("Gets or sets the encoder of the security state.")]
        public string SecurityStateEncoder { get; set; }

        [Description("Gets the known claim types of the security context.")]
        public Collection<string> SecurityContextClaimTypes { get; set; }
    }
}
