/*
 * Captures the message-level security settings for HTTP. The credential type enum and the
 * negotiation flag copy directly, and the algorithm suite becomes a nested
 * SecurityAlgorithmSuiteProxy.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace BrabeZa
{
	[Serializable]
	public sealed class MessageSecurityOverHttpProxy : DataProxy<MessageSecurityOverHttp>
	{
		public MessageSecurityOverHttpProxy()
		{
		}

		public MessageSecurityOverHttpProxy(MessageSecurityOverHttp item)
			: base(item)
		{
		}

		protected override void Init()
		{
			// The enum is copied by value, so the grid can list its named members.
			ClientCredentialType = item.ClientCredentialType;
			NegotiateServiceCredential = item.NegotiateServiceCredential;
			// With no algorithm suite set, the nested proxy is never created, and AlgorithmSuite
			// stays null and shows empty in the grid.
			if (item.AlgorithmSuite != null)
				AlgorithmSuite = new SecurityAlgorithmSuiteProxy(item.AlgorithmSuite);
		}

		[Description("Specifies the algorithm suite to be used for securing messages at the SOAP level.")]
		public SecurityAlgorithmSuiteProxy AlgorithmSuite { get; set; }

		[Description("Specifies the type of client credential the client uses to authenticate itself to the service at the SOAP level.")]
		public MessageCredentialType ClientCredentialType { get; set; }

		[Description("Specifies whether the service credential is negotiated between client and service.")]
		public bool NegotiateServiceCredential { get; set; }
	}
}
