/*
 * Holds the claim type and the right of a claim as plain strings. Init copies only these two, so
 * the claim's resource is not carried over.
 */
using System;
using System.IdentityModel.Claims;

namespace BrabeZa
{
    [Serializable]
    public sealed class ClaimProxy : DataProxy<Claim>
    {
        private String _claimType;

        private String _right;

        public ClaimProxy()
            : base()
        {

        }

        public ClaimProxy(Claim item)
            : base(item)
        {

        }

        protected override void Init()
        {
            // The values are copied once here, so the proxy does not follow any later change to
            // the claim.
            this.ClaimType = item.ClaimType;
            this.Right = item.Right;
        }

        public String ClaimType
        {
            get { return _claimType; }
            set { _claimType = value; }
        }

        public String Right
        {
            get { return _right; }
            set { _right = value; }
        }
    }
}
