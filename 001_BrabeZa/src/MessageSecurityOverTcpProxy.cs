/*
 * Builds a serializable snapshot of a MessageSecurityOverTcp. The base DataProxy calls Init only
 * for a non-null item, and Init then copies the client credential type and wraps the algorithm
 * suite in its own proxy. The Description attributes supply the help text shown for each property.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessageSecurityOverTcpProxy : DataProxy<System.ServiceModel.MessageSecurityOverTcp>
    {
        /// <summary>
        /// The parameterless constructor sets no data, so both properties keep their defaults until
        /// they are assigned.
        /// </summary>
        public MessageSecurityOverTcpProxy()
        {
        }
        public MessageSecurityOverTcpProxy(System.ServiceModel.MessageSecurityOverTcp item)
            : base(item)
        {
        }

        protected override void Init()
        {
            ClientCredentialType = item.ClientCredentialType;
            // A null suite leaves AlgorithmSuite null instead of a proxy whose IsNull is set.
            if (item.AlgorithmSuite != null)
                AlgorithmSuite = new SecurityAlgorithmSuiteProxy(item.AlgorithmSuite);

        }

        SecurityAlgorithmSuiteProxy _alsuite;
        [Description("Specifies the algorithm suite to be used for securing messages at the SOAP level.")]
        public SecurityAlgorithmSuiteProxy AlgorithmSuite
        {
            get => _alsuite; set => _alsuite = value;
        }

        System.ServiceModel.MessageCredentialType _cct;
        [Description("Specifies the type of client credential the client uses to authenticate itself to the service at the SOAP level.")]
        public System.ServiceModel.MessageCredentialType ClientCredentialType
        {
            get => _cct; set => _cct = value;
        }
    }

}
