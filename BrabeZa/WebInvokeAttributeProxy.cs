/*
 * Captures the settings of a WebInvoke attribute as a serializable snapshot. Init reads the
 * wrapped item from the DataProxy base and copies the body style, request and response formats,
 * URI template and HTTP method. It also copies the three flags that record whether the style or
 * each format was set explicitly. Every property is a plain accessor over its field. Unlike the
 * other proxies shown, the class is not sealed, so a subclass may extend it.
 */
using System;
using System.ServiceModel.Web;

namespace BrabeZa
{
    [Serializable]
    public class WebInvokeAttributeProxy : DataProxy<WebInvokeAttribute>
    {
        WebMessageBodyStyle bodyStyle;
        bool isBodyStyleSetExplicitly;
        bool isRequestFormatSetExplicitly;
        bool isResponseFormatSetExplicitly;
        string method;
        WebMessageFormat requestFormat;
        WebMessageFormat responseFormat;
        string uriTemplate;

        public WebInvokeAttributeProxy()
        {
        }

        public WebInvokeAttributeProxy(WebInvokeAttribute item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.BodyStyle = item.BodyStyle;
            // The explicit-set flags are copied next to the values they describe, so a format
            // equal to the default can be told apart from one chosen on purpose. For example,
            // RequestFormat may read the same in both cases while IsRequestFormatSetExplicitly
            // differs.
            this.IsBodyStyleSetExplicitly = item.IsBodyStyleSetExplicitly;
            this.IsRequestFormatSetExplicitly = item.IsRequestFormatSetExplicitly;
            this.IsResponseFormatSetExplicitly = item.IsResponseFormatSetExplicitly;
            this.RequestFormat = item.RequestFormat;
            this.ResponseFormat = item.ResponseFormat;
            // UriTemplate and Method are strings copied as they are, including null, with no
            // parsing or validation.
            this.UriTemplate = item.UriTemplate;
            this.Method = item.Method;
        }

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

        /// <summary>
        /// Setting this flag changes only the stored flag; it does not alter BodyStyle.
        /// </summary>
        public bool IsBodyStyleSetExplicitly
        {
            get
            {
                return this.isBodyStyleSetExplicitly;
            }

            set
            {
                isBodyStyleSetExplicitly = value;
            }
        }

        public bool IsRequestFormatSetExplicitly
        {
            get
            {
                return this.isRequestFormatSetExplicitly;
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
                return this.isResponseFormatSetExplicitly;
            }

            set
            {
                isResponseFormatSetExplicitly = value;
            }
        }

        public string Method
        {
            get
            {
                return method;
            }

            set
            {
                method = value;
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
    }
}
