/*
 * Reads the settings of a WCF web response context into plain get/set properties, so that they can
 * be held by a serializable object and shown as an expandable node. Init reads each value from the
 * wrapped item, in a fixed order, inside one catch-all block.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.ServiceModel.Web;

namespace BrabeZa
{
    /// <summary>
    /// The values live in ordinary private fields, and ExpandableObjectConverter lets a property
    /// grid expand the object into these properties.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class IncomingWebResponseContextProxy : DataProxy<IncomingWebResponseContext>
    {
        public IncomingWebResponseContextProxy() : base() { }
        public IncomingWebResponseContextProxy(IncomingWebResponseContext item) : base(item) { }

        protected override void Init()
        {
            // Any exception stops the reading at that step and is swallowed, so properties not yet
            // reached keep their defaults: if StatusCode throws, StatusCode stays 0,
            // StatusDescription null and ContentLength 0.
            try
            {
                ContentType = item.ContentType;
                Headers = item.Headers;
                ETag = item.ETag;
                Location = item.Location;
                StatusCode = item.StatusCode;
                StatusDescription = item.StatusDescription;
                // ContentLength is read last: a response without that header, such as a chunked one,
                // throws here once the rest is copied.
                ContentLength = item.ContentLength;
            }
            catch { }
        }

        /// <summary>
        /// Stays 0 when Init never reaches it, so a zero length cannot be told apart from a missing
        /// header.
        /// </summary>
        private long contentLength;
        public long ContentLength { get { return contentLength; } set { contentLength = value; } }

        private string contentType;
        public string ContentType { get { return contentType; } set { contentType = value; } }

        private string eTag;
        public string ETag { get { return eTag; } set { eTag = value; } }

        private WebHeaderCollection headers;
        public WebHeaderCollection Headers { get { return headers; } set { headers = value; } }

        private string location;
        public string Location { get { return location; } set { location = value; } }

        private HttpStatusCode statusCode;
        public HttpStatusCode StatusCode { get { return statusCode; } set { statusCode = value; } }

        private string statusDescription;
        public string StatusDescription { get { return statusDescription; } set { statusDescription = value; } }
    }
}
