/*
 * Wraps WCF service-side settings in serializable snapshots that a debugger visualizer can carry
 * out of the debuggee process. The audit proxy and the peer-certificate proxy copy plain settings
 * from the wrapped object into settable properties in Init, so only those values cross the
 * boundary. The dispatcher collection proxy builds one ChannelDispatcherProxy per entry and an XML
 * helper from the same live collection. It keeps the collection itself out of serialization.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ComponentModel;
using System.ServiceModel.Security;
using System.Xml;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceModel.Channels;
using System.IdentityModel.Selectors;
using System.IdentityModel.Claims;
using System.ServiceModel.Dispatcher;

namespace BrabeZa
{
    [Serializable]
    public sealed class ServiceSecurityAuditBehaviorProxy : DataProxy<ServiceSecurityAuditBehavior>
    {
        public ServiceSecurityAuditBehaviorProxy()
        {
        }

        public ServiceSecurityAuditBehaviorProxy(ServiceSecurityAuditBehavior item)
            : base(item)
        {
        }

        /// <summary>
        /// Copies the four audit settings from item, the wrapped behavior held by the DataProxy
        /// base, so item has to be set before this runs.
        /// </summary>
        protected override void Init()
        {
            AuditLogLocation = item.AuditLogLocation;
            MessageAuthenticationAuditLevel = item.MessageAuthenticationAuditLevel;
            ServiceAuthorizationAuditLevel = item.ServiceAuthorizationAuditLevel;
            SuppressAuditFailure = item.SuppressAuditFailure;
        }

        [Description("Gets or sets the location where secure-related event logs are written.")]
        public AuditLogLocation AuditLogLocation { get; set; }

        [Description("Gets or sets the type of authentication events to audit at the message level.")]
        public AuditLevel MessageAuthenticationAuditLevel { get; set; }

        [Description("Gets or sets the type of authorization events to audit at the service level.")]
        public AuditLevel ServiceAuthorizationAuditLevel { get; set; }

        [Description("Gets or sets a value that indicates whether failure to audit affects the application.")]
        public bool SuppressAuditFailure { get; set; }
    }

    [Serializable]
    public sealed class X509PeerCertificateAuthenticationProxy : DataProxy<X509PeerCertificateAuthentication>
    {
        public X509PeerCertificateAuthenticationProxy()
        {
        }

        public X509PeerCertificateAuthenticationProxy(X509PeerCertificateAuthentication x509)
            : base(x509)
        {
        }

        /// <summary>
        /// Copies only the validation mode, the revocation mode and the trusted store location; no
        /// certificate data is taken from the wrapped object.
        /// </summary>
        protected override void Init()
        {
            CertificateValidationMode = item.CertificateValidationMode;
            RevocationMode = item.RevocationMode;
            TrustedStoreLocation = item.TrustedStoreLocation;
        }

        [Description("Gets the certificate validation mode.")]
        public X509CertificateValidationMode CertificateValidationMode { get; set; }

        [Description("Gets or sets the certificate revocation mode.")]
        public X509RevocationMode RevocationMode { get; set; }

        [Description("Gets or sets the trusted store location where the client certificate is validated.")]
        public StoreLocation TrustedStoreLocation { get; set; }
    }

    /// <summary>
    /// Holds a live collection only on the debuggee side; the collection is not serialized, the XML
    /// helper keeps only its text and goes along with ChannelDispatchers.
    /// </summary>
    [Serializable]
    public sealed class ChannelDispatchersCollectionProxy : IDataProxy<ChannelDispatcherCollection>
    {
        /// <summary>
        /// The live dispatchers stay in the debuggee process, so after deserialization this field
        /// is null and ToString returns an empty string on that side.
        /// </summary>
        [NonSerialized]
        private ChannelDispatcherCollection _list;

        private ChannelDispatcherXml helper;
        
        public ChannelDispatchersCollectionProxy()
        {
        }

        /// <summary>
        /// The list must not be null, because Init enumerates it and the helper is then built from
        /// the same reference.
        /// </summary>
        public ChannelDispatchersCollectionProxy(ChannelDispatcherCollection list)
        {
            _list = list;

            Init();
            helper = new ChannelDispatcherXml(_list);
        }

        private void Init()
        {
            // A fresh collection is created on each call, so a later SetData replaces the earlier
            // proxies instead of appending to them.
            ChannelDispatchers = new Collection<ChannelDispatcherProxy>();
            foreach (ChannelDispatcherBase item in _list)
            {
                // Each entry is cast to ChannelDispatcher before wrapping; an entry of another
                // ChannelDispatcherBase type reaches the proxy constructor as null.
                ChannelDispatchers.Add(new ChannelDispatcherProxy(item as ChannelDispatcher));
            }
        }

        public string ChannelDispatchersXml
        {
            get
            {
                return helper.Xml;
            }
        }

        public Collection<ChannelDispatcherProxy> ChannelDispatchers { get; set; }

        /// <summary>
        /// Rebuilds ChannelDispatchers and the XML helper from the new list.
        /// </summary>
        public void SetData(ChannelDispatcherCollection list)
        {
            _list = list;
            Init();
            helper = new ChannelDispatcherXml(_list);
        }

        /// <summary>
        /// While the live list is present, this returns its runtime type name, for example
        /// ChannelDispatcherCollection.
        /// </summary>
        public override string ToString()
        {
            if (_list == null) return string.Empty;
            return _list.GetType().Name;
        }
    }
}
