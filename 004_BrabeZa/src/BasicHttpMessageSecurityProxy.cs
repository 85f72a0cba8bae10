/*
 * Captures the message-level security settings of a basic HTTP binding as a serializable snapshot.
 * Init reads the wrapped item held by the DataProxy base. It wraps the algorithm suite in its own
 * SecurityAlgorithmSuiteProxy and copies the client credential type, an enum, as a value. Both are
 * exposed as plain get/set properties, so edits change only the snapshot.
 */
using System;

using System.ComponentModel;
using System.ServiceModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class BasicHttpMessageSecurityProxy : DataProxy<BasicHttpMessageSecurity>
    {
        SecurityAlgorithmSuiteProxy algorithmSuite;
        BasicHttpMessageCredentialType clientCredentialType;

        public BasicHttpMessageSecurityProxy()
        {
        }
        public BasicHttpMessageSecurityProxy(BasicHttpMessageSecurity item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // The suite goes through its own proxy type, so its nested settings are captured by
            // that class's own copying rules rather than here.
            this.algorithmSuite = new SecurityAlgorithmSuiteProxy(item.AlgorithmSuite);
            this.clientCredentialType = item.ClientCredentialType;
        }

        [Description("Specifies the algorithm suite to use with System.ServiceModel.BasicHttpMessageSecurity.")]
        public SecurityAlgorithmSuiteProxy AlgorithmSuite
        {
            get
            {
                return algorithmSuite;
            }

            set
            {
                algorithmSuite = value;
            }
        }

        [Description("Specifies the type of credential with which the client authenticates.")]
        public BasicHttpMessageCredentialType ClientCredentialType
        {
            get
            {
                return clientCredentialType;
            }

            set
            {
                clientCredentialType = value;
            }
        }
    }//BasicHttpMessageSecurity
}
