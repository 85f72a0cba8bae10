/*
 * Snapshots a ServiceAuthorizationBehavior. The permission mode and impersonation flag copy as
 * values, while the role provider and authorization manager appear only as their class names.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    [Serializable]
    public sealed class ServiceAuthorizationBehaviorProxy : DataProxy<ServiceAuthorizationBehavior>
    {
        public ServiceAuthorizationBehaviorProxy()
        {
        }

        public ServiceAuthorizationBehaviorProxy(ServiceAuthorizationBehavior item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // PrincipalPermissionMode is an enum, so it copies by value and needs no nested proxy.
            this.PrincipalPermissionMode = item.PrincipalPermissionMode;
            this.ImpersonateCallerForAllOperations = item.ImpersonateCallerForAllOperations;
            // Either object may be unset; then the matching string stays null and the grid shows
            // it blank. When one is set, a manager of class MyManager, for example, becomes
            // "MyManager".
            if (item.RoleProvider != null)
                this.RoleProvider = item.RoleProvider.GetType().Name;
            if (item.ServiceAuthorizationManager != null)
                this.ServiceAuthorizationManager = item.ServiceAuthorizationManager.GetType().Name;
        }

        [Description("Gets or sets the principal permission mode.")]
        public PrincipalPermissionMode PrincipalPermissionMode { get; set; }

        [Description("Gets or sets a value that indicates whether the service performs impersonation for all the operations that it supports.")]
        public bool ImpersonateCallerForAllOperations { get; set; }

        [Description("Gets or sets a custom role provider.")]
        public string RoleProvider { get; set; }

        [Description("Gets or sets a service authorization manager.")]
        public string ServiceAuthorizationManager { get; set; }
    }
}
