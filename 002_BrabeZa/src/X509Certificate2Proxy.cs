/*
 * Builds a serializable snapshot of an X509Certificate2. The constructor that takes a certificate
 * passes it to the DataProxy base, and Init copies the certificate's readable values into plain
 * fields of strings, dates, numbers, a pointer and a byte array. Afterwards the values can be
 * carried and shown without the live certificate object. The client and service credential proxies
 * in this document build one of these for each certificate they hold.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;


namespace BrabeZa
{
	/// <summary>
	/// Every field type here (string, bool, int, DateTime, IntPtr, byte[]) is serializable, so the
	/// attribute covers the whole snapshot.
	/// </summary>
	[Serializable]
	public sealed class X509Certificate2Proxy : DataProxy<X509Certificate2>
	{
		/// <summary>
		/// Leaves every property at its type default, meaning null strings and array, false, zero,
		/// IntPtr.Zero and default DateTime, until a caller sets it.
		/// </summary>
		public X509Certificate2Proxy()
		{
		}

		public X509Certificate2Proxy(X509Certificate2 x509)
			: base(x509)
		{
		}

		/// <summary>
		/// Reads each value once from item, the certificate kept by the base. Later changes to the
		/// certificate do not show up here, because the properties are plain fields.
		/// </summary>
		protected override void Init()
		{
			// Only the pointer value is stored. It names an unmanaged certificate context inside
			// the process that built the proxy, so once serialized it is just a number.
			Handle = item.Handle;
			Issuer = item.Issuer;
			Subject = item.Subject;
			Archived = item.Archived;
			FriendlyName = item.FriendlyName;
			HasPrivateKey = item.HasPrivateKey;
			// Flattened to the distinguished name's string form, so the proxy stores a string
			// instead of an X500DistinguishedName object.
			IssuerName = item.IssuerName.Name;
			NotAfter = item.NotAfter;
			NotBefore = item.NotBefore;
			// The encoded certificate bytes are enough to construct a new X509Certificate2 from
			// the snapshot.
			RawData = item.RawData;
			SerialNumber = item.SerialNumber;
			Thumbprint = item.Thumbprint;
			Version = item.Version;
		}

		#region Properties...
		private IntPtr handle;
		[Description("Gets a handle to a Microsoft Cryptographic API certificate context described by an unmanaged PCCERT_CONTEXT structure.")]
		public IntPtr Handle
		{
			get { return handle; }
			set { handle = value; }
		}

		private string issuer;
		[Description("Gets the name of the certificate authority that issued the X.509v3 certificate.")]
		public string Issuer
		{
			get { return issuer; }
			set { issuer = value; }
		}

		private string subject;
		[Description("Gets the subject distinguished name from the certificate.")]
		public string Subject
		{
			get { return subject; }
			set { subject = value; }
		}

		private bool archived;
		[Description("Gets or sets a value indicating that an X.509 certificate is archived.")]
		public bool Archived
		{
			get { return archived; }
			set { archived = value; }
		}

		private string friendlyName;
		[Description("Gets or sets the associated alias for a certificate.")]
		public string FriendlyName
		{
			get { return friendlyName; }
			set { friendlyName = value; }
		}

		private bool hasPrivateKey;
		[Description("Gets a value that indicates whether an System.Security.Cryptography.X509Certificates.X509Certificate2 object contains a private key.")]
		public bool HasPrivateKey
		{
			get { return hasPrivateKey; }
			set { hasPrivateKey = value; }
		}

		private string issuerName;
		[Description("Gets the distinguished name of the certificate issuer.")]
		public string IssuerName
		{
			get { return issuerName; }
			set { issuerName = value; }
		}

		private DateTime notAfter;
		[Description("Gets the date in local time after which a certificate is no longer valid.")]
		public DateTime NotAfter
		{
			get { return notAfter; }
			set { notAfter = value; }
		}

		private DateTime notBefore;
		[Description("Gets the date in local time on which a certificate becomes valid.")]
		public DateTime NotBefore
		{
			get { return notBefore; }
			set { notBefore = value; }
		}

		private byte[] rawData;
		[Description("Gets a System.Security.Cryptography.X509Certificates.X509Certificate2.PublicKey object associated with a certificate.")]
		public byte[] RawData
		{
			get { return rawData; }
			set { rawData = value; }
		}

		private string serialNumber;
		[Description("Gets the serial number of a certificate.")]
		public string SerialNumber
		{
			get { return serialNumber; }
			set { serialNumber = value; }
		}

		/// <summary>
		/// Init does not assign SubjectName, so it stays null unless a caller sets it. The
		/// certificate's subject is copied into Subject instead.
		/// </summary>
		private string subjectName;
		[Description("Gets the subject distinguished name from a certificate.")]
		public string SubjectName
		{
			get { return subjectName; }
			set { subjectName = value; }
		}

		private string thumbprint;
		[Description("Gets the thumbprint of a certificate.")]
		public string Thumbprint
		{
			get { return thumbprint; }
			set { thumbprint = value; }
		}

		private int version;
		[Description("Gets the X.509 format version of a certificate.")]
		public int Version
		{
			get { return version; }
			set { version = value; }
		}
		#endregion
	}
}
