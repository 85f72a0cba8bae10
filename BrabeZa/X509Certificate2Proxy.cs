/*
 * Copies the readable properties of an X.509 certificate into plain serializable fields, so a
 * debugger can display them without the certificate object itself. Init reads every value from the
 * wrapped certificate in one pass. After that, the properties only return or replace the stored
 * copies and never go back to the certificate. Issuer and subject are each kept twice: once as the
 * certificate's own string and once as the Name text of its distinguished-name object.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;

namespace BrabeZa
{
    // This object will be serialized and sent to the debugee, so you can do anything you want with it as long as its marked as a SerializableAttribute
    [Serializable]
    public sealed class X509Certificate2Proxy : DataProxy<X509Certificate2>
    {
        // http://msdn.microsoft.com/en-us/library/system.security.cryptography.x509certificates.x509certificate2_members.aspx

        private IntPtr handle;
        /// <summary>
        /// Issuer and Subject come straight from the certificate's string properties, while
        /// issuerName and subjectName below hold the Name text of the X500DistinguishedName
        /// objects.
        /// </summary>
        private string issuer;
        private string subject;
        private bool archived;
        private string friendlyName;
        private bool hasPrivateKey;
        private string issuerName;

        private DateTime notAfter;
        private DateTime notBefore;
        private byte[] rawData;
        private string serialNumber;
        private string subjectName;
        private string thumbprint;
        private int version;
        
        public X509Certificate2Proxy() { }
        public X509Certificate2Proxy(X509Certificate2 x509)
            : base(x509) { }

        protected override void Init()
        {            
            // Handle is stored as a bare pointer value. It only refers to a certificate context
            // inside the process it was read from and does not keep that context alive.
            this.Handle = this.item.Handle;
            this.Issuer = this.item.Issuer;
            this.Subject = this.item.Subject;
            this.Archived = this.item.Archived;
            this.FriendlyName = this.item.FriendlyName;            
            this.HasPrivateKey = this.item.HasPrivateKey;

            // Only the Name text of each distinguished name is copied, so the encoded form and its
            // other formatting options are not part of the snapshot.
            this.IssuerName = this.item.IssuerName.Name;
            this.NotAfter = this.item.NotAfter;
            this.NotBefore = this.item.NotBefore;
            this.RawData = this.item.RawData;
            this.SerialNumber = this.item.SerialNumber;
            this.SubjectName = this.item.SubjectName.Name;
            this.Thumbprint = this.item.Thumbprint;
            // Version is the X.509 format number, for example 3 for a version 3 certificate.
            this.Version = this.item.Version;
        }

        /// <summary>
        /// These Description attributes carry the help text that a property browser can show beside
        /// each property.
        /// </summary>
        [Description("Gets a handle to a Microsoft Cryptographic API certificate context described by an unmanaged PCCERT_CONTEXT structure.")]
        public IntPtr Handle
        {
            get { return this.handle; }
            set { this.handle = value; }
        }

        [Description("Gets the name of the certificate authority that issued the X.509v3 certificate.")]
        public string Issuer
        {
            get { return this.issuer; }
            set { this.issuer = value; }
        }

        [Description("Gets the subject distinguished name from the certificate.")]
        public string Subject
        {
            get { return this.subject; }
            set { this.subject = value; }
        }

        /// <summary>
        /// Setting Archived or FriendlyName here changes only this copy; the source certificate is
        /// not touched, because the setter writes only the local field.
        /// </summary>
        [Description("Gets or sets a value indicating that an X.509 certificate is archived.")]
        public bool Archived
        {
            get { return this.archived; }
            set { this.archived = value; }
        }

        [Description("Gets or sets the associated alias for a certificate.")]
        public string FriendlyName
        {
            get { return this.friendlyName; }
            set { this.friendlyName = value; }
        }

        [Description("Gets a value that indicates whether an System.Security.Cryptography.X509Certificates.X509Certificate2 object contains a private key.")]
        public bool HasPrivateKey
        {
            get { return this.hasPrivateKey; }
            set { this.hasPrivateKey = value; }
        }


        [Description("Gets the distinguished name of the certificate issuer.")]
        public string IssuerName
        {
            get { return this.issuerName; }
            set { this.issuerName = value; }
        }

        [Description("Gets the date in local time after which a certificate is no longer valid.")]
        public DateTime NotAfter
        {
            get { return this.notAfter; }
            set { this.notAfter = value; }
        }

        [Description("Gets the date in local time on which a certificate becomes valid.")]
        public DateTime NotBefore
        {
            get { return this.notBefore; }
            set { this.notBefore = value; }
        }

        [Description("Gets a System.Security.Cryptography.X509Certificates.X509Certificate2.PublicKey object associated with a certificate.")]
        public byte[] RawData
        {
            get { return this.rawData; }
            set { this.rawData = value; }
        }

        [Description("Gets the serial number of a certificate.")]
        public string SerialNumber
        {
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }

        [Description("Gets the subject distinguished name from a certificate.")]
        public string SubjectName
        {
            get { return this.subjectName; }
            set { this.subjectName = value; }
        }

        [Description("Gets the thumbprint of a certificate.")]
        public string Thumbprint
        {
            get { return this.thumbprint; }
            set { this.thumbprint = value; }
        }

        [Description("Gets the X.509 format version of a certificate.")]
        public int Version
        {
            get { return this.version; }
            set { this.version = value; }
        }        
    }
}
