/*
 * Holds a copy of a WebGetAttribute's URI template, message formats, body style and their
 * explicit-set flags in plain fields, so the values can travel with a serializable object. The
 * item-taking constructor hands the attribute to the DataProxy base, and Init reads it back
 * through the inherited item. The parameterless constructor leaves every field at its default
 * until the setters fill them.
 */
using System;
using System.ServiceModel.Web;
using System.ComponentModel;

namespace BrabeZa
{
    /// <summary>
    /// Serializable snapshot of a WebGetAttribute; unlike the invoke proxy it has no Method, since
    /// GET fixes the verb.
    /// </summary>
    [Serializable]
    public class WebGetAttributeProxy : DataProxy<WebGetAttribute>
    {
        /// <summary>
        /// The backing fields hold only enums, bools and a string, so the class stays serializable.
        /// </summary>
        WebMessageBodyStyle bodyStyle;
        bool isBodyStyleSetExplicitly;
        bool isRequestFormatSetExplicitly;
        bool isResponseFormatSetExplicitly;
        WebMessageFormat requestFormat;
        WebMessageFormat responseFormat;
        string uriTemplate;

        /// <summary>
        /// Leaves both enums at their zero member, every flag false and UriTemplate null.
        /// </summary>
        public WebGetAttributeProxy()
        {

        }
        public WebGetAttributeProxy(WebGetAttribute item)
            : base(item)
        {

        }

        /// <summary>
        /// Copies every setting from the wrapped attribute, together with flags that tell an
        /// explicit value from a default.
        /// </summary>
        protected override void Init()
        {
            // The order of these copies does not matter, because each setter only stores its value
            // and checks no other property.
            this.BodyStyle = item.BodyStyle;
            this.IsBodyStyleSetExplicitly = item.IsBodyStyleSetExplicitly;
            this.IsRequestFormatSetExplicitly = item.IsRequestFormatSetExplicitly;
            this.IsResponseFormatSetExplicitly = item.IsResponseFormatSetExplicitly;
            this.RequestFormat = item.RequestFormat;
            this.ResponseFormat = item.ResponseFormat;
            // The string reference is copied, so a null template stays null.
            this.UriTemplate = item.UriTemplate;
        }
    
        /// <summary>
        /// Only BodyStyle and IsBodyStyleSetExplicitly carry a Description, which property grids
        /// read through System.ComponentModel.
        /// </summary>
        [Description("Gets and sets the body style of the messages that are sent to and from the service operation.")]
        public WebMessageBodyStyle BodyStyle
        {
            get
            {
                return bodyStyle;
            }

            set
            {
                bodyStyle = value;
            }
        }

        [Description("Gets the WebGetAttribute.IsBodyStyleSetExplicitly property.")]
        public bool IsBodyStyleSetExplicitly
        {
            get
            {
                return isBodyStyleSetExplicitly;
            }

            set
            {
                isBodyStyleSetExplicitly = value;
            }
        }

        /// <summary>
        /// The setter stores the flag without checking RequestFormat, so the two can disagree when
        /// they are set separately.
        /// </summary>
        public bool IsRequestFormatSetExplicitly
        {
            get
            {
                return isRequestFormatSetExplicitly;
            }

            set
            {
                isRequestFormatSetExplicitly = value;
            }
        }

        public bool IsResponseFormatSetExplicitly
        {
            get
            {
                return isResponseFormatSetExplicitly;
            }

            set
            {
                isResponseFormatSetExplicitly = value;
            }
        }

        public WebMessageFormat RequestFormat
        {
            get
            {
                return requestFormat;
            }

            set
            {
                requestFormat = value;
            }
        }

        public WebMessageFormat ResponseFormat
        {
            get
            {
                return responseFormat;
            }

            set
            {
                responseFormat = value;
            }
        }

        /// <summary>
        /// No template syntax is checked here, so any string or null is accepted.
        /// </summary>
        public string UriTemplate
        {
            get
            {
                return uriTemplate;
            }

            set
            {
                uriTemplate = value;
            }
        }
    } //WebGetAttribute
}
