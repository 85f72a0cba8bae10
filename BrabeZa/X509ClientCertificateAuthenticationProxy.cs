/*
 * Copies the settings that control how a WCF service authenticates client X.509 certificates into
 * serializable properties. Init copies five values from the inherited item: the validation mode,
 * revocation mode and trusted store location as enum values, plus the two Windows-mapping flags.
 * No nested proxies or collections are involved, so the snapshot is flat and holds no references
 * back to the source once taken.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace BrabeZa {
    /// <summary>
    /// 包裝 <see cref="System.ServiceModel.Security.X509ClientCertificateAuthentication"/> 以方便物件序列化。
    /// </summary>
    [Serializable]
    public sealed class X509ClientCertificateAuthenticationProxy : DataProxy<X509ClientCertificateAuthentication> {
        /// <summary>
        /// 建構函式;
        /// </summary>
        public X509ClientCertificateAuthenticationProxy() {
        }

        /// <summary>
        /// 建構函式。
        /// </summary>
        /// <param name="x509"><see cref="T:System.ServiceModel.Security.X509ClientCertificateAuthentication"/></param>
        public X509ClientCertificateAuthenticationProxy(X509ClientCertificateAuthentication x509) : base(x509) {
        }

        /// <summary>
        /// 初始化物件。
        /// </summary>
        protected override void Init() {
            // All five values are value types, so later changes to the source settings do not
            // reach this proxy.
            CertificateValidationMode = item.CertificateValidationMode;
            // These two flags are the settings this proxy has beyond the peer-certificate proxy,
            // which keeps only the validation mode, revocation mode and store location.
            IncludeWindowsGroups = item.IncludeWindowsGroups;
            MapClientCertificateToWindowsAccount = item.MapClientCertificateToWindowsAccount;
            RevocationMode = item.RevocationMode;
            TrustedStoreLocation = item.TrustedStoreLocation;
        }

        /// <summary>
        /// Backing fields matching the five values Init copies; the properties expose them with no
        /// validation.
        /// </summary>
        private X509CertificateValidationMode certificateValidationMode;
        private bool includeWindowsGroups;
        private bool mapClientCertificateToWindowsAccount;
        private X509RevocationMode revocationMode;
        private StoreLocation trustedStoreLocation;

        /// <summary>
        /// 取得或設定憑證路由模式。
        /// </summary>
        [Description("Gets the certificate validation mode.")]
        public X509CertificateValidationMode CertificateValidationMode { get => certificateValidationMode; set => certificateValidationMode = value; }

        /// <summary>
        /// 取得或設定一個值，該值表示授權環境中是否包含 Windows 群組。
        /// </summary>
        [Description("Gets or sets a value that indicates whether Windows groups are included in the authorization context.")]
        public bool IncludeWindowsGroups { get => includeWindowsGroups; set => includeWindowsGroups = value; }

        /// <summary>
        /// 取得或設定一個值，該值指示憑證是否經過 Windows 帳號對應。
        /// </summary>
        [Description("Gets or sets a value that indicates whether the certificate is mapped to Windows accounts.")]
        public bool MapClientCertificateToWindowsAccount { get => mapClientCertificateToWindowsAccount; set => mapClientCertificateToWindowsAccount = value; }

        /// <summary>
        /// 取得或設定 ChainTrust 和 PeerOrChainTrust X.509 憑證驗證的憑證廢止模式。
        /// </summary>
        [Description("Gets or sets the certificate revocation mode for ChainTrust and PeerOrChainTrust X.509 certificate validation.")]
        public X509RevocationMode RevocationMode { get => revocationMode; set => revocationMode = value; }

        /// <summary>
        /// 取得或設定信任的儲存區位置，用來在這個環境下驗證用戶端憑證鏈。
        /// </summary>
        [Description("Gets or sets the trusted store location under which context the client certificate chain is validated.")]
        public StoreLocation TrustedStoreLocation { get => trustedStoreLocation; set => trustedStoreLocation = value; }
    }
}
