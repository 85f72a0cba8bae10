/*
 * Keeps a UriTemplateMatch's base and request URIs, plus the text of its template, in a
 * serializable proxy.
 */
using System;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class UriTemplateMatchProxy : DataProxy<UriTemplateMatch>
    {
        public UriTemplateMatchProxy()
        {
        }

        public UriTemplateMatchProxy(UriTemplateMatch item)
            : base(item)
        {
        }

        protected override void Init()
        {
            this.BaseUri = item.BaseUri;
            this.RequestUri = item.RequestUri;
            // With no template, the proxy's Template stays null; otherwise the template is kept as
            // its ToString text.
            if (item.Template != null)
                this.Template = item.Template.ToString();
        }

        [Description("Gets the base URI for the template match.")]
        public Uri BaseUri { get; set; }

        [Description("Gets the matched URI.")]
        public Uri RequestUri { get; set; }

        [Description("Gets the UriTemplate instance associated with this match.")]
        public string Template { get; set; }
    }
}
