/*
 * Copies a NetworkCredential's user name, domain and password into backing fields of a
 * serializable proxy for display.
 */
using System;
using System.ComponentModel;
using System.Net;

namespace BrabeZa
{
    [Serializable]
    public sealed class NetworkCredentialProxy : DataProxy<NetworkCredential>
    {
        /// <summary>
        /// Backing fields for the three properties below; the setters store values without any
        /// checks.
        /// </summary>
        string m_userName;
        string m_domain;
        string m_password;

        public NetworkCredentialProxy()
        { }
        public NetworkCredentialProxy(NetworkCredential item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // Each value is read from item once, here. The properties then return these stored
            // strings, so later changes to the credential do not appear in the proxy.
            this.UserName = this.item.UserName;
            this.Domain = this.item.Domain;
            this.Password = this.item.Password;
        }

        [Description("Gets or sets the user name.")]
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }
        [Description("Gets or sets the domain or computer name that verifies the credentials.")]
        public string Domain
        {
            get { return m_domain; }
            set { m_domain = value; }
        }
        [Description("Gets or sets the password.")]
        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }
    }
}
