/*
 * Captures the Id of an authorization policy and its issuer claims into a serializable object,
 * wrapping each claim in a ClaimProxy.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BrabeZa;
using System.IdentityModel.Claims;
using System.IdentityModel.Policy;

namespace BrabeZa
{
	[Serializable]
	public sealed class IAuthorizationPolicyProxy : DataProxy<IAuthorizationPolicy>
	{
		private string _id;
		private Collection<ClaimProxy> _issuer;

		/// <summary>
		/// Issuer starts as an empty collection, so a proxy built without a source exposes an empty
		/// list rather than null.
		/// </summary>
		public IAuthorizationPolicyProxy() : base() { Issuer = new Collection<ClaimProxy>(); }

		public IAuthorizationPolicyProxy( IAuthorizationPolicy item ) : base( item ) { Issuer = new Collection<ClaimProxy>(); }

		protected override void Init()
		{
			Id = item.Id;
			// Builds a new collection on each call, so running Init again replaces the issuer list
			// rather than appending to it.
			Issuer = new Collection<ClaimProxy>();
			foreach( Claim claim in item.Issuer )
				Issuer.Add( new ClaimProxy( claim ) );
		}

		[Description( "Gets a string that identifies this authorization component." )]
		public string Id
		{
			get { return this._id; }
			set { this._id = value; }
		}
		[Description( "Gets a claim set that represents the issuer of the authorization policy." )]
		public Collection<ClaimProxy> Issuer
		{
			get { return this._issuer; }
			set { this._issuer = value; }
		}
	}
}
