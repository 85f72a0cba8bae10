/*
 * Copies the two Windows credential flags from a WCF WindowsServiceCredential into a serializable
 * snapshot, each described for component-model display.
 */
using System;
using System.ServiceModel.Security;

namespace BrabeZa
{
    [Serializable]
    public sealed class WindowsServiceCredentialProxy : DataProxy<WindowsServiceCredential>
    {
        public WindowsServiceCredentialProxy()
        { }

        public WindowsServiceCredentialProxy(WindowsServiceCredential wsc)
            : base(wsc)
        { }

        #region Overrides

        /// <summary>
        /// Reads the inherited item, so a wrapped credential is required. Both flags are booleans
        /// copied by value, leaving no link back to the live credential.
        /// </summary>
        protected override void Init()
        {
            this.AllowAnonymousLogons = item.AllowAnonymousLogons;
            this.IncludeWindowsGroups = item.IncludeWindowsGroups;
        }

        #endregion

        [System.ComponentModel.Description("Gets or sets a value that indicates whether to allowanonymous users access (applies only to message-level security).")]
        public bool AllowAnonymousLogons { get; set; }

        [System.ComponentModel.Description("Gets or sets a value that indicates whether the Windows groups that a client belongs to are included in the security context.")]
        public bool IncludeWindowsGroups { get; set; }
    }
}
