/*
 * Copies the default algorithm names and key lengths of a WCF SecurityAlgorithmSuite into a
 * serializable class made only of string and int properties. The constructor that takes a suite
 * passes it to the DataProxy base, and the Init override reads it back through the inherited item
 * member, copying ten values one by one. Every value is copied as it is, with no conversion. Each
 * backing field starts as null or zero, so any property that Init does not set keeps that value.
 */
using System;
using System.ServiceModel.Security;

namespace BrabeZa
{
    /// <summary>
    /// The Serializable attribute allows runtime serialization of the fields, and every field here
    /// is a string or an int, so each one can be serialized as it stands.
    /// </summary>
    [Serializable]
    public sealed class SecurityAlgorithmSuiteProxy : DataProxy<SecurityAlgorithmSuite>
    {
		public SecurityAlgorithmSuiteProxy() : base() { }
		public SecurityAlgorithmSuiteProxy( SecurityAlgorithmSuite item ) : base( item ) { }

		/// <summary>
		/// Reads every value from item with no null check, so item must be set before Init runs; a
		/// null item throws NullReferenceException on the first assignment.
		/// </summary>
		protected override void Init()
		{
			DefaultAsymmetricKeyWrapAlgorithm = item.DefaultAsymmetricKeyWrapAlgorithm;
			DefaultAsymmetricSignatureAlgorithm = item.DefaultAsymmetricSignatureAlgorithm;
			DefaultCanonicalizationAlgorithm = item.DefaultCanonicalizationAlgorithm;
			DefaultDigestAlgorithm = item.DefaultDigestAlgorithm;
			DefaultEncryptionAlgorithm = item.DefaultEncryptionAlgorithm;
			// Lengths are copied as ints in bits, as WCF reports them; for example, the Basic256
			// suite gives a DefaultSymmetricKeyLength of 256.
			DefaultEncryptionKeyDerivationLength = item.DefaultEncryptionKeyDerivationLength;
			DefaultSignatureKeyDerivationLength = item.DefaultSignatureKeyDerivationLength;
			DefaultSymmetricKeyLength = item.DefaultSymmetricKeyLength;
			DefaultSymmetricKeyWrapAlgorithm = item.DefaultSymmetricKeyWrapAlgorithm;
			DefaultSymmetricSignatureAlgorithm = item.DefaultSymmetricSignatureAlgorithm;
		}

		/// <summary>
		/// The explicit null matches the default for a string field, so a proxy built without a
		/// source reports null for every algorithm name.
		/// </summary>
		private string _defaultAsymmetricKeyWrapAlgorithm = null;
		public string DefaultAsymmetricKeyWrapAlgorithm
		{
			get { return _defaultAsymmetricKeyWrapAlgorithm; }
			set { _defaultAsymmetricKeyWrapAlgorithm = value; }
		}

		private string _defaultAsymmetricSignatureAlgorithm = null;
		public string DefaultAsymmetricSignatureAlgorithm
		{
			get { return _defaultAsymmetricSignatureAlgorithm; }
			set { _defaultAsymmetricSignatureAlgorithm = value; }
		}

		private string _defaultCanonicalizationAlgorithm = null;
		public string DefaultCanonicalizationAlgorithm
		{
			get { return _defaultCanonicalizationAlgorithm; }
			set { _defaultCanonicalizationAlgorithm = value; }
		}

		private string _defaultDigestAlgorithm = null;
		public string DefaultDigestAlgorithm
		{
			get { return _defaultDigestAlgorithm; }
			set { _defaultDigestAlgorithm = value; }
		}

		private string _defaultEncryptionAlgorithm = null;
		public string DefaultEncryptionAlgorithm
		{
			get { return _defaultEncryptionAlgorithm; }
			set { _defaultEncryptionAlgorithm = value; }
		}

		/// <summary>
		/// The three length fields start at zero, so zero means the value was never copied from a
		/// suite.
		/// </summary>
		private int _defaultEncryptionKeyDerivationLength = 0;
		public int DefaultEncryptionKeyDerivationLength
		{
			get { return _defaultEncryptionKeyDerivationLength; }
			set { _defaultEncryptionKeyDerivationLength = value; }
		}

		private int _defaultSignatureKeyDerivationLength = 0;
		public int DefaultSignatureKeyDerivationLength
		{
			get { return _defaultSignatureKeyDerivationLength; }
			set { _defaultSignatureKeyDerivationLength = value; }
		}
		private int _defaultSymmetricKeyLength = 0;
		public int DefaultSymmetricKeyLength
		{
			get { return _defaultSymmetricKeyLength; }
			set { _defaultSymmetricKeyLength = value; }
		}

		private string _defaultSymmetricKeyWrapAlgorithm = null;
		public string DefaultSymmetricKeyWrapAlgorithm
		{
			get { return _defaultSymmetricKeyWrapAlgorithm; }
			set { _defaultSymmetricKeyWrapAlgorithm = value; }
		}
		private string _defaultSymmetricSignatureAlgorithm = null;
		public string DefaultSymmetricSignatureAlgorithm
		{
			get { return _defaultSymmetricSignatureAlgorithm; }
			set { _defaultSymmetricSignatureAlgorithm = value; }
		}
	}
}
