using System;
using System.ServiceModel.Security;
using System.ComponentModel;

namespace BrabeZa
{
    /// <summary>
    /// Proxy class for UserName Password Client Credential(s)
    /// </summary>
    [Serializable]
    public sealed class UserNamePasswordClientCredentialProxy : DataProxy<System.ServiceModel.Security.UserNamePasswordClientCredential>
    {
        /// <summary>
        /// member variable for the 'password'
        /// </summary>
        string password;

        /// <summary>
        /// member variable for the 'username'
        /// </summary>
        string username;

        public UserNamePasswordClientCredentialProxy()
        {

        }

        /// <summary>
        /// constructor for the User Name Password Client Credential(s)
        /// </summary>
        /// <param name="item">the UserNamePassword Client Credential obj</param>
        public UserNamePasswordClientCredentialProxy(System.ServiceModel.Security.UserNamePasswordClientCredential item)
            : base(item)
        {
            
        }

        /// <summary>
        /// Both strings are copied exactly as the credential returns them, including null.
        /// </summary>
        protected override void Init()
        {
            this.Password = item.Password;
            this.UserName = item.UserName;
        }

        #region property accessors
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        [Description("Gets or sets the password.")]
        public string Password
        {
            // The password is held in this serializable snapshot as the credential holds it.
            // Anything that shows the snapshot shows this string too.
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        [Description("Gets or sets the user name.")]
        public string UserName
        {
            get { return username; }
            set { username = value; }
        }
        #endregion
    }
}
