/*
 * Holds a serializable copy of the values of a WCF outgoing web response context, so they can be
 * shown after the live object is out of reach. Init reads each value of the wrapped item into a
 * plain field, and the matching properties expose those fields. The ExpandableObjectConverter
 * attribute lets a property grid show this object as an expandable node.
 */
using System;
using System.ServiceModel.Web;

namespace BrabeZa
{
    /// <summary>
    /// the proxy cllass for serializing the
    /// outging web response context object
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
    public sealed class OutgoingWebResponseContextProxy: DataProxy<System.ServiceModel.Web.OutgoingWebResponseContext>
    {
        long contentLength;
        string contentType;
        string eTag;
        System.Net.WebHeaderCollection headers;
        DateTime lastModified;
        string location;
        System.Net.HttpStatusCode statusCode;
        string statusDescription;
        bool suppressBody;

        public OutgoingWebResponseContextProxy()
        {

        }

        /// <summary>
        /// constructor for the outgoing web response context proxy
        /// </summary>
        /// <param name="item">the OutgoingWebResponseContext obj</param>
        public OutgoingWebResponseContextProxy(OutgoingWebResponseContext item)
            : base(item)
        {

        }

        /// <summary>
        /// Copies the values in a fixed order inside a try with an empty catch. If one getter
        /// throws, the rest are skipped and keep their defaults. For example, a throw while reading
        /// ETag leaves Location, StatusDescription and ContentType... no: ContentType and Headers
        /// are already set, while the later fields stay null, zero, DateTime.MinValue or false.
        /// </summary>
        protected override void Init()
        {
            try
            {
                ContentType = item.ContentType;
                Headers = item.Headers;
                ETag = item.ETag;
                Location = item.Location;
                StatusCode = item.StatusCode;
                StatusDescription = item.StatusDescription;
                LastModified = item.LastModified;
                SuppressEntityBody = item.SuppressEntityBody;
                // ContentLength is read last, so a throw from any earlier getter leaves it at 0.
                ContentLength = item.ContentLength;
            }
            catch 
            {
            }
        }

        #region property accessors
        public long ContentLength
        {
            get { return contentLength; }
            set { contentLength = value; }
        }

        public string ContentType
        {
            get { return contentType; }
            set { contentType = value; }
        }

        public string ETag
        {
            get { return eTag; }
            set { eTag = value; }
        }

        public System.Net.WebHeaderCollection Headers
        {
            get { return headers; }
            set { headers = value; }
        }

        public DateTime LastModified
        {
            get { return lastModified; }
            set { lastModified = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public System.Net.HttpStatusCode StatusCode
        {
            get { return statusCode; }
            set { statusCode = value; }
        }

        public string StatusDescription
        {
            get { return statusDescription; }
            set { statusDescription = value; }
        }

        /// <summary>
        /// Stores the context's SuppressEntityBody value in the suppressBody field.
        /// </summary>
        public bool SuppressEntityBody
        {
            get { return suppressBody; }
            set { suppressBody = value; }
        }
        #endregion property accessors
    }
}
