/*
 * Snapshots WCF's WSHttp binding security. Init copies the security mode, always wraps the message
 * settings, and wraps the transport settings only when they exist.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;


namespace BrabeZa
{
	[Serializable]
	public sealed class WSHttpSecurityProxy : DataProxy<WSHttpSecurity>
	{
		public WSHttpSecurityProxy()
		{
		}

		public WSHttpSecurityProxy(WSHttpSecurity item)
			: base(item)
		{
		}

		/// <summary>
		/// Reads from item, the settings object kept by the base.
		/// </summary>
		protected override void Init()
		{
			Message = new MessageSecurityOverHttpProxy(item.Message);
			Mode = item.Mode;
			// When Transport is null, the property keeps its default null, so readers must allow
			// for a missing transport proxy.
			if (item.Transport != null)
				Transport = new HttpTransportSecurityProxy(item.Transport);
		}

		#region Properties...
		private MessageSecurityOverHttpProxy message;
		[Description("Gets the message-level security settings for this binding.")]
		public MessageSecurityOverHttpProxy Message
		{
			get { return message; }
			set { message = value; }
		}

		private SecurityMode mode;
		[Description("Specifies the message System.ServiceModel.SecurityMode for this binding.")]
		public SecurityMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		private HttpTransportSecurityProxy transport;
		[Description("Gets an object that contains the transport-level security settings for this binding.")]
		public HttpTransportSecurityProxy Transport
		{
			get { return transport; }
			set { transport = value; }
		}
		#endregion
	}
}
