/*
 * Captures the recipient certificate settings of a WCF client credential as a serializable object.
 * Init wraps the authentication settings in X509ServiceCertificateAuthenticationProxy and each
 * certificate in X509Certificate2Proxy, keeping each scoped certificate under its original Uri
 * key. Both constructors start ScopedCertificates as an empty dictionary.
 */
using System;
using BrabeZa;
using System.ServiceModel.Security;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace BrabeZa
{


	[Serializable]
	public sealed class X509CertificateRecipientClientCredentialProxy : DataProxy<X509CertificateRecipientClientCredential>
	{
		private X509ServiceCertificateAuthenticationProxy _authentication;
		private X509Certificate2Proxy _defaultCertificate;
		private Dictionary<Uri, X509Certificate2Proxy> _scopedCertificates;

		public X509CertificateRecipientClientCredentialProxy() : base() { ScopedCertificates = new Dictionary<Uri, X509Certificate2Proxy>(); }

		public X509CertificateRecipientClientCredentialProxy( X509CertificateRecipientClientCredential item ) : base( item ) { ScopedCertificates = new Dictionary<Uri, X509Certificate2Proxy>(); }

		protected override void Init()
		{
			// Starts a fresh dictionary, so calling Init again drops entries from an earlier call
			// instead of failing on keys that are already there.
			ScopedCertificates = new Dictionary<Uri, X509Certificate2Proxy>();
			// Keys come from the source dictionary, so they are already unique and Add cannot meet
			// a duplicate; each Uri key is the same reference as in the source.
			foreach( KeyValuePair<Uri, X509Certificate2> pair in item.ScopedCertificates )
				ScopedCertificates.Add( pair.Key, new X509Certificate2Proxy( pair.Value ) );
			Authentication = new X509ServiceCertificateAuthenticationProxy( item.Authentication );
			// The default certificate is wrapped with no null check, so a missing certificate is
			// handled only by the X509Certificate2Proxy constructor.
			DefaultCertificate = new X509Certificate2Proxy( item.DefaultCertificate );
		}

		[System.ComponentModel.Description( "Gets the settings used to validate the service certificate obtained using SSL authentication." )]
		public X509ServiceCertificateAuthenticationProxy Authentication
		{
			get { return this._authentication; }
			set { this._authentication = value; }
		}
		[System.ComponentModel.Description( "Gets or sets the default certificate to use for the service." )]
		public X509Certificate2Proxy DefaultCertificate
		{
			get { return this._defaultCertificate; }
			set { this._defaultCertificate = value; }
		}
		[System.ComponentModel.Description( "Gets or sets a scoped certificate to use to represent the service that the client is communicating with." )]
		public Dictionary<Uri, X509Certificate2Proxy> ScopedCertificates
		{
			get { return this._scopedCertificates; }
			set { this._scopedCertificates = value; }
		}
	}
}
