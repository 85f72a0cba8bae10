/*
 * Snapshots the settings of a user name/password service credential into serializable fields. Init
 * reads the wrapped item from the DataProxy base and copies the cache lifetime, caching flags,
 * token limit and validation mode by value. It wraps the membership provider in a
 * MembershipProviderProxy when one is set. The properties only read and write those fields, so
 * changes to the proxy do not flow back to the credential.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ComponentModel;


namespace BrabeZa
{
    [Serializable]
    public sealed class UserNamePasswordServiceCredentialProxy : 
        DataProxy<UserNamePasswordServiceCredential>
    {
        TimeSpan cachedLogonTokenLifetime;
        bool cacheLogonTokens;
        bool includeWindowsGroups;
        /// <summary>
        /// Int32 here and int on the property are the same type; neither Init nor the setter checks
        /// the range, so zero or negative numbers pass through unchanged.
        /// </summary>
        Int32 maxCachedLogonTokens;
        MembershipProviderProxy membershipProvider;
        UserNamePasswordValidationMode userNamePasswordValidationMode;


        public UserNamePasswordServiceCredentialProxy()
        {
        }
        public UserNamePasswordServiceCredentialProxy(UserNamePasswordServiceCredential item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // These are value copies, so later changes to the credential are not reflected in the
            // snapshot.
            this.CachedLogonTokenLifetime = item.CachedLogonTokenLifetime;
            this.CacheLogonTokens = item.CacheLogonTokens;
            this.IncludeWindowsGroups = item.IncludeWindowsGroups;
            this.MaxCachedLogonTokens = item.MaxCachedLogonTokens;
            // A missing provider leaves the property null; no empty MembershipProviderProxy is
            // created in its place.
            if (item.MembershipProvider!=null)
            this.MembershipProvider = new MembershipProviderProxy(item.MembershipProvider);
            // Each assignment in Init writes a separate field, so the order of these steps has no
            // effect on the result.
            this.UserNamePasswordValidationMode = item.UserNamePasswordValidationMode;
        }

        [Description("Gets or sets the maximum length of time that a token is cached.")]
        public TimeSpan CachedLogonTokenLifetime
        {
            get
            {
                return cachedLogonTokenLifetime;
            }

            set
            {
                cachedLogonTokenLifetime = value;
            }
        }

        [Description("Gets or sets a value that indicates whether logon tokens are cached.")]
        public bool CacheLogonTokens
        {
            get
            {
                return cacheLogonTokens;
            }

            set
            {
                cacheLogonTokens = value;
            }
        }

        [Description("Gets or sets a value that indicates whether Windows groups are included in the security context.")]
        public bool IncludeWindowsGroups
        {
            get
            {
                return includeWindowsGroups;
            }

            set
            {
                includeWindowsGroups = value;
            }
        }

        [Description("Gets or sets the maximum number of logon tokens to cache.")]
        public int MaxCachedLogonTokens
        {
            get
            {
                return maxCachedLogonTokens;
            }

            set
            {
                maxCachedLogonTokens = value;
            }
        }

        [Description("Gets or sets the membership provider.")]
        public MembershipProviderProxy MembershipProvider
        {
            get
            {
                return membershipProvider;
            }

            set
            {
                membershipProvider = value;
            }
        }

        [Description("Gets or sets the method of validating the user name and password.")]
        public UserNamePasswordValidationMode UserNamePasswordValidationMode
        {
            get
            {
                return userNamePasswordValidationMode;
            }

            set
            {
                userNamePasswordValidationMode = value;
            }
        }
    }
}
