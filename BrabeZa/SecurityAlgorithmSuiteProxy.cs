/*
 * Copies the identifiers and key lengths that a WCF SecurityAlgorithmSuite reports into plain
 * string and int fields. SecurityAlgorithmSuite is abstract, so the values come from whichever
 * concrete suite is passed in. The snapshot shows exactly which algorithms that suite picks for
 * key wrapping, signing, canonicalization, digest and encryption, with no need for the suite
 * object itself.
 */
using System;
using System.ServiceModel.Security;


namespace BrabeZa
{
	/// <summary>
	/// Unlike the other proxies, its properties carry no Description attribute, so anything that
	/// displays those descriptions shows none for this type.
	/// </summary>
	[Serializable]
	public sealed class SecurityAlgorithmSuiteProxy : DataProxy<SecurityAlgorithmSuite>
	{
		public SecurityAlgorithmSuiteProxy()
		{
		}

		public SecurityAlgorithmSuiteProxy(SecurityAlgorithmSuite item)
			: base(item)
		{
		}

		/// <summary>
		/// Each getter is called once on item. The pairs of assignments follow the suite's
		/// asymmetric, canonicalization and digest, encryption, key-length and symmetric groups.
		/// </summary>
		protected override void Init()
		{
			// Algorithm values are kept as the identifier strings the suite returns, not as
			// algorithm objects.
			DefaultAsymmetricKeyWrapAlgorithm = item.DefaultAsymmetricKeyWrapAlgorithm;
			DefaultAsymmetricSignatureAlgorithm = item.DefaultAsymmetricSignatureAlgorithm;

			DefaultCanonicalizationAlgorithm = item.DefaultCanonicalizationAlgorithm;
			DefaultDigestAlgorithm = item.DefaultDigestAlgorithm;

			DefaultEncryptionAlgorithm = item.DefaultEncryptionAlgorithm;
			// The derivation and key lengths are plain ints as the suite reports them. They are
			// not checked against the chosen algorithms here.
			DefaultEncryptionKeyDerivationLength = item.DefaultEncryptionKeyDerivationLength;

			DefaultSignatureKeyDerivationLength = item.DefaultSignatureKeyDerivationLength;
			DefaultSymmetricKeyLength = item.DefaultSymmetricKeyLength;

			DefaultSymmetricKeyWrapAlgorithm = item.DefaultSymmetricKeyWrapAlgorithm;
			DefaultSymmetricSignatureAlgorithm = item.DefaultSymmetricSignatureAlgorithm;
		}

		#region Properties...
		/// <summary>
		/// Like the other fields, each holds only what Init or a caller assigned; a suite that was
		/// never read leaves them null or zero.
		/// </summary>
		string defaultAsymmetricKeyWrapAlgorithm;
		public string DefaultAsymmetricKeyWrapAlgorithm
		{
			get { return defaultAsymmetricKeyWrapAlgorithm; }
			set { defaultAsymmetricKeyWrapAlgorithm = value; }
		}

		string defaultAsymmetricSignatureAlgorithm;
		public string DefaultAsymmetricSignatureAlgorithm
		{
			get { return defaultAsymmetricSignatureAlgorithm; }
			set { defaultAsymmetricSignatureAlgorithm = value; }
		}

		string defaultCanonicalizationAlgorithm;
		public string DefaultCanonicalizationAlgorithm
		{
			get { return defaultCanonicalizationAlgorithm; }
			set { defaultCanonicalizationAlgorithm = value; }
		}

		string defaultDigestAlgorithm;
		public string DefaultDigestAlgorithm
		{
			get { return defaultDigestAlgorithm; }
			set { defaultDigestAlgorithm = value; }
		}

		string defaultEncryptionAlgorithm;
		public string DefaultEncryptionAlgorithm
		{
			get { return defaultEncryptionAlgorithm; }
			set { defaultEncryptionAlgorithm = value; }
		}

		int defaultEncryptionKeyDerivationLength;
		public int DefaultEncryptionKeyDerivationLength
		{
			get { return defaultEncryptionKeyDerivationLength; }
			set { defaultEncryptionKeyDerivationLength = value; }
		}

		int defaultSignatureKeyDerivationLength;
		public int DefaultSignatureKeyDerivationLength
		{
			get { return defaultSignatureKeyDerivationLength; }
			set { defaultSignatureKeyDerivationLength = value; }
		}

		int defaultSymmetricKeyLength;
		public int DefaultSymmetricKeyLength
		{
			get { return defaultSymmetricKeyLength; }
			set { defaultSymmetricKeyLength = value; }
		}

		string defaultSymmetricKeyWrapAlgorithm;
		public string DefaultSymmetricKeyWrapAlgorithm
		{
			get { return defaultSymmetricKeyWrapAlgorithm; }
			set { defaultSymmetricKeyWrapAlgorithm = value; }
		}

		string defaultSymmetricSignatureAlgorithm;
		public string DefaultSymmetricSignatureAlgorithm
		{
			get { return defaultSymmetricSignatureAlgorithm; }
			set { defaultSymmetricSignatureAlgorithm = value; }
		}
		#endregion
	}
}
