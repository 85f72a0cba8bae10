/*
 * Copies a WCF EndpointAddress into a serializable object of plain settable properties: its URI,
 * anonymous and none flags, the two static well-known URIs, and each address header wrapped as an
 * AddressHeaderProxy. Init reads from the wrapped item, while the item constructor marks IsEmpty
 * for a null address.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IdentityModel.Claims;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class EndpointAddressProxy : DataProxy<EndpointAddress>
    {
        /// <summary>
        /// Leaves every URI and flag at its default but gives Headers an empty list, so callers can
        /// enumerate it without a null check.
        /// </summary>
        public EndpointAddressProxy()
        {
            this.Headers = new Collection<AddressHeaderProxy>();
        }

        public EndpointAddressProxy(EndpointAddress item)
            : base(item)
        {
            // Init has filled the headers of a live address; only an absent one gets the empty list.
            this.IsEmpty = item == null;
            if (this.IsEmpty)
                this.Headers = new Collection<AddressHeaderProxy>();
        }

        protected override void Init()
        {
            // Both static URIs are the same for every instance and are copied so they travel with
            // the proxy.
            this.AnonymousUri = EndpointAddress.AnonymousUri;
            this.IsAnonymous = this.item.IsAnonymous;
            this.IsNone = this.item.IsNone;
            this.NoneUri = EndpointAddress.NoneUri;
            this.Uri = this.item.Uri;

            // A new list each call keeps a repeated Init from duplicating headers.
            this.Headers = new Collection<AddressHeaderProxy>();
            foreach (AddressHeader header in this.item.Headers)
            {
                this.Headers.Add(new AddressHeaderProxy(header));
            }
        }

        public override string ToString()
        {
            // A proxy built from null or with the parameterless constructor has neither URI set
            // here, so it prints the literal name.
            if (this.Uri != null)
                return this.Uri.ToString();

            if (this.AnonymousUri != null)
                return this.AnonymousUri.ToString();

            return "EndpointAddress";
        }

        public Collection<AddressHeaderProxy> Headers { get; set; }
        public ClaimProxy Identity { get; set; }

        [Category("URI")]
        public Uri AnonymousUri { get; set; }
        [Category("URI")]
        public bool IsAnonymous { get; set; }
        [Category("URI")]
        public bool IsNone { get; set; }
        [Category("URI")]
        public Uri NoneUri { get; set; }
        [Category("URI")]
        public Uri Uri { get; set; }
        public bool IsEmpty { get; set; }
    }
}
