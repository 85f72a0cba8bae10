/*
 * Holds a serializable snapshot of a BasicHttpMessageSecurity for display. Init reads the wrapped
 * object through the inherited item field, copies its client credential type, and turns its
 * algorithm suite into a nested SecurityAlgorithmSuiteProxy.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class BasicHttpMessageSecurityProxy : DataProxy<BasicHttpMessageSecurity>
    {
        SecurityAlgorithmSuiteProxy suite;
        BasicHttpMessageCredentialType credType;

        public BasicHttpMessageSecurityProxy()
        {
        }

        public BasicHttpMessageSecurityProxy(BasicHttpMessageSecurity item)
            : base(item)
        {

        }

        protected override void Init()
        {
            // The suite is always wrapped, so AlgorithmSuite holds a proxy object and never the
            // live SecurityAlgorithmSuite.
            this.AlgorithmSuite = new SecurityAlgorithmSuiteProxy(item.AlgorithmSuite);
            this.ClientCredentialType = item.ClientCredentialType;
        }

        [Description("Specifies the algorithm suite to use with System.ServiceModel.BasicHttpMessageSecurity.")]
        public SecurityAlgorithmSuiteProxy AlgorithmSuite
        {
            get { return suite; }
            set { suite = value; }
        }

        [Description("Specifies the type of credential with which the client authenticates.")]
        public BasicHttpMessageCredentialType ClientCredentialType
        {
            get { return credType; }
            set { credType = value; }
        }
    }
}
