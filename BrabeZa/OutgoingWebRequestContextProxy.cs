/*
 * Copies the header values of a WCF OutgoingWebRequestContext into a serializable object. The
 * TypeConverter attribute with ExpandableObjectConverter lets a property grid show this object as
 * an expandable node. Init copies the values in order inside a try block whose catch ignores every
 * exception, so a failure ends the copying and leaves each later property at its default value.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.ComponentModel;
using System.Net;

namespace BrabeZa
{
    [Serializable]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public sealed class OutgoingWebRequestContextProxy : DataProxy<OutgoingWebRequestContext>
    {

        private string _accept;
        private long _contentLength;
        private string _contentType;
        /// <summary>
        /// Holds the same WebHeaderCollection reference as the source context, not a copy of it.
        /// </summary>
        private WebHeaderCollection _headers;
        private string _ifMatch;
        private string _ifModifiedSince;
        private string _ifNoneMatch;
        private string _ifUnmodifiedSince;
        private string _method;
        private bool _suppressEntityBody;
        private string _userAgent;

        /// <summary>
        /// Constructor
        /// </summary>
        public OutgoingWebRequestContextProxy() : base() { }

        /// <summary>
        /// Overloaded constructor takes the real object.
        /// </summary>
        /// <param name="item"></param>
        public OutgoingWebRequestContextProxy(OutgoingWebRequestContext item)
            : base(item)
        {
        }
        protected override void Init()
        {
            // The empty catch stops at the first getter that throws. For example, if ContentType
            // throws, Accept is already set, while every property from ContentType through
            // ContentLength stays null, false or 0.
            try
            {
                this.Accept = item.Accept;
                this.ContentType = item.ContentType;
                this.Headers = item.Headers;
                this.IfMatch = item.IfMatch;
                this.IfModifiedSince = item.IfModifiedSince;
                this.IfNoneMatch = item.IfNoneMatch;
                this.IfUnmodifiedSince = item.IfUnmodifiedSince;
                this.Method = item.Method;
                this.SuppressEntityBody = item.SuppressEntityBody;
                this.UserAgent = item.UserAgent;
                // Because ContentLength is read last, a failure here still leaves all the other
                // values already copied.
                this.ContentLength = item.ContentLength;
            }
            catch{ }
        }

        public string Accept { get { return this._accept; } set { this._accept = value; } }
        public long ContentLength { get { return this._contentLength; } set { this._contentLength = value; } }
        public string ContentType { get { return this._contentType; } set { this._contentType = value; } }
        public WebHeaderCollection Headers { get { return this._headers; } set { this._headers = value; } }
        public string IfMatch { get { return this._ifMatch; } set { this._ifMatch = value; } }
        public string IfModifiedSince { get { return this._ifModifiedSince; } set { this._ifModifiedSince = value; } }
        public string IfNoneMatch { get { return this._ifNoneMatch; } set { this._ifNoneMatch = value; } }
        public string IfUnmodifiedSince { get { return this._ifUnmodifiedSince; } set { this._ifUnmodifiedSince = value; } }
        public string Method { get { return this._method; } set { this._method = value; } }
        public bool SuppressEntityBody { get { return this._suppressEntityBody; } set { this._suppressEntityBody = value; } }
        public string UserAgent { get { return this._userAgent; } set { this._userAgent = value; } }
    }
}
