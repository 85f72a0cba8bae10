/*
 * Extends BindingProxy with settings specific to WSHttpBinding. Init runs the base Init first,
 * then casts the stored item to WSHttpBinding. It copies the cookie, proxy, host-name matching,
 * transport size and transaction settings, and wraps the security settings in a nested
 * WSHttpSecurityProxy. Category attributes group these in the property grid under Proxy, Transport
 * and Security.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class WSHttpBindingProxy : BindingProxy
    {
        [Description("Gets or sets a value that indicates whether the client accepts cookies and propagates them on future requests.")]
        public bool AllowCookies { get; set; }

        [Category("Proxy")]
        [Description("Gets or sets a value that indicates whether to bypass the proxy server for local addresses.")]
        public bool BypassProxyOnLocal { get; set; }

        [Description("Gets or sets a value that indicates whether the hostname is used to reach the service when matching the URI.")]
        public HostNameComparisonMode HostNameComparisonMode { get; set; }

        [Category("Transport")]
        [Description("Gets or sets the maximum amount of memory allocated for the buffer manager that manages the buffers required by endpoints that use this binding.")]
        public long MaxBufferPoolSize { get; set; }

        [Category("Transport")]
        [Description("Gets or sets the maximum size for a message that can be processed by the binding.")]
        public long MaxReceivedMessageSize { get; set; }

        [Category("Proxy")]
        [Description("Gets or sets the URI address of the HTTP proxy.")]
        public Uri ProxyAddress { get; set; }

        [Category("Security")]
        [Description("Gets the security settings used with this binding.")]
        public WSHttpSecurityProxy Security { get; set; }

        [Description("Gets or sets a value that indicates whether this binding should support flowing WS-Transactions.")]
        public bool TransactionFlow { get; set; }

        [Category("Proxy")]
        [Description("Gets or sets a value that indicates whether the auto-configured HTTP proxy of the system should be used, if available.")]
        public bool UseDefaultWebProxy { get; set; }

        public WSHttpBindingProxy()
        {
        }

        public WSHttpBindingProxy(WSHttpBinding item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // Calling the base first sets the fields BindingProxy handles before this subclass
            // adds its own.
            base.Init();

            // The cast reaches the members that only WSHttpBinding has; an item of any other
            // binding type throws InvalidCastException here.
            WSHttpBinding binding = (WSHttpBinding)item;

            AllowCookies = binding.AllowCookies;
            BypassProxyOnLocal = binding.BypassProxyOnLocal;
            HostNameComparisonMode = binding.HostNameComparisonMode;
            // Both limits are long values copied unchanged, so a MaxReceivedMessageSize of 65536
            // shows as 65536.
            MaxBufferPoolSize = binding.MaxBufferPoolSize;
            MaxReceivedMessageSize = binding.MaxReceivedMessageSize;
            ProxyAddress = binding.ProxyAddress;
            // Security is wrapped in a new proxy on every Init, so the grid can expand it under
            // the Security category.
            Security = new WSHttpSecurityProxy(binding.Security);
            TransactionFlow = binding.TransactionFlow;
            UseDefaultWebProxy = binding.UseDefaultWebProxy;
        }
    }
}
