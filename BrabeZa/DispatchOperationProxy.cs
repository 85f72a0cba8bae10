/*
 * Flattens a dispatcher DispatchOperation into a serializable record for a property view. Init
 * copies the operation's flags, actions and impersonation setting directly and wraps each fault
 * contract in a FaultContractInfoProxy. Parameter inspectors, call-context initializers, the
 * invoker and the formatter are reduced to the short names of their runtime types. The Category
 * attributes sort the properties into groups in any grid that honors CategoryAttribute, and
 * properties without one fall under that grid's default group.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class DispatchOperationProxy : DataProxy<DispatchOperation>
    {
        /// <summary>
        /// Each field backs the property of the same name; holding strings instead of inspector,
        /// invoker and formatter objects keeps the record free of live dispatcher objects.
        /// </summary>
        string name;
        Collection<string> callContextInitializers;        
        Collection<FaultContractInfoProxy> faultContractInfos;
        string formatter;  
        string invoker;        
        Collection<string> parameterInspectors;
        ImpersonationOption impersonation;
        bool autoDisposeParameters;
        bool deserializeRequest;
        bool isTerminating;
        bool releaseInstanceAfterCall;
        bool releaseInstanceBeforeCall;
        bool serializeReply;
        string action;
        string replyAction;
        bool isOneWay;        
        bool transactionAutoComplete;
        bool transactionRequired;

        public DispatchOperationProxy()
        {
        }

        public DispatchOperationProxy(DispatchOperation item)
            : base(item)
        {

        }

        protected override void Init()
        {
            this.Name = item.Name;
            this.Action = item.Action;
            this.AutoDisposeParameters = item.AutoDisposeParameters;
            this.DeserializeRequest = item.DeserializeRequest;
            this.IsOneWay = item.IsOneWay;            
            this.IsTerminating = item.IsTerminating;
            this.ReleaseInstanceAfterCall = item.ReleaseInstanceAfterCall;
            this.ReleaseInstanceBeforeCall = item.ReleaseInstanceBeforeCall;
            this.ReplyAction = item.ReplyAction;
            this.SerializeReply = item.SerializeReply;
            this.TransactionAutoComplete = item.TransactionAutoComplete;
            this.TransactionRequired = item.TransactionRequired;
            this.Impersonation = item.Impersonation;
            // Only the runtime class name is kept, without namespace or state. An inspector whose
            // class is Audit in namespace A.B is listed as Audit, and two inspectors of the same
            // class give two equal entries, in the inspectors' order.
            this.ParameterInspectors = new Collection<string>();
            foreach (IParameterInspector pi in item.ParameterInspectors)
            {
                this.ParameterInspectors.Add( pi.GetType().Name);
            }
            // Invoker and Formatter stay null when the operation has none, so a viewer sees an
            // empty value and not a type name.
            if (item.Invoker != null)
            this.Invoker = item.Invoker.GetType().Name;

            if (item.Formatter != null)
            this.Formatter = item.Formatter.GetType().Name;

            // Each collection is created anew on every Init, so entries never pile up across
            // calls.
            this.FaultContractInfos = new Collection<FaultContractInfoProxy>();
            foreach(FaultContractInfo fci in item.FaultContractInfos)
            {
                // An empty FaultContractInfos yields an empty collection, not null.
                this.FaultContractInfos.Add(new FaultContractInfoProxy(fci));
            }

            this.CallContextInitializers = new Collection<string>();
            foreach (ICallContextInitializer ci in item.CallContextInitializers)
            {
                this.CallContextInitializers.Add(ci.GetType().Name);
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Collection<string> CallContextInitializers
        {
            get { return callContextInitializers; }
            set { callContextInitializers = value; }
        }       
   
        public Collection<FaultContractInfoProxy> FaultContractInfos
        {
            get { return faultContractInfos; }
            set { faultContractInfos = value; }
        }      

        public string Formatter
        {
            get { return formatter; }
            set { formatter = value; }
        }       

        public string Invoker
        {
           get { return invoker; }
            set { invoker = value; }
        }      

        public Collection<string> ParameterInspectors
        {
            get { return parameterInspectors; }
            set { parameterInspectors = value; }
        }
        /// <summary>
        /// Impersonation is the ImpersonationOption enum value copied straight from the operation.
        /// </summary>
        [Category("Security")]
        public ImpersonationOption Impersonation
        {
            get { return impersonation; }
            set { impersonation = value; }
        }
        /// <summary>
        /// Properties whose category strings match exactly are grouped together, so a new property
        /// meant for this group must repeat the text verbatim.
        /// </summary>
        [Category("Instance Proprties")]
        public bool AutoDisposeParameters
        {
           get { return autoDisposeParameters; }
           set { autoDisposeParameters = value; }
        }
        [Category("Instance Proprties")]
        public bool DeserializeRequest
        {
            get { return deserializeRequest; }
            set { deserializeRequest = value; }
        }
        [Category("Instance Proprties")]
        public bool IsTerminating
        {
            get { return isTerminating; }
            set { isTerminating = value; }
        }
        [Category("Instance Proprties")]
        public bool ReleaseInstanceAfterCall
        {
            get { return releaseInstanceAfterCall; }
            set { releaseInstanceAfterCall = value; }
        }
        [Category("Instance Proprties")]
        public bool ReleaseInstanceBeforeCall
        {
            get { return releaseInstanceBeforeCall; }
            set { releaseInstanceBeforeCall = value; }
        }
        [Category("Instance Proprties")]
        public bool SerializeReply
        {
            get { return serializeReply; }
            set { serializeReply = value; }
        }
        /// <summary>
        /// Action and ReplyAction are copied unchanged from the operation, including null.
        /// </summary>
        [Category("Message Proprties")]
        public string Action
        {
            get { return action; }
            set { action = value; }
        }
        [Category("Message Proprties")]
        public string ReplyAction
        {
            get { return replyAction; }
            set { replyAction = value; }
        }
        [Category("Message Proprties")]
        public bool IsOneWay
        {
            get { return isOneWay; }
            set { isOneWay = value; }
        }
        /// <summary>
        /// Only the two transaction booleans are copied; no transaction state of a call is
        /// captured.
        /// </summary>
        [Category("Transaction")]
        public bool TransactionAutoComplete
        {
            get { return transactionAutoComplete; }
            set { transactionAutoComplete = value; }
        }
        [Category("Transaction")]
        public bool TransactionRequired
        {
            get { return transactionRequired; }
            set { transactionRequired = value; }
        }

        
    }
}
