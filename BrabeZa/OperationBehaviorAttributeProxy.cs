/*
 * Records five settings of an operation behavior attribute: parameter disposal, impersonation
 * level, instance release mode and the two transaction switches. Init copies them from the wrapped
 * attribute. The Description and Category attributes are metadata for tools that read properties
 * through TypeDescriptor; such tools list the two transaction settings together under a
 * "Transaction" category.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    public sealed class OperationBehaviorAttributeProxy : DataProxy<OperationBehaviorAttribute>
    {
        private Boolean _autoDisposeParameters;

        private ImpersonationOption _impersonation;

        private ReleaseInstanceMode _releaseInstanceMode;

        private Boolean _transactionAutoComplete;

        private Boolean _transactionScopeRequired;

        public OperationBehaviorAttributeProxy()
            : base()
        {

        }

        public OperationBehaviorAttributeProxy(OperationBehaviorAttribute oba)
            : base(oba)
        {

        }

        protected override void Init()
        {
            // All five values are bools or enums, so the proxy holds its own copies, independent
            // of the attribute.
            this.AutoDisposeParameters = item.AutoDisposeParameters;
            this.Impersonation = item.Impersonation;
            this.ReleaseInstanceMode = item.ReleaseInstanceMode;
            this.TransactionAutoComplete = item.TransactionAutoComplete;
            this.TransactionScopeRequired = item.TransactionScopeRequired;
        }

        [Description("Gets or sets whether parameters are to be automatically disposed. ")]
        public Boolean AutoDisposeParameters
        {
            get { return _autoDisposeParameters; }
            set { _autoDisposeParameters = value; }
        }

        /// <summary>
        /// The description text keeps its embedded line break and indentation spaces, so they
        /// appear as written wherever the description is displayed.
        /// </summary>
        [Description("Gets or sets a value that indicates the level of caller impersonation that\r\n        the operation supports.")]
        public ImpersonationOption Impersonation
        {
            get { return _impersonation; }
            set { _impersonation = value; }
        }

        [Description("Gets or sets a value that indicates when in the course of an operation invocation\r\n        to recycle the service object.")]
        public ReleaseInstanceMode ReleaseInstanceMode
        {
            get { return _releaseInstanceMode; }
            set { _releaseInstanceMode = value; }
        }

        /// <summary>
        /// Only this property and TransactionScopeRequired carry a Category; the other three fall
        /// into the default category.
        /// </summary>
        [Description("Gets or sets a value that indicates whether to automatically complete the\r\n                        current transaction scope if no unhandled exceptions occur.")
        , Category("Transaction")]
        public Boolean TransactionAutoComplete
        {
            get { return _transactionAutoComplete; }
            set { _transactionAutoComplete = value; }
        }

        [Description("Gets or sets a value that indicates whether the method requires a transaction scope for its execution.")
        , Category("Transaction")]
        public Boolean TransactionScopeRequired
        {
            get { return _transactionScopeRequired; }
            set { _transactionScopeRequired = value; }
        }
    }
}
