/*
 * Keeps the client credential type and protection level of TCP transport security. Here the values
 * are copied in the constructor body, after the base constructor has run, and Init is left empty.
 */
using System;
using System.ServiceModel;
using System.Net.Security;

namespace BrabeZa
{
    [Serializable]
    public sealed class TcpTransportSecurityProxy : DataProxy<TcpTransportSecurity>
    {
        private TcpClientCredentialType _clientCredentialType;

        private ProtectionLevel _protectionLevel;

        /// <summary>
        /// The parameterless constructor copies nothing, so both enums stay at their default
        /// values.
        /// </summary>
        public TcpTransportSecurityProxy()
            : base()
        {

        }

        public TcpTransportSecurityProxy(TcpTransportSecurity item)
            : base(item)
        {
            this.ClientCredentialType = item.ClientCredentialType;
            this.ProtectionLevel = item.ProtectionLevel;
        }

        protected override void Init()
        {
        }

        public TcpClientCredentialType ClientCredentialType
        {
            get { return _clientCredentialType; }
            set { _clientCredentialType = value; }
        }

        public ProtectionLevel ProtectionLevel
        {
            get { return _protectionLevel; }
            set { _protectionLevel = value; }
        }
    }
}
