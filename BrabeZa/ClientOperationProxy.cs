/*
 * Copies the settings of a WCF client operation into plain get/set properties that can be
 * serialized. Init reads the inherited item and fills each backing field through its property
 * setter. Flags and action strings are copied by value, and the MethodInfo values are copied as
 * references. Fault contracts are wrapped one by one in FaultContractInfoProxy, and the formatter
 * and each parameter inspector are reduced to the short name of their runtime type. The properties
 * do no checks, so anything assigned after Init replaces the copied value.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.ServiceModel.Dispatcher;

namespace BrabeZa {
    /// <summary>
    /// 包裝 <see cref="System.ServiceModel.Dispatcher.ClientOperation"/> 以方便物件序列化。
    /// </summary>
    [Serializable]
    public sealed class ClientOperationProxy : DataProxy<ClientOperation> {
        /// <summary>
        /// 建構函式。
        /// </summary>
        public ClientOperationProxy() {
        }

        /// <summary>
        /// 建構函式。
        /// </summary>
        /// <param name="item">指定一 <see cref="System.ServiceModel.Dispatcher.ClientOperation"/> 物件。</param>
        public ClientOperationProxy(ClientOperation item)
            : base(item) {
        }

        /// <summary>
        /// 初始化物件。
        /// </summary>
        protected override void Init() {
            // Init reads every member from the inherited item field without a null check, so it
            // needs item to be set before it runs.
            Action = item.Action;
            // BeginMethod, EndMethod and SyncMethod receive the same MethodInfo instances the
            // source holds, not names or copies of them.
            BeginMethod = item.BeginMethod;
            DeserializeReply = item.DeserializeReply;
            EndMethod = item.EndMethod;

            // A fresh collection is built on each Init call, so an earlier list is replaced rather
            // than appended to. A source with no fault contracts yields an empty, non-null
            // collection.
            FaultContractInfos = new Collection<FaultContractInfoProxy>();
            // Each fault contract is wrapped in its own FaultContractInfoProxy in source order,
            // one proxy per entry.
            foreach (var it in item.FaultContractInfos) FaultContractInfos.Add(new FaultContractInfoProxy(it));

            // Only the short type name is kept: a formatter of type Some.Namespace.MyFormatter is
            // stored as "MyFormatter", without namespace or assembly. When the source has no
            // formatter, the property is left untouched.
            if (item.Formatter != null) Formatter = item.Formatter.GetType().Name;

            IsInitiating = item.IsInitiating;
            IsOneWay = item.IsOneWay;
            IsTerminating = item.IsTerminating;
            Name = item.Name;

            // Inspectors are recorded by runtime type name only, one string per inspector in
            // order. Two inspectors of the same type therefore produce two identical entries.
            ParameterInspectors = new Collection<string>();
            foreach (var it in item.ParameterInspectors) ParameterInspectors.Add(it.GetType().Name);

            ReplyAction = item.ReplyAction;
            SerializeRequest = item.SerializeRequest;
            SyncMethod = item.SyncMethod;
        }

        /// <summary>
        /// Backing fields for the public properties below. Each property reads and writes exactly
        /// one of them directly, with no validation.
        /// </summary>
        private string action;
        private MethodInfo beginMethod;
        private bool deserializeReply;
        private MethodInfo endMethod;
        /// <summary>
        /// Holds FaultContractInfoProxy wrappers rather than the framework's FaultContractInfo
        /// objects.
        /// </summary>
        private Collection<FaultContractInfoProxy> faultContractInfos;
        /// <summary>
        /// Formatter and the inspector list hold type names as filled by Init, not the objects
        /// themselves.
        /// </summary>
        private string formatter;
        private bool isInitiating;
        private bool isOneWay;
        private bool isTerminating;
        private string name;
        private Collection<string> parameterInspectors;
        private string replyAction;
        private bool serializeRequest;
        private MethodInfo syncMethod;

        /// <summary>
        /// 取得動作名稱 <see cref="System.String"/>。
        /// </summary>
        [Description("Gets the action of the operation.")]
        public string Action { get => action; set => action = value; }

        /// <summary>
        /// 取得或設定非同步開始方法 <see cref="System.Reflection.MethodInfo"/>。
        /// </summary>
        [Description("Gets or sets the method associated with an asynchronous operation.")]
        public MethodInfo BeginMethod { get => beginMethod; set => beginMethod = value; }

        /// <summary>
        /// 取得或設定是否將已定義的格式器用於即將到來的訊息 <see cref="System.Boolean"/>。
        /// </summary>
        [Description("Gets or sets a value that indicates whether the System.ServiceModel.Dispatcher.ClientOperation.Formatter property value is used to deserialize the reply message.")]
        public bool DeserializeReply { get => deserializeReply; set => deserializeReply = value; }

        /// <summary>
        /// 取得或設定非同步中斷方法 <see cref="System.Reflection.MethodInfo"/>。
        /// </summary>
        [Description("Gets or sets the method that implements the asynchronous end method for the operation.")]
        public MethodInfo EndMethod { get => endMethod; set => endMethod = value; }

        /// <summary>
        /// 取得例外集合 <see cref="System.Collections.ObjectModel.Collection{FaultContractInfoProxy}"/>。
        /// </summary>
        [Description("Gets a collection of System.ServiceModel.Dispatcher.FaultContractInfo objects that represent the specified SOAP faults for this operation.")]
        public Collection<FaultContractInfoProxy> FaultContractInfos { get => faultContractInfos; set => faultContractInfos = value; }

        /// <summary>
        /// 取得或設定格式器 <see cref="System.String"/>。
        /// </summary>
        [Description("Gets or sets the formatter that serializes objects into messages and deserializes messages into objects.")]
        public string Formatter { get => formatter; set => formatter = value; }

        /// <summary>
        /// 取得或設定是否可藉由傳至此操作的訊息開始交談 <see cref="System.Boolean"/>。
        /// </summary>
        [Description("Gets or sets a value that indicates whether a session can be started by a message to this operation.")]
        public bool IsInitiating { get => isInitiating; set => isInitiating = value; }

        /// <summary>
        /// 取得或設定是否為單向型操作 <see cref="System.Boolean"/>。
        /// </summary>
        [Description("Gets or sets a value that indicates if the operation is a one-way operation.")]
        public bool IsOneWay { get => isOneWay; set => isOneWay = value; }

        /// <summary>
        /// 取得或設定是否為結束交談的操作 <see cref="System.Boolean"/>。
        /// </summary>
        [Description("Gets or sets a value that indicates if this operation is the last one in a session.")]
        public bool IsTerminating { get => isTerminating; set => isTerminating = value; }

        /// <summary>
        /// 取得操作名稱 <see cref="System.String"/>。
        /// </summary>
        [Description("Gets the name of the operation.")]
        public string Name { get => name; set => name = value; }

        /// <summary>
        /// 取得或設定參數檢驗器 <see cref="System.Collections.ObjectModel.Collection{string}"/>。
        /// </summary>
        [Description("Gets or sets a collection of System.ServiceModel.Dispatcher.IParameterInspector objects that can inspect and modify inbound and outbound objects for a particular client method.")]
        public Collection<string> ParameterInspectors { get => parameterInspectors; set => parameterInspectors = value; }

        /// <summary>
        /// 取得回應的動作 <see cref="System.String"/>。
        /// </summary>
        [Description("Gets the action of the reply message for this operation.")]
        public string ReplyAction { get => replyAction; set => replyAction = value; }

        ///<summary>
        ///取得或設定序列化接收訊息之物件的格式器是否可以啟動之值 <see cref="System.Boolean"/>。
        ///</summary>
        ///<returns>若要允許格式器啟動以序列化訊息中的物件則為 true；否則為 false。預設值為 true。</returns>
        [Description("Gets or sets a value that specifies whether the System.ServiceModel.Dispatcher.ClientOperation.Formatter object serializes an outbound message.")]
        public bool SerializeRequest { get => serializeRequest; set => serializeRequest = value; }

        /// <summary>
        ///取得或設定會同步化處理以叫用此作業用戶端方法 <see cref="System.Reflection.MethodInfo"/>。
        ///</summary>
        ///<returns>與方法相關聯的 System.Reflection.MethodInfo。</returns>
        [Description("Gets or sets the method that is associated with this operation.")]
        public MethodInfo SyncMethod { get => syncMethod; set => syncMethod = value; }
    }
}
