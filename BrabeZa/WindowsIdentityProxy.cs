/*
 * Copies a WindowsIdentity's authentication type, name and its anonymous, authenticated, guest and
 * system flags into a serializable snapshot. Only these values are kept, so no token or handle of
 * the identity goes into the proxy.
 */
using System;
using System.Security.Principal;


namespace BrabeZa
{
	[Serializable]
	public sealed class WindowsIdentityProxy : DataProxy<WindowsIdentity>
	{
		public WindowsIdentityProxy()
		{
		}

		public WindowsIdentityProxy(WindowsIdentity item)
			: base(item)
		{
		}

		/// <summary>
		/// Reads each flag once from item; later changes to the identity do not show up here.
		/// </summary>
		protected override void Init()
		{
			AuthenticationType = item.AuthenticationType;
			IsAnonymous = item.IsAnonymous;
			IsAuthenticated = item.IsAuthenticated;
			IsGuest = item.IsGuest;
			IsSystem = item.IsSystem;
			Name = item.Name;
		}

		#region Properties...
		string authenticationType;
		public string AuthenticationType
		{
			get { return authenticationType; }
			set { authenticationType = value; }
		}

		bool isAnonymous;
		public bool IsAnonymous
		{
			get { return isAnonymous; }
			set { isAnonymous = value; }
		}

		bool isAuthenticated;
		public bool IsAuthenticated
		{
			get { return isAuthenticated; }
			set { isAuthenticated = value; }
		}

		bool isGuest;
		public bool IsGuest
		{
			get { return isGuest; }
			set { isGuest = value; }
		}

		bool isSystem;
		public bool IsSystem
		{
			get { return isSystem; }
			set { isSystem = value; }
		}

		string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		#endregion
	}
}
