/*
 * Turns a WCF ClientCredentials object into a tree of serializable proxies. Init wraps each
 * credential section (HTTP digest, issued token, peer, service certificate, user name and Windows)
 * in its own proxy type, and copies the SupportInteractive flag directly. The client certificate
 * is wrapped only when one is actually present. Code that reads the tree must therefore expect
 * ClientCertificate to be null.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Description;


namespace BrabeZa
{
	[Serializable]
	public sealed class ClientCredentialsProxy : DataProxy<ClientCredentials>
	{
		public ClientCredentialsProxy()
		{
		}

		public ClientCredentialsProxy(ClientCredentials item)
			: base(item)
		{
		}

		/// <summary>
		/// Builds the nested proxies from item, the ClientCredentials kept by the base. Each nested
		/// proxy captures its own section at this moment.
		/// </summary>
		protected override void Init()
		{
			HttpDigest = new HttpDigestClientCredentialProxy(item.HttpDigest);
			IssuedToken = new IssuedTokenClientCredentialProxy(item.IssuedToken);
			Peer = new PeerCredentialProxy(item.Peer);
			ServiceCertificate = new X509CertificateRecipientClientCredentialProxy(item.ServiceCertificate);
			SupportInteractive = item.SupportInteractive;
			UserName = new UserNamePasswordClientCredentialProxy(item.UserName);
			Windows = new WindowsClientCredentialProxy(item.Windows);

			// Both levels can be null. If ClientCertificate is null, or its Certificate is null,
			// the condition is !(true) or !(false || true), which is false, so ClientCertificate
			// keeps its default null. A proxy is built only when a real certificate exists.
			if (!(item.ClientCertificate == null || item.ClientCertificate.Certificate == null))
				ClientCertificate = new X509Certificate2Proxy(item.ClientCertificate.Certificate);
		}

		#region Properties...
		/// <summary>
		/// Null when the credentials had no client certificate; see the guard in Init.
		/// </summary>
		private X509Certificate2Proxy clientCertificate;
		[Description("Gets an object that you can use to provide the X.509 certificate that the client uses to authenticate to the service.")]
		public X509Certificate2Proxy ClientCertificate
		{
			get { return clientCertificate; }
			set { clientCertificate = value; }
		}

		private HttpDigestClientCredentialProxy httpDigest;
		[Description("Gets the current HTTP Digest credential.")]
		public HttpDigestClientCredentialProxy HttpDigest
		{
			get { return httpDigest; }
			set { httpDigest = value; }
		}

		private IssuedTokenClientCredentialProxy issuedToken;
		[Description("Use this property to specify the endpoint address and binding to use when contacting your local Security Token Service. This information is used when a service requires authentication using an issued token, but the policy of the service (represented as a binding on the client) does not explicitly specify how and where to obtain the issued token.")]
		public IssuedTokenClientCredentialProxy IssuedToken
		{
			get { return issuedToken; }
			set { issuedToken = value; }
		}

		private PeerCredentialProxy peer;
		[Description("Controls the credentials that a peer node uses to authenticate itself to other nodes in the mesh, as well as authentication settings that a peer node uses to authenticate other peer nodes.")]
		public PeerCredentialProxy Peer
		{
			get { return peer; }
			set { peer = value; }
		}

		private X509CertificateRecipientClientCredentialProxy serviceCertificate;
		[Description("Gets an object used to specify a service's X.509 certificate.")]
		public X509CertificateRecipientClientCredentialProxy ServiceCertificate
		{
			get { return serviceCertificate; }
			set { serviceCertificate = value; }
		}

		private bool supportInteractive;
		[Description("Gets or sets a value that indicates whether the system is allowed to interactively prompt the user for credentials when necessary. For example, setting it to false might be desired in middle-tier scenarios.")]
		public bool SupportInteractive
		{
			get { return supportInteractive; }
			set { supportInteractive = value; }
		}

		private UserNamePasswordClientCredentialProxy userName;
		[Description("Gets a credential object that you can use to set the user name and password that the client uses to authenticate itself to the service.")]
		public UserNamePasswordClientCredentialProxy UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		private WindowsClientCredentialProxy windows;
		[Description("Gets an object used to control the Windows credential that the client uses to authenticate itself to the service.")]
		public WindowsClientCredentialProxy Windows
		{
			get { return windows; }
			set { windows = value; }
		}
		#endregion
	}
}
