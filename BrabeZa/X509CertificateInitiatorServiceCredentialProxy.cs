/*
 * Snapshots the service-side settings for the client's X.509 certificate. Init wraps the
 * authentication settings and the certificate in their own proxies, but only when each is present.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Security;


namespace BrabeZa
{
	[Serializable]
	public sealed class X509CertificateInitiatorServiceCredentialProxy :
		DataProxy<X509CertificateInitiatorServiceCredential>
	{
		public X509CertificateInitiatorServiceCredentialProxy()
		{
		}

		public X509CertificateInitiatorServiceCredentialProxy(X509CertificateInitiatorServiceCredential x509)
			: base(x509)
		{
		}

		/// <summary>
		/// The two checks are independent, so either property can remain null on its own.
		/// </summary>
		protected override void Init()
		{
			// A null section is left as a null property, rather than a proxy built around null.
			if (item.Authentication != null)
				Authentication = new X509ClientCertificateAuthenticationProxy(item.Authentication);
			if (item.Certificate != null)
				Certificate = new X509Certificate2Proxy(item.Certificate);
		}

		#region Properties...
		private X509ClientCertificateAuthenticationProxy authentication;
		[Description("Gets the settings used to validate the certificate presented by the client during authentication.")]
		public X509ClientCertificateAuthenticationProxy Authentication
		{
			get { return authentication; }
			set { authentication = value; }
		}

		private X509Certificate2Proxy certificate;
		[Description("Gets or sets the certificate to use in MutualCertificateDuplex message security authentication mode.")]
		public X509Certificate2Proxy Certificate
		{
			get { return certificate; }
			set { certificate = value; }
		}
		#endregion
	}
}
