/*
 * Holds a serializable copy of a MessageEncoder. Init copies the content type and media type
 * strings and wraps the encoder's MessageVersion in a MessageVersionProxy, so the nested value is
 * itself a proxy rather than the live object.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class MessageEncoderProxy
        : DataProxy<MessageEncoder>
    {
        private string contentType;
        private string mediaType;
        /// <summary>
        /// Kept as a proxy so the serialized copy holds no live MessageVersion.
        /// </summary>
        private MessageVersionProxy messageVersion;

        #region Constructors

        public MessageEncoderProxy()
        { }

        public MessageEncoderProxy(MessageEncoder item)
            : base(item)
        { }

        #endregion

        #region DataProxy<MessageEncoder> Overrides

        /// <summary>
        /// Reads the inherited item, which must be non-null when this runs.
        /// </summary>
        protected override void Init()
        {
            this.ContentType = item.ContentType;
            this.MediaType = item.MediaType;
            // A new MessageVersionProxy is built on every Init from whatever MessageVersion
            // returns, rather than the value being copied directly like the strings.
            this.MessageVersion = new MessageVersionProxy(item.MessageVersion);
        }

        #endregion

        #region Properties

        [Description("Gets the MIME content type used by the encoder.")]
        public string ContentType
        {
            get
            {
                return contentType;
            }
            set
            {
                contentType = value;
            }
        }

        [Description("Gets the media type value that is used by the encoder.")]
        public string MediaType
        {
            get
            {
                return mediaType;
            }
            set
            {
                mediaType = value;
            }
        }
        
        [Description("Gets the message version value that is used by the encoder.")]
        public MessageVersionProxy MessageVersion
        {
            get
            {
                return messageVersion;
            }
            set
            {
                messageVersion = value;
            }
        }

        #endregion
    }
}
