/*
 * Copies an incoming WCF web request's accept type, content type and length, headers, method, user
 * agent and URI template match into settable properties of a serializable object. Init does the
 * copying, reading them from the item field of the DataProxy base.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using System.Net;
using System.ServiceModel.Description;
using System.ServiceModel.Configuration;
using System.Diagnostics.Contracts;
using System.ServiceModel.Web;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;

namespace BrabeZa
{
    /// <summary>
    /// ExpandableObjectConverter lets designers such as a property grid show these properties as an
    /// expandable node.
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public sealed class IncomingWebRequestContextProxy : DataProxy<IncomingWebRequestContext>
    {
        string accept;

        long contentLength;

        string contentType;

        WebHeaderCollection headers;

        string method;

        UriTemplateMatchProxy uriTemplateMatch;

        string userAgent;

        /// <summary>
        /// Leaves every property at its default, null or zero, until assigned.
        /// </summary>
        public IncomingWebRequestContextProxy()
        {
        }

        public IncomingWebRequestContextProxy(IncomingWebRequestContext item)
            : base(item)
        {
        }

        protected override void Init()
        {
            // The reads run in a fixed order. If any read throws, copying stops there and the
            // exception is discarded, so properties already set keep their values and the rest
            // stay null or zero. For example, a failure reading the template match leaves every
            // property unset.
            try
            {
                // The template match is wrapped in its own proxy rather than stored directly.
                UriTemplateMatch = new UriTemplateMatchProxy(this.item.UriTemplateMatch);
                Accept = this.item.Accept;
                ContentType = this.item.ContentType;
                Headers = this.item.Headers;
                Method = this.item.Method;
                UserAgent = this.item.UserAgent;
                ContentLength = this.item.ContentLength;
            }
            catch
            {
            }
        }

        public string Accept
        {
            get { return this.accept; }
            set { this.accept = value; }
        }

        /// <summary>
        /// Stays 0 if Init fails before its last step.
        /// </summary>
        public long ContentLength
        {
            get { return this.contentLength; }
            set { this.contentLength = value; }
        }

        public string ContentType
        {
            get { return this.contentType; }
            set { this.contentType = value; }
        }

        public WebHeaderCollection Headers
        {
            get { return this.headers; }
            set { this.headers = value; }
        }

        public string Method
        {
            get { return this.method; }
            set { this.method = value; }
        }

        public UriTemplateMatchProxy UriTemplateMatch
        {
            get { return this.uriTemplateMatch; }
            set { this.uriTemplateMatch = value; }
        }

        public string UserAgent
        {
            get { return this.userAgent; }
            set { this.userAgent = value; }
        }
    }
}
