/*
 * Snapshots WCF message security over TCP. Init copies the client credential type as an enum
 * value, and wraps the algorithm suite in its own proxy only when one is set.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;


namespace BrabeZa
{
	[Serializable]
	public sealed class MessageSecurityOverTcpProxy : DataProxy<MessageSecurityOverTcp>
	{
		public MessageSecurityOverTcpProxy()
		{
		}

		public MessageSecurityOverTcpProxy(MessageSecurityOverTcp item)
			: base(item)
		{
		}

		/// <summary>
		/// Reads from item, the settings object kept by the base.
		/// </summary>
		protected override void Init()
		{
			ClientCredentialType = item.ClientCredentialType;
			// Without a suite, AlgorithmSuite stays null instead of being given a proxy built
			// around null.
			if (item.AlgorithmSuite != null)
				AlgorithmSuite = new SecurityAlgorithmSuiteProxy(item.AlgorithmSuite);
		}

		#region Properties...

		private SecurityAlgorithmSuiteProxy algorithmSuite;
		[Description("Specifies the algorithm suite to be used for securing messages at the SOAP level.")]
		public SecurityAlgorithmSuiteProxy AlgorithmSuite
		{
			get { return algorithmSuite; }
			set { algorithmSuite = value; }
		}

		private MessageCredentialType clientCredentialType;
		[Description("Specifies the type of client credential the client uses to authenticate itself to the service at the SOAP level.")]
		public MessageCredentialType ClientCredentialType
		{
			get { return clientCredentialType; }
			set { clientCredentialType = value; }
		}
		#endregion
	}
}
