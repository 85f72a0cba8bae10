/*
 * Captures a WCF DispatchOperation's settings in a serializable object whose plain properties can
 * be shown and edited in a PropertyGrid. The constructor that takes a DispatchOperation passes it
 * to the DataProxy base, and Init then copies scalar values from that item into local fields.
 * Runtime objects attached to the operation (parameter inspectors, call context initializers,
 * invoker, formatter) are kept only as their type names. Fault contracts are wrapped one by one in
 * FaultContractInfoProxy. After Init the proxy's values are independent fields, so editing a
 * property never writes back to the DispatchOperation.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Collections.ObjectModel;

namespace BrabeZa
{
    /// <summary>
    /// For serialization to work, every field must itself be serializable, which is why the
    /// collections hold strings and FaultContractInfoProxy rather than the operation's runtime
    /// objects.
    /// </summary>
    [Serializable]
    public sealed class DispatchOperationProxy:DataProxy<DispatchOperation>
    {
        // Fields
        string name;
        bool autoDisposeParameters;
        string action;
        Collection<string> callContextInitializers;
        bool deserializeRequest;
        ImpersonationOption impersonation;
        bool isOneWay;
        bool isTerminating;
        string replyAction;
        bool releaseInstanceAfterCall;
        bool releaseInstanceBeforeCall;
        bool transactionAutoComplete;
        bool transactionRequired;
        Collection<FaultContractInfoProxy> faultContractInfos;
        string formatter;
        string invoker;
        Collection<string> parameterInspectors;
        bool serializeReply;

        // Constructors
        public DispatchOperationProxy(){}

        /// <summary>
        /// Represents a System.ServiceModel.Dispatcher.DispatchOperation 
        /// </summary>
        /// <param name="item">A System.ServiceModel.Dispatcher.DispatchOperation</param>
        public DispatchOperationProxy(DispatchOperation item)
            :base(item)
        {
        }

        /// <summary>
        /// Reads the base field item, so it needs the DispatchOperation passed through the base
        /// constructor; the parameterless constructor sets nothing itself and leaves every field at
        /// its default.
        /// </summary>
        protected override void Init()
        {
            this.Name = this.item.Name;
            this.Action = this.item.Action;
            this.AutoDisposeParameters = this.item.AutoDisposeParameters;
            this.DeserializeRequest = this.item.DeserializeRequest;
            this.IsOneWay = this.item.IsOneWay;
            this.IsTerminating = this.item.IsTerminating;
            this.ReleaseInstanceAfterCall = this.item.ReleaseInstanceAfterCall;
            this.ReleaseInstanceBeforeCall = this.item.ReleaseInstanceBeforeCall;
            this.ReplyAction = this.item.ReplyAction;
            this.SerializeReply = this.item.SerializeReply;
            this.TransactionAutoComplete = this.item.TransactionAutoComplete;
            this.TransactionRequired = this.item.TransactionRequired;
            this.Impersonation = this.item.Impersonation;
            // A new collection is created here, so running Init again replaces the list rather
            // than appending to it.
            this.ParameterInspectors = new Collection<string>();
            // Only the short runtime type name is kept: an inspector of type A.B.LogInspector
            // becomes "LogInspector", and two inspectors of the same type give two identical
            // entries.
            foreach(IParameterInspector p in this.item.ParameterInspectors)
                this.ParameterInspectors.Add(p.GetType().Name);

            // When the operation has no invoker, Invoker is left unassigned and stays null on a
            // newly built proxy; Formatter below follows the same rule.
            if(item.Invoker != null)
                this.Invoker = item.Invoker.GetType().Name;
            if(item.Formatter != null)
            this.Formatter = item.Formatter.GetType().Name;
            // Each FaultContractInfo gets its own FaultContractInfoProxy, so the list keeps the
            // operation's order and count.
            this.FaultContractInfos = new Collection<FaultContractInfoProxy>();
            foreach (FaultContractInfo fci in item.FaultContractInfos)
                this.FaultContractInfos.Add(new FaultContractInfoProxy(fci));

            // Same name-only capture as the parameter inspectors, in the order the runtime lists
            // the initializers.
            this.CallContextInitializers = new Collection<string>();
            foreach (ICallContextInitializer cci in this.item.CallContextInitializers)
                this.CallContextInitializers.Add(cci.GetType().Name);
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
        /// The Category attribute groups the property under that heading in a PropertyGrid;
        /// properties sharing a heading must use exactly the same string.
        /// </summary>
        [System.ComponentModel.Category("Security")]
        public ImpersonationOption Impersonation
        {
            get { return impersonation; }
            set { impersonation = value; }
        }


        /// <summary>
        /// These six properties are grouped because their category strings match character for
        /// character; changing one spelling would split it into a separate heading.
        /// </summary>
        [System.ComponentModel.Category("Instance Proprties")]
        public bool AutoDisposeParameters
        {
            get { return autoDisposeParameters; }
            set { autoDisposeParameters = value; }
        }
        [System.ComponentModel.Category("Instance Proprties")]
        public bool DeserializeRequest
        {
          get { return deserializeRequest; }
          set { deserializeRequest = value; }
        }
        [System.ComponentModel.Category("Instance Proprties")]
        public bool IsTerminating
        {
          get { return isTerminating; }
          set { isTerminating = value; }
        }
        [System.ComponentModel.Category("Instance Proprties")]
        public bool ReleaseInstanceAfterCall
        {
          get { return releaseInstanceAfterCall; }
          set { releaseInstanceAfterCall = value; }
        }
        [System.ComponentModel.Category("Instance Proprties")]
        public bool ReleaseInstanceBeforeCall
        {
          get { return releaseInstanceBeforeCall; }
          set { releaseInstanceBeforeCall = value; }
        }
        [System.ComponentModel.Category("Instance Proprties")]
        public bool SerializeReply
        {
          get { return serializeReply; }
          set { serializeReply = value; }
        }

        /// <summary>
        /// Action, ReplyAction and IsOneWay share this heading.
        /// </summary>
        [System.ComponentModel.Category("Message Proprties")]
        public string Action
        {
          get { return action; }
          set { action = value; }
        }

        [System.ComponentModel.Category("Message Proprties")]
        public string ReplyAction
        {
          get { return replyAction; }
          set { replyAction = value; }
        }

        [System.ComponentModel.Category("Message Proprties")]
        public bool IsOneWay
        {
            get { return isOneWay; }
            set { isOneWay = value; }
        }

        /// <summary>
        /// Both transaction flags share this heading.
        /// </summary>
        [System.ComponentModel.Category("Transaction")]
        public bool TransactionAutoComplete
        {
          get { return transactionAutoComplete; }
          set { transactionAutoComplete = value; }
        }

        [System.ComponentModel.Category("Transaction")]
        public bool TransactionRequired
        {
            get { return transactionRequired; }
            set { transactionRequired = value; }
        }
    }
}
