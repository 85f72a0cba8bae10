/*
 * Snapshots the five settings of a ServiceDebugBehavior into serializable fields: the HTTP and
 * HTTPS help-page switches with their URLs, and the fault-detail switch. Init copies each value
 * unchanged, and the Description attributes supply the help text shown for each property.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrabeZa
{
    [Serializable]
    public sealed class ServiceDebugBehaviorProxy : DataProxy<ServiceDebugBehavior>
    {
        bool httpHelpPageEnabled;
        Uri httpHelpPageUrl;        
        bool httpsHelpPageEnabled;
        Uri httpsHelpPageUrl;
        bool includeExceptionDetailInFaults;

        public ServiceDebugBehaviorProxy()
        {
        }

        public ServiceDebugBehaviorProxy(ServiceDebugBehavior sdb): base(sdb)
        {
            
        }

        protected override void Init()
        {
            // Each enabled flag and its URL are copied independently, so the proxy can show a URL
            // next to a disabled page, or an enabled page with a null URL, just as the behavior
            // holds them.
            this.HttpHelpPageEnabled = item.HttpHelpPageEnabled;
            this.HttpHelpPageUrl = item.HttpHelpPageUrl;
            this.HttpsHelpPageEnabled = item.HttpsHelpPageEnabled;
            this.HttpsHelpPageUrl = item.HttpsHelpPageUrl;
            // Copied as a plain boolean that shows whether faults sent to clients carry exception
            // details.
            this.IncludeExceptionDetailInFaults = item.IncludeExceptionDetailInFaults;
        }

        /// <summary>
        /// Attribute arguments must be constants; the + between string literals is folded at
        /// compile time into one constant, which lets the long text span several lines.
        /// </summary>
        [Description("Gets or sets a value that controls whether Windows Communication Foundation "+

"(WCF) publishes an HTML help page at the address controlled by the "+

"System.ServiceModel.Description.ServiceDebugBehavior.HttpHelpPageUrl "+

"property.")]
        public bool HttpHelpPageEnabled
        {
            get { return httpHelpPageEnabled; }
            set { httpHelpPageEnabled = value; }
        }

        [Description("Gets or sets the location at which the HTML help file is published.")]
        public Uri HttpHelpPageUrl
        {
            get { return httpHelpPageUrl; }
            set { httpHelpPageUrl = value; }
        }

        [Description("Gets or sets a value that specifies whether Windows Communication "+

"Foundation (WCF) returns an HTML help file over HTTPS at the address "+

"controlled by the "+

"System.ServiceModel.Description.ServiceDebugBehavior.HttpsHelpPageUrl "+

"property.")]
        public bool HttpsHelpPageEnabled
        {
            get { return httpsHelpPageEnabled; }
            set { httpsHelpPageEnabled = value; }
        }

        [Description("Gets or sets the location at which an HTML file is published for retrieval using HTTPS. ")]

        public Uri HttpsHelpPageUrl
        {
            get { return httpsHelpPageUrl; }
            set { httpsHelpPageUrl = value; }
        }

        [Description("Gets or sets a value that specifies whether to include managed exception "+

"information in the detail of SOAP faults returned to the client for "+

"debugging purposes.")]

        public bool IncludeExceptionDetailInFaults
        {
            get { return includeExceptionDetailInFaults; }
            set { includeExceptionDetailInFaults = value; }
        }
       
    }
}
