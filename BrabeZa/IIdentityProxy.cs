/*
 * Copies the three IIdentity values (authentication type, authenticated flag and name) into a
 * serializable snapshot. Because Init reads only through the interface, any IIdentity
 * implementation can be captured through the same plain properties.
 */
using System;
using System.Security.Principal;
using System.ComponentModel;


namespace BrabeZa
{
	[Serializable]
	public sealed class IIdentityProxy : DataProxy<IIdentity>
	{
		public IIdentityProxy()
		{
		}

		public IIdentityProxy(IIdentity item)
			: base(item)
		{
		}

		/// <summary>
		/// Reads the wrapped identity once; the snapshot does not track later changes.
		/// </summary>
		protected override void Init()
		{
			AuthenticationType = item.AuthenticationType;
			IsAuthenticated = item.IsAuthenticated;
			Name = item.Name;
		}

		#region Properties...
		string authenticationType;
		[Description("Gets the type of authentication used.")]
		public string AuthenticationType
		{
			get { return authenticationType; }
			set { authenticationType = value; }
		}

		bool isAuthenticated;
		[Description("Gets a value that indicates whether the user has been authenticated.")]
		public bool IsAuthenticated
		{
			get { return isAuthenticated; }
			set { isAuthenticated = value; }
		}

		string name;
		[Description("Gets the name of the current user.")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		#endregion
	}
}
