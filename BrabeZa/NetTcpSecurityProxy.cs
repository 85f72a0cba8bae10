using System;
using System.ServiceModel;

namespace BrabeZa {
    /// <summary>
    /// 包裝 <see cref="System.ServiceModel.NetTcpSecurity"/> 以方便物件序列化。
    /// </summary>
    [Serializable]
    public sealed class NetTcpSecurityProxy : DataProxy<NetTcpSecurity> {
        /// <summary>
        /// 建構函式。
        /// </summary>
        public NetTcpSecurityProxy() {
        }

        /// <summary>
        /// 建構函式。
        /// </summary>
        /// <param name="item">指定一 <see cref="System.ServiceModel.NetTcpSecurity"/> 物件。</param>
        public NetTcpSecurityProxy(NetTcpSecurity item)
            : base(item) {
        }

        /// <summary>
        /// 初始化物件。
        /// </summary>
        protected override void Init() {
            // Init runs against the wrapped item, so every member read here comes from the live
            // object at snapshot time; later changes to the original are not reflected.
            Mode = item.Mode;
            // Message and Transport stay null when the source has none, so consumers of this
            // snapshot must check for null instead of assuming both are present.
            if (item.Message != null) Message = new MessageSecurityOverTcpProxy(item.Message);
            if (item.Transport != null) Transport = new TcpTransportSecurityProxy(item.Transport);
        }

        /// <summary>
        /// Fields are plain private fields so that binary serialization of this [Serializable] type
        /// copies exactly these values.
        /// </summary>
        private MessageSecurityOverTcpProxy message;
        private SecurityMode mode;
        private TcpTransportSecurityProxy transport;

        /// <summary>
        /// 取得或設定 <see cref="System.ServiceModel.MessageSecurityOverTcp"/>。
        /// </summary>
        public MessageSecurityOverTcpProxy Message { get => message; set => message = value; }

        /// <summary>
        /// Gets or sets the security mode used by NetTcpBinding to provide security. The values are taken from the  <see cref="System.ServiceModel.SecurityMode"/> enumeration.
        /// </summary>
        public SecurityMode Mode { get => mode; set => mode = value; }

        /// <summary>
        /// 取得或設定 <see cref="System.ServiceModel.TcpTransportSecurity"/>。
        /// </summary>
        public TcpTransportSecurityProxy Transport { get => transport; set => transport = value; }
    }
}
