/*
 * Mirrors the three default format settings of a WCF WebHttpBehavior as a serializable object.
 * Init copies the body style and the request and response formats from the inherited item member.
 * The class is not sealed and its properties are virtual, so a derived class can override them.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.ServiceModel.Configuration;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public class WebHttpBehaviorProxy : DataProxy<WebHttpBehavior>
    {
        private WebMessageBodyStyle _defaultBodyStyle;
        private WebMessageFormat _defaultOutgoingRequestFormat;
        private WebMessageFormat _defaultOutgoingResponseFormat;

        public WebHttpBehaviorProxy()
            : base()
        {
        }
        public WebHttpBehaviorProxy(WebHttpBehavior be)
            : base(be)
        {
        }
        protected override void Init()
        {
            // For a behavior left at its defaults, this copies Bare, Xml and Xml.
            DefaultBodyStyle = item.DefaultBodyStyle;
            DefaultOutgoingRequestFormat = item.DefaultOutgoingRequestFormat;
            DefaultOutgoingResponseFormat = item.DefaultOutgoingResponseFormat;
        }

        /// <summary>
        /// Virtual, so a derived proxy may change what is stored or reported.
        /// </summary>
        [Description("Gets and sets the default message body style.")]
        public virtual WebMessageBodyStyle DefaultBodyStyle {
          get { return _defaultBodyStyle; }
          set { _defaultBodyStyle = value; }
        }
        [Description("Gets and sets the default outgoing request format.")]
        public virtual WebMessageFormat DefaultOutgoingRequestFormat
        {
          get { return _defaultOutgoingRequestFormat; }
          set { _defaultOutgoingRequestFormat = value; }
        }
        [Description("Gets and sets the default outgoing response format.")]
        public virtual WebMessageFormat DefaultOutgoingResponseFormat
        {
          get { return _defaultOutgoingResponseFormat; }
          set { _defaultOutgoingResponseFormat = value; }
        }
    }
}
