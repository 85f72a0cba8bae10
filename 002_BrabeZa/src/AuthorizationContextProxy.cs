/*
 * Flattens an AuthorizationContext into a serializable snapshot. Init reads the wrapped item held
 * by the DataProxy base and copies its expiration time, identifier and properties into plain
 * fields. Property values become strings through ToString, so the snapshot holds only text and
 * loses the original value types.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ComponentModel;
using System.IdentityModel.Claims;
using System.IdentityModel.Policy;

namespace BrabeZa
{
    /// <summary>
    /// Marked serializable; the fields declared here hold only a date, a string and a
    /// string-to-string dictionary.
    /// </summary>
    [Serializable]
    public sealed class AuthorizationContextProxy: DataProxy<AuthorizationContext>
    {
        private DateTime _expirationTime;
        private string _id;
        private Dictionary<string, string> _properties;

        public AuthorizationContextProxy() : base()
        {
        }

        public AuthorizationContextProxy(AuthorizationContext item) : base(item)
        {
        }

        /// <summary>
        /// Reads this.item from the base class and replaces Properties with a new dictionary on
        /// each call, so entries from an earlier call are dropped.
        /// </summary>
        protected override void Init()
        {
            this.ExpirationTime = this.item.ExpirationTime;
            this.Id = this.item.Id;
            this.Properties = new Dictionary<string, string>();
            // Both the property collection and its key set are checked, so a context without
            // properties still yields an empty dictionary rather than null.
            if ((this.item.Properties != null) &&
                (this.item.Properties.Keys != null))
            {
                foreach (string key in this.item.Properties.Keys)
                {
                    // Each value is stored as its ToString text; an integer 5, for example, is
                    // stored as "5".
                    this.Properties.Add(key, this.item.Properties[key].ToString());
                }
            }
        }

        [System.ComponentModel.Description("Gets the set of claims associated with an authorization policy.")]
        public DateTime ExpirationTime
        {
            get { return this._expirationTime; }
            set { this._expirationTime = value; }
        }

        [System.ComponentModel.Description("Gets a unique identifier for this System.IdentityModel.Policy.AuthorizationContext object.")]
        public string Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [System.ComponentModel.Description("Gets a collection of non-claim properties associated with this System.IdentityModel.Policy.AuthorizationContext object.")]
        public Dictionary<string, string> Properties
        {
            get { return this._properties; }
            set { this._properties = value; }
        }
    }
}
