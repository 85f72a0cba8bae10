/*
 * Copies the settings of a WCF BasicHttpBinding into plain, serializable properties, with the
 * security settings wrapped in a BasicHttpSecurityProxy. The Category and Description attributes
 * supply the grouping and help text that System.ComponentModel-aware views such as a PropertyGrid
 * show. Init does the copying. It builds on whatever the BindingProxy base fills in and adds the
 * members specific to this binding.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class BasicHttpBindingProxy : BindingProxy
    {
        [Description("Gets or sets a value that indicates whether the client accepts cookies and propagates them on future requests.")]
        public bool AllowCookies { get; set; }

        [Category("Proxy")]
        [Description("Gets or sets a value that indicates whether to bypass the proxy server for local addresses.")]
        public bool BypassProxyOnLocal { get; set; }

        [Description("Gets or sets a value that indicates whether the hostname is used to reach the service when matching the URI.")]
        public HostNameComparisonMode HostNameComparisonMode { get; set; }

        [Category("Transport")]
        [Description("Gets or sets the maximum amount of memory that is allocated for use by the manager of the message buffers that receive messages from the channel.")]
        public long MaxBufferPoolSize { get; set; }

        [Category("Transport")]
        [Description("Gets or sets the maximum size for a buffer that receives messages from the channel.")]
        public int MaxBufferSize { get; set; }

        [Category("Transport")]
        [Description("Gets or sets the maximum size for a message that can be received on a channel configured with this binding.")]
        public long MaxReceivedMessageSize { get; set; }

        [Description("Gets or sets the URI address of the HTTP proxy.")]
        [Category("Proxy")]
        public System.Uri ProxyAddress { get; set; }

        [Description("Gets the URI transport scheme for the channels and listeners that are configured with this binding.")]
        public string Scheme { get; set; }

        [Category("Security")]
        [Description("Gets the type of security used with this binding.")]
        public BasicHttpSecurityProxy Security { get; set; }

        [Category("Transport")]
        [Description("Gets or sets a value that indicates whether messages are sent buffered or streamed.")]
        public TransferMode TransferMode { get; set; }

        [Description("Gets or sets a value that indicates whether the auto-configured HTTP proxy of the system should be used, if available.")]
        [Category("Proxy")]
        public bool UseDefaultWebProxy { get; set; }

        /// <summary>
        /// Has no source binding, so none of the values below are filled in by this class.
        /// </summary>
        public BasicHttpBindingProxy()
        {
        }

        public BasicHttpBindingProxy(BasicHttpBinding item)
            : base(item)
        {

        }

        /// <summary>
        /// Reads from item, which the base class holds, and copies each value once. Later changes
        /// to the binding are not reflected here.
        /// </summary>
        protected override void Init()
        {
            // Runs first so the base class fills its shared members before the binding-specific
            // ones below.
            base.Init();

            // The is test is also false for a null item, so a null or differently typed binding
            // returns here. In that case every property below keeps its default value.
            if (!(item is BasicHttpBinding))
                return;

            // Cannot yield null here, because the type check above already passed.
            BasicHttpBinding bhb = item as BasicHttpBinding;

            AllowCookies = bhb.AllowCookies;
            BypassProxyOnLocal = bhb.BypassProxyOnLocal;
            HostNameComparisonMode = bhb.HostNameComparisonMode;
            MaxBufferPoolSize = bhb.MaxBufferPoolSize;
            MaxBufferSize = bhb.MaxBufferSize;
            MaxReceivedMessageSize = bhb.MaxReceivedMessageSize;
            ProxyAddress = bhb.ProxyAddress;
            Scheme = bhb.Scheme;
            // Wraps the security object in its own proxy instead of storing the WCF object. This
            // keeps the copied graph made of proxy types.
            Security = new BasicHttpSecurityProxy(bhb.Security);
            TransferMode = bhb.TransferMode;
            UseDefaultWebProxy = bhb.UseDefaultWebProxy;
        }

    }
}
