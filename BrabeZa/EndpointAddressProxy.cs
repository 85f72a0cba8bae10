/*
 * Represents an EndpointAddress as serializable data. Init copies its URI and its anonymous and
 * none flags, takes the framework's fixed anonymous and none URIs, and wraps every address header
 * in an AddressHeaderProxy. IsEmpty records whether the proxy was built from a null address, and
 * in that case Headers is set to an empty list.
 */
using System;
using System.ServiceModel;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel.Channels;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    [Serializable]
    public sealed class EndpointAddressProxy : DataProxy<EndpointAddress>
    {
        Collection<AddressHeaderProxy> headers;
        ClaimProxy identity;
        Uri anonymousUri;
        bool isAnonymous;
        bool isNone;
        Uri noneUri;
        Uri uri;
        bool isEmpty;
        public EndpointAddressProxy()
        {
            Headers = new Collection<AddressHeaderProxy>();
        }

        public EndpointAddressProxy(EndpointAddress item) : base(item)
        {
            // Init has filled the headers of a live address; only an absent one gets the empty list.
            IsEmpty = item == null;
            if (IsEmpty)
                Headers = new Collection<AddressHeaderProxy>();
        }

        protected override void Init()
        {
            // These two URIs come from EndpointAddress statics, not from item, so each initialized
            // proxy carries the same two values next to its own Uri.
            this.AnonymousUri = EndpointAddress.AnonymousUri;
            this.IsAnonymous = item.IsAnonymous;
            this.IsNone = item.IsNone;
            this.NoneUri = EndpointAddress.NoneUri;
            this.Uri = item.Uri;
            // Headers keep the order of item.Headers, with one proxy per header.
            this.Headers = new Collection<AddressHeaderProxy>();
            foreach (AddressHeader header in item.Headers)
            {
                this.Headers.Add( new AddressHeaderProxy(header));
            }
        }

        /// <summary>
        /// Falls back in order: the address Uri, then the anonymous URI, then the literal text. An
        /// address whose Uri is set returns that URI's text, and the literal appears only when
        /// neither URI field has been assigned.
        /// </summary>
        public override string ToString()
        {
            if (this.Uri!=null)
                return this.Uri.ToString();

            if (this.AnonymousUri !=null)
                return this.AnonymousUri.ToString();

            return "EndpointAddress";

        }
        public Collection<AddressHeaderProxy> Headers
        {

            get { return headers; }

            set { headers = value; }

        }

        public ClaimProxy Identity
        {

            get { return identity; }

            set { identity = value; }

        }
        [Category("URI")]
        public Uri AnonymousUri
        {

            get { return anonymousUri; }

            set { anonymousUri = value; }

        }
        [Category("URI")]
        public bool IsAnonymous
        {

            get { return isAnonymous; }

            set { isAnonymous = value; }

        }
        [Category("URI")]
        public bool IsNone
        {

            get { return isNone; }

            set { isNone = value; }

        }
        [Category("URI")]
        public Uri NoneUri
        {

            get { return noneUri; }

            set { noneUri = value; }

        }
        [Category("URI")]
        public Uri Uri
        {

            get { return uri; }

            set { uri = value; }

        }
        public bool IsEmpty
        {

            get { return isEmpty; }

            set { isEmpty = value; }

        }

    }
}
