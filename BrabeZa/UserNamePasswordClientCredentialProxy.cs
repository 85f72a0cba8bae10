/*
 * Copies the user name and password of a WCF UserNamePasswordClientCredential into a serializable
 * object with plain string properties.
 */
using System;
using System.ServiceModel.Security;
using System.ComponentModel;


namespace BrabeZa
{
    [Serializable]
    public sealed class UserNamePasswordClientCredentialProxy : DataProxy<UserNamePasswordClientCredential>
    {
        string m_password;
        string m_userName;

        /// <summary>
        /// The parameterless constructor leaves both properties null until they are set.
        /// </summary>
        public UserNamePasswordClientCredentialProxy()
        { }
        public UserNamePasswordClientCredentialProxy(UserNamePasswordClientCredential item)
            : base(item)
        {
        }

        /// <summary>
        /// Both values are copied once from item, so later edits to this proxy do not reach the
        /// credential, and edits to the credential do not reach the proxy.
        /// </summary>
        protected override void Init()
        {
            this.Password = this.item.Password;
            this.UserName = this.item.UserName;
        }

        [Description("Gets or sets the password.")]
        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }
        [Description("Gets or sets the user name.")]
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }
    }
}
