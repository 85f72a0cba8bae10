using System;
using System.Web.Security;

namespace BrabeZa
{
    /// <summary>
    /// Proxy class for membership provider information.
    /// </summary>
    [Serializable]
    public sealed class MembershipProviderProxy : DataProxy<System.Web.Security.MembershipProvider>
    {
        /// <summary>
        /// member variable for the 'app name'
        /// </summary>
        string appName;

        /// <summary>
        /// member variable for the 'password reset'
        /// </summary>
        bool passwordReset;

        /// <summary>
        /// member variable for the 'password retrieval'
        /// </summary>
        bool passwordRetrieval;

        /// <summary>
        /// member variable for the 'maximum Invalid Password Attempts'
        /// </summary>
        Int32 maximumInvalidPasswordAttempts;

        /// <summary>
        /// member variable for the 'minimum Required Non alphanumeric Characters'
        /// </summary>
        Int32 minimumRequiredNonAlphanumericCharacters;

        /// <summary>
        /// member variable for the 'minimum Required Password Length'
        /// </summary>
        Int32 minimumRequiredPasswordLength;

        /// <summary>
        /// member variable for the 'password attempt window'
        /// </summary>
        Int32 passwordAttemptWindow;

        /// <summary>
        /// member variable for the 'password format'
        /// </summary>
        MembershipPasswordFormat passwordFormat;

        /// <summary>
        /// member variable for the 'password strength regex'
        /// </summary>
        string passwordStrengthRegex;

        /// <summary>
        /// member variable for the 'requires question answer'
        /// </summary>
        bool requiresQuestionAnswer;

        /// <summary>
        /// member variable for the 'requires unique email'
        /// </summary>
        bool requiresUniqueEmail;

        public MembershipProviderProxy()
        {

        }

        /// <summary>
        /// constructor for the Membership Provider
        /// </summary>
        /// <param name="sc">the MembershipProvider obj</param>
        public MembershipProviderProxy(System.Web.Security.MembershipProvider sc)
            : base(sc)
        {

        }

        /// <summary>
        /// Copies only the provider's configuration settings; no user data is read. Each value is
        /// read once, so later changes to the provider do not reach the snapshot.
        /// </summary>
        protected override void Init()
        {
            ApplicationName = item.ApplicationName;
            EnablePasswordReset = item.EnablePasswordReset;
            EnablePasswordRetrieval = item.EnablePasswordRetrieval;
            // MaxInvalidPasswordAttempts and PasswordAttemptWindow work together. With 5 and 10,
            // five failed attempts within ten minutes lock the user out.
            MaxInvalidPasswordAttempts = item.MaxInvalidPasswordAttempts;
            MinRequiredNonAlphanumericCharacters = item.MinRequiredNonAlphanumericCharacters;
            MinRequiredPasswordLength = item.MinRequiredPasswordLength;
            PasswordAttemptWindow = item.PasswordAttemptWindow;
            // PasswordFormat records how passwords are stored. It is an enum copied as it is, and
            // no password is read.
            PasswordFormat = item.PasswordFormat;
            // Whatever string the provider returns, including null or empty, is copied unchanged.
            PasswordStrengthRegularExpression = item.PasswordStrengthRegularExpression;
            // RequiresQuestionAndAnswer applies to both reset and retrieval, so read it together
            // with the two Enable flags above.
            RequiresQuestionAndAnswer = item.RequiresQuestionAndAnswer;
            RequiresUniqueEmail = item.RequiresUniqueEmail;
        }

        #region property accessors
        /// <summary>
        /// Gets the ASP.NET application name.
        /// </summary>
        public String ApplicationName
        {
            get { return appName; }
            set { appName = value; }
        }

        /// <summary>
        /// Gets a value indicating whether users can reset their passwords.
        /// </summary>
        public Boolean EnablePasswordReset
        {
            get { return passwordReset; }
            set { passwordReset = value; }
        }

        /// <summary>
        /// Gets a value indicating whether users can retrieve their passwords from the data source.
        /// </summary>
        public Boolean EnablePasswordRetrieval
        {
            get { return passwordRetrieval; }
            set { passwordRetrieval = value; }
        }

        /// <summary>
        /// Gets the number of invalid password or password-answer attempts allowed before the membership user is locked out.
        /// </summary>
        public Int32 MaxInvalidPasswordAttempts
        {
            get { return maximumInvalidPasswordAttempts; }
            set { maximumInvalidPasswordAttempts = value; }
        }

        /// <summary>
        /// Gets the minimum number of special characters that must be present in a valid password.
        /// </summary>
        public int MinRequiredNonAlphanumericCharacters
        {
            get { return minimumRequiredNonAlphanumericCharacters; }
            set { minimumRequiredNonAlphanumericCharacters = value; }
        }

        /// <summary>
        /// Gets the minimum length required for a password.
        /// </summary>
        public int MinRequiredPasswordLength
        {
            get { return minimumRequiredPasswordLength; }
            set { minimumRequiredPasswordLength = value; }
        }

        /// <summary>
        /// Gets the number of minutes in which a maximum number of invalid password or password-answer attempts are allowed before the membership user is locked out.
        /// </summary>
        public Int32 PasswordAttemptWindow
        {
            get { return passwordAttemptWindow; }
            set { passwordAttemptWindow = value; }
        }

        /// <summary>
        /// Gets a value indicating the format for storing passwords in the membership data store.
        /// </summary>
        public MembershipPasswordFormat PasswordFormat
        {
            get { return passwordFormat; }
            set { passwordFormat = value; }
        }

        /// <summary>
        /// Gets the regular expression used to evaluate a password.
        /// </summary>
        public string PasswordStrengthRegularExpression
        {
            get { return passwordStrengthRegex; }
            set { passwordStrengthRegex = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the membership provider is configured to require the user to answer a password question for password reset and retrieval.
        /// </summary>
        public Boolean RequiresQuestionAndAnswer
        {
            get { return requiresQuestionAnswer; }
            set { requiresQuestionAnswer = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the membership provider is configured to require a unique e-mail address for each user name.
        /// </summary>
        public Boolean RequiresUniqueEmail
        {
            // The backing field keeps its own spelling. Renaming it changes the member name that
            // serialization of this [Serializable] type writes.
            get { return requiresUniqueEmail; }
            set { requiresUniqueEmail = value; }
        }

        #endregion
    }
}
