using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IdentityModel.Claims;
using System.IdentityModel.Policy;
namespace BrabeZa
{
    // This object will be serialized and sent to the debugee, so you can do anything you want with it as long as its marked as a SerializableAttribute
    [Serializable]
    public sealed class AuthorizationContextProxy : DataProxy<AuthorizationContext>
    {
        // Summary:
        //     Gets the date and time at which the authorization policy expires.
        //
        // Returns:
        //     A System.DateTime object identifying the expiration of the authorization
        //     policy represented by this System.IdentityModel.Policy.AuthorizationContext
        //     object.
        private DateTime expirationTime;

        //
        // Summary:
        //     Gets a unique identifier for this System.IdentityModel.Policy.AuthorizationContext
        //     object.
        //
        // Returns:
        //     A System.String identifying the authorization policy represented by this
        //     System.IdentityModel.Policy.AuthorizationContext object.
        private string id;

        //
        // Summary:
        //     Gets a collection of non-claim properties associated with this System.IdentityModel.Policy.AuthorizationContext
        //     object.
        //
        // Returns:
        //     An System.Collections.Generic.IDictionary<System.String,System.Object>
        //     of non-claim properties associated with this System.IdentityModel.Policy.AuthorizationContext
        //     object, or null if no such properties exist.
        private Dictionary<string, string> properties;

        //
        // Summary:
        //     Gets the set of claims associated with an authorization policy.
        //
        // Returns:
        //     An System.Collections.Generic.IList<T> of System.IdentityModel.Claims.ClaimSet
        //     objects representing the claims of this System.IdentityModel.Policy.AuthorizationContext
        //     object.
        private Collection<Collection<ClaimProxy>> claimSets;

        /// <summary>
        /// This constructor leaves Properties and ClaimSets null until Init runs.
        /// </summary>
        public AuthorizationContextProxy() { }

        public AuthorizationContextProxy(AuthorizationContext item) : base (item) { }

        protected override void Init()
        {
            this.ExpirationTime = item.ExpirationTime;
            this.Id = item.Id;

            // Properties is always a new dictionary, empty when the context has no properties.
            // Each value is kept only as its ToString text; a DateTime value, for example, becomes
            // its display string.
            this.Properties = new Dictionary<string, string>();
            if (item.Properties != null && item.Properties.Keys != null)
                foreach (string key in item.Properties.Keys)
                    this.Properties.Add(key, item.Properties[key].ToString());

            // ClaimSets stays null, not empty, when the context has no claim sets, so readers of
            // this proxy must check for null.
            if (item.ClaimSets != null && item.ClaimSets.Count > 0)
            {
                this.ClaimSets = new Collection<Collection<ClaimProxy>>();
                // Each ClaimSet becomes one inner collection, in the same order. Only its claims
                // are kept, not the set's issuer.
                foreach (ClaimSet claimSet in item.ClaimSets)
                {
                    Collection<ClaimProxy> claimsCollection = new Collection<ClaimProxy>();
                    // Claims keep their order within the set, each wrapped in a ClaimProxy.
                    foreach (Claim claim in claimSet)
                    {
                        claimsCollection.Add(new ClaimProxy(claim));                                
                    }
                    ClaimSets.Add(claimsCollection);
                }
            }
        }

        [Description("Gets the set of claims associated with an authorization policy.")]
        public DateTime ExpirationTime
        {
            get { return this.expirationTime; }
            set { this.expirationTime = value; }
        }

        [Description("Gets a unique identifier for this System.IdentityModel.Policy.AuthorizationContext object.")]
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [Description("Gets a collection of non-claim properties associated with this System.IdentityModel.Policy.AuthorizationContext object.")]
        public Dictionary<string, string> Properties
        {
            get { return this.properties; }
            set { this.properties = value; }
        }

        [Description("Gets the set of claims associated with an authorization policy.")]
        public Collection<Collection<ClaimProxy>> ClaimSets
        {
            get { return this.claimSets; }
            set { this.claimSets = value; }
        }
    }
}
