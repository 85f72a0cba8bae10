/*
 * Copies the three settings that control peer X.509 certificate validation into serializable
 * properties: validation mode, revocation mode and trusted store location. It follows the same
 * pattern as the client-certificate proxy, but has no Windows-mapping flags.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace BrabeZa {
    /// <summary>
    /// 包裝 <see cref="System.ServiceModel.Security.X509PeerCertificateAuthentication"/> 以方便物件序列化。
    /// </summary>
    [Serializable]
    public sealed class X509PeerCertificateAuthenticationProxy : DataProxy<X509PeerCertificateAuthentication> {
        /// <summary>
        /// 建構函式。
        /// </summary>
        public X509PeerCertificateAuthenticationProxy() {
        }

        /// <summary>
        /// 建構函式。
        /// </summary>
        /// <param name="x509"><see cref="T:System.ServiceModel.Security.X509PeerCertificateAuthentication"/></param>
        public X509PeerCertificateAuthenticationProxy(X509PeerCertificateAuthentication x509) : base(x509) {
        }

        /// <summary>
        /// 初始化物件。
        /// </summary>
        protected override void Init() {
            // Each assignment copies an enum value, so the proxy keeps the settings as they were
            // when Init ran.
            CertificateValidationMode = item.CertificateValidationMode;
            RevocationMode = item.RevocationMode;
            TrustedStoreLocation = item.TrustedStoreLocation;
        }

        /// <summary>
        /// Backing fields for the three copied settings; the properties read and write them
        /// directly.
        /// </summary>
        private X509CertificateValidationMode certificateValidationMode;
        private X509RevocationMode revocationMode;
        private StoreLocation trustedStoreLocation;

        /// <summary>
        /// 取得或設定憑證路由模式。
        /// </summary>
        [Description("Gets the certificate validation mode.")]
        public X509CertificateValidationMode CertificateValidationMode { get => certificateValidationMode; set => certificateValidationMode = value; }

        /// <summary>
        /// 取得或設定存廢模式。
        /// </summary>
        [Description("Gets or sets the certificate revocation mode.")]
        public X509RevocationMode RevocationMode { get => revocationMode; set => revocationMode = value; }

        /// <summary>
        /// 取得或設定信任的儲存區位置。
        /// </summary>
        [Description("Gets or sets the trusted store location where the client certificate is validated.")]
        public StoreLocation TrustedStoreLocation { get => trustedStoreLocation; set => trustedStoreLocation = value; }
    }
}
