using System;
using System.ServiceModel.Web;

namespace BrabeZa
{
    /// <summary>
    /// Serializable snapshot of a WebOperationContext. It holds one proxy for each of the four
    /// request and response contexts.
    /// </summary>
    [Serializable]
    public class WebOperationContextProxy : DataProxy<System.ServiceModel.Web.WebOperationContext>
    {
        /// <summary>
        /// member variable for the 'incoming web request context'
        /// </summary>
        IncomingWebRequestContextProxy inReqContext;

        /// <summary>
        /// member variable for the 'incoming web response context'
        /// </summary>
        IncomingWebResponseContextProxy inRspContext;

        /// <summary>
        /// member variable for the 'outgoing web request context'
        /// </summary>
        OutgoingWebRequestContextProxy outReqContext;

        /// <summary>
        /// member variable for the 'outgoing web response context'
        /// </summary>
        OutgoingWebResponseContextProxy outRspContext;

        public WebOperationContextProxy()
        {

        }

        /// <summary>
        /// constructor for the incoming web operation context proxy
        /// </summary>
        /// <param name="be">the WebOperationContext object</param>
        public WebOperationContextProxy(System.ServiceModel.Web.WebOperationContext be)
            : base(be)
        {

        }

        /// <summary>
        /// Each context is wrapped only when item supplies it. A missing one leaves its property
        /// null, so readers must check each of the four for null.
        /// </summary>
        protected override void Init()
        {
            if (item.IncomingRequest != null)
                IncomingRequest = new IncomingWebRequestContextProxy(item.IncomingRequest);

            if (item.IncomingResponse != null)
                IncomingResponse = new IncomingWebResponseContextProxy(item.IncomingResponse);

            if (item.OutgoingRequest != null)
                OutgoingRequest = new OutgoingWebRequestContextProxy(item.OutgoingRequest);

            if (item.OutgoingResponse != null)
                OutgoingResponse = new OutgoingWebResponseContextProxy(item.OutgoingResponse);
        }

        #region property accessors

        /// <summary>
        /// gets or sets the incoming web request context 
        /// </summary>
        public IncomingWebRequestContextProxy IncomingRequest
        {
            get { return inReqContext; }
            set { inReqContext = value; }
        }

        /// <summary>
        /// gets or sets the incoming web response context 
        /// </summary>
        public IncomingWebResponseContextProxy IncomingResponse
        {
            get { return inRspContext; }
            set { inRspContext = value; }
        }

        /// <summary>
        /// gets or sets the outgoing web request context 
        /// </summary>
        public OutgoingWebRequestContextProxy OutgoingRequest
        {
            get { return outReqContext; }
            set { outReqContext = value; }
        }

        /// <summary>
        /// gets or sets the outgoing web response context 
        /// </summary>
        public OutgoingWebResponseContextProxy OutgoingResponse
        {
            get { return outRspContext; }
            set { outRspContext = value; }
        }
        #endregion property accessors
    }
}
