/*
 * Captures the addressing values and per-header details of a WCF message header set in
 * serializable form. Init copies the action, header count, To URI and message version. It wraps
 * FaultTo, From and ReplyTo in EndpointAddressProxy objects and turns RelatesTo and MessageId into
 * strings. It then walks every header by index to build MessageHeaderInfoProxy entries. The loop
 * is bounded by the copied Count property, so Count must be assigned before the collection is
 * filled.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel.Channels;

namespace BrabeZa {
    /// <summary>
    /// 包裝 <see cref="System.ServiceModel.Channels.MessageHeaders"/> 以方便物件序列化。
    /// </summary>
    [Serializable]
    public sealed class MessageHeadersProxy : DataProxy<MessageHeaders> {
        /// <summary>
        /// 建構函式。
        /// </summary>
        public MessageHeadersProxy() {
        }

        /// <summary>
        /// 建構函式。
        /// </summary>
        /// <param name="h">指定一 <see cref="System.ServiceModel.Channels.MessageHeaders"/> 物件。</param>
        public MessageHeadersProxy(MessageHeaders h)
            : base(h) {
        }

        /// <summary>
        /// 初始化物件。
        /// </summary>
        protected override void Init() {
            Action = item.Action;
            // Count is assigned before the header loop because the loop bounds on this property,
            // not on item.Count. Moving this line below the loop would make the loop run against
            // whatever Count held before.
            Count = item.Count;
            // Unlike RelatesTo and MessageId below, these three are wrapped without a null check,
            // so each Init gives FaultTo, From and ReplyTo new proxy instances.
            FaultTo = new EndpointAddressProxy(item.FaultTo);
            From = new EndpointAddressProxy(item.From);
            ReplyTo = new EndpointAddressProxy(item.ReplyTo);
            MessageVersion = new MessageVersionProxy(item.MessageVersion);

            To = item.To;
            // RelatesTo and MessageId are set only when present and are stored in their ToString
            // form; an absent one leaves the string unchanged.
            if (item.RelatesTo != null) RelatesTo = item.RelatesTo.ToString();
            if (item.MessageId != null) MessageId = item.MessageId.ToString();

            MessageHeaderInfos = new Collection<MessageHeaderInfoProxy>();
            // Headers are read by position 0 to Count-1. For example, Count 3 gives proxies for
            // item[0], item[1] and item[2] in that order.
            for (var i = 0; i < Count; i++) MessageHeaderInfos.Add(new MessageHeaderInfoProxy(item[i]));
        }

        private string action;
        private int count;
        private EndpointAddressProxy faultTo;
        private EndpointAddressProxy from;
        private EndpointAddressProxy replyTo;
        /// <summary>
        /// To is the one address kept in its source type, a Uri, rather than a proxy or a string.
        /// </summary>
        private Uri to;
        private MessageVersionProxy messageVersion;
        private string relatesTo;
        private string messageId;
        private Collection<MessageHeaderInfoProxy> messageHeaderInfos;

        /// <summary>
        /// 取得訊息的動作 <see cref="System.String"/>。
        /// </summary>
        public string Action { get => action; set => action = value; }

        /// <summary>
        /// 取得頭檔數目 <see cref="System.Int32"/>。
        /// </summary>
        public int Count { get => count; set => count = value; }

        /// <summary>
        /// 取得或設定錯誤前往的位址 <see cref="BrabeZa.EndpointAddressProxy"/>。
        /// </summary>
        [Category("WS-Addressing")]
        public EndpointAddressProxy FaultTo { get => faultTo; set => faultTo = value; }

        /// <summary>
        /// 取得或設定從何處來的位址 <see cref="BrabeZa.EndpointAddressProxy"/>。
        /// </summary>
        [Category("WS-Addressing")]
        public EndpointAddressProxy From { get => from; set => from = value; }

        /// <summary>
        /// 取得或設定回應的位址 <see cref="BrabeZa.EndpointAddressProxy"/>。
        /// </summary>
        [Category("WS-Addressing")]
        public EndpointAddressProxy ReplyTo { get => replyTo; set => replyTo = value; }

        /// <summary>
        /// 取得或設定傳送、目的端是哪裡 <see cref="System.Uri"/>。
        /// </summary>
        [Category("WS-Addressing")]
        public Uri To { get => to; set => to = value; }

        /// <summary>
        /// 取得或設定訊息版本 <see cref="BrabeZa.MessageVersionProxy"/>。
        /// </summary>
        /// <value>The presentation 訊息的版本。</value>
        public MessageVersionProxy MessageVersion { get => messageVersion; set => messageVersion = value; }

        /// <summary>
        /// 取得或設定訊息相關 <see cref="string"/>。
        /// </summary>
        [Category("WS-Addressing")]
        public string RelatesTo { get => relatesTo; set => relatesTo = value; }

        /// <summary>
        /// 取得或設定訊息的 ID <see cref="string"/>。
        /// </summary>
        [Category("WS-Addressing")]
        public string MessageId { get => messageId; set => messageId = value; }

        ///<summary>
        ///取得頭檔的資訊列表 <see cref="System.Collections.ObjectModel.Collection{MessageHeaderInfoProxy}"/>。
        ///</summary>
        public Collection<MessageHeaderInfoProxy> MessageHeaderInfos { get => messageHeaderInfos; set => messageHeaderInfos = value; }
    }
}
