using System;
using System.Web.Security;

namespace BrabeZa
{
    /// <summary>
    /// A snapshot of the provider's password and account policy, copied once so the debugger side
    /// can show it without the live provider. These properties have XML summaries but no
    /// Description attributes, so the grid shows no help text for them.
    /// </summary>
    [Serializable]
    public sealed class MembershipProviderProxy : DataProxy<MembershipProvider>
    {
        /// <summary>
        /// Gets or sets the application name.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets or sets whether a password can be reset or not.
        /// </summary>
        public bool EnablePasswordReset { get; set; }

        /// <summary>
        /// Gets or sets whether a password can be retrieved or not.
        /// </summary>
        public bool EnablePasswordRetrieval { get; set; }

        /// <summary>
        ///Gets or sets the allowed attempts for a password or a secret question answer.
        /// </summary>
        public int MaxInvalidPasswordAttempts { get; set; }

        /// <summary>
        /// Gets or sets the minimum number of special non-alphanumeric characters required in a password.
        /// </summary>
        public int MinRequiredNonAlphanumericCharacters { get; set; }

        /// <summary>
        /// Gets or sets the minimum number of characters required in a password.
        /// </summary>
        public int MinRequiredPasswordLength { get; set; }

        /// <summary>
        /// Gets or sets time (in minutes) in which a specific number of password or password answer attempts are allowed.
        /// </summary>
        public int PasswordAttemptWindow { get; set; }

        /// <summary>
        /// Gets or sets encryption method used to store passwords.
        /// </summary>
        public MembershipPasswordFormat PasswordFormat { get; set; }

        /// <summary>
        /// Gets or sets a regular expression to be applied against a password.
        /// </summary>
        public string PasswordStrengthRegularExpression { get; set; }

        /// <summary>
        /// Gets or sets if user must supply a valid password answer in order to change password or not.
        /// </summary>
        public bool RequiresQuestionAndAnswer { get; set; }

        /// <summary>
        /// Gets or sets whether each e-mail address is required to be unique or not.
        /// </summary>
        public bool RequiresUniqueEmail { get; set; }

        public MembershipProviderProxy()
        {
        }

        public MembershipProviderProxy(MembershipProvider sc)
            : base(sc)
        {
        }

        /// <summary>
        /// item must be set. Every value is read straight from it with no null checks or
        /// conversion.
        /// </summary>
        protected override void Init()
        {
            ApplicationName = item.ApplicationName;
            EnablePasswordReset = item.EnablePasswordReset;
            EnablePasswordRetrieval = item.EnablePasswordRetrieval;
            MaxInvalidPasswordAttempts = item.MaxInvalidPasswordAttempts;
            MinRequiredNonAlphanumericCharacters = item.MinRequiredNonAlphanumericCharacters;
            MinRequiredPasswordLength = item.MinRequiredPasswordLength;
            // Read together with MaxInvalidPasswordAttempts: values of 5 and 10 mean five failed
            // attempts are allowed within a 10-minute window.
            PasswordAttemptWindow = item.PasswordAttemptWindow;
            PasswordFormat = item.PasswordFormat;
            // Copied as-is and may be null or empty.
            PasswordStrengthRegularExpression = item.PasswordStrengthRegularExpression;
            RequiresQuestionAndAnswer = item.RequiresQuestionAndAnswer;
            RequiresUniqueEmail = item.RequiresUniqueEmail;
       }
    }
}
