/*
 * Converts a WCF service security context into a tree of serializable proxies. Init wraps the
 * authorization context, primary identity and Windows identity in their proxy types only when the
 * source has them, and copies the anonymous flag. It then wraps each authorization policy in its
 * own IAuthorizationPolicyProxy. All properties remain reassignable after Init.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel;

namespace BrabeZa {
    /// <summary>
    /// 包裝 <see cref="System.ServiceModel.ServiceSecurityContext"/> 以方便物件序列化。
    /// </summary>
    [Serializable]
    public sealed class ServiceSecurityContextProxy : DataProxy<ServiceSecurityContext> {
        /// <summary>
        /// 建構函式。
        /// </summary>
        public ServiceSecurityContextProxy() {
        }

        /// <summary>
        /// 建構函式。
        /// </summary>
        /// <param name="item">指定一 <see cref="System.ServiceModel.ServiceSecurityContext"/> 物件。</param>
        public ServiceSecurityContextProxy(ServiceSecurityContext item)
            : base(item) {
        }

        /// <summary>
        /// 初始化物件。
        /// </summary>
        protected override void Init() {
            // Each optional member is checked for null first, so a missing context or identity
            // leaves the matching property as it was instead of creating a proxy.
            if (item.AuthorizationContext != null) AuthorizationContext = new AuthorizationContextProxy(item.AuthorizationContext);
            // IsAnonymous is a plain bool copy taken at the time Init runs.
            IsAnonymous = item.IsAnonymous;
            if (item.PrimaryIdentity != null) PrimaryIdentity = new IIdentityProxy(item.PrimaryIdentity);
            if (item.WindowsIdentity != null) WindowsIdentity = new WindowsIdentityProxy(item.WindowsIdentity);

            // The policies collection is created on each Init, so readers get an empty collection
            // rather than null when there are no policies.
            AuthorizationPolicies = new Collection<IAuthorizationPolicyProxy>();
            // If the source returns no policy collection at all, the loop is skipped and the list
            // stays empty. Otherwise there is one proxy per policy, in source order.
            if (item.AuthorizationPolicies != null)
                foreach (var it in item.AuthorizationPolicies) AuthorizationPolicies.Add(new IAuthorizationPolicyProxy(it));
        }

        /// <summary>
        /// Backing fields for the properties below; each property reads and writes one of them with
        /// no checks.
        /// </summary>
        private AuthorizationContextProxy authorizationContext;
        private Collection<IAuthorizationPolicyProxy> authorizationPolicies;
        private bool isAnonymous;
        private IIdentityProxy primaryIdentity;
        private WindowsIdentityProxy windowsIdentity;

        /// <summary>
        /// 取得 <see cref="BrabeZa.AuthorizationContextProxy"/>，其中包含可查詢對方資訊的宣告集合。
        /// </summary>
        [Description("Gets the authorization information for an instance of this class. The System.IdentityModel.Policy.AuthorizationContext contains a collection of System.IdentityModel.Claims.ClaimSet that the application can interrogate and retrieve the information of the party.")]
        public AuthorizationContextProxy AuthorizationContext { get => authorizationContext; set => authorizationContext = value; }

        /// <summary>
        /// 取得 <see cref="System.IdentityModel.Policy.IAuthorizationPolicy"/> 的 <see cref="System.Collections.ObjectModel.Collection{IAuthorizationPolicyProxy}"/>。
        /// </summary>
        [Description("Gets the collection of policies associated with an instance of this class.")]
        public Collection<IAuthorizationPolicyProxy> AuthorizationPolicies { get => authorizationPolicies; set => authorizationPolicies = value; }

        /// <summary>
        /// 取得 <see cref="System.Boolean"/> 值，指示目前用戶端是否已將認證提供給服務。
        /// </summary>
        [Description("Gets a value that indicates whether the current client has provided credentials to the service.")]
        public bool IsAnonymous { get => isAnonymous; set => isAnonymous = value; }

        /// <summary>
        /// 取得目前屬性值的主要識別碼 <see cref="BrabeZa.IIdentityProxy"/>。
        /// </summary>
        [Description("Gets the primary identity associated with the current setting.")]
        public IIdentityProxy PrimaryIdentity { get => primaryIdentity; set => primaryIdentity = value; }

        /// <summary>
        /// 取得目前設定值的 Windows 識別碼 <see cref="BrabeZa.WindowsIdentityProxy"/>。
        /// </summary>
        [Description("Gets the Windows identity of the current setting.")]
        public WindowsIdentityProxy WindowsIdentity { get => windowsIdentity; set => windowsIdentity = value; }
    }
}
