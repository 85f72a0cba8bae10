/*
 * Serializable copy of a WCF ServiceThrottle's three concurrency limits, held as plain ints. The
 * Category and Description attributes group them under "Service Throttle" with explanatory text
 * for property-grid display. The constructor that takes a throttle only passes it to the base.
 * Init copies the values through the property setters.
 */
using System;
using System.ComponentModel;
using System.ServiceModel.Dispatcher;

namespace BrabeZa {
    [Serializable]
    public sealed class ServiceThrottleProxy : DataProxy<ServiceThrottle> {

        #region fields

        private int _maxCalls;
        private int _maxInstances;
        private int _maxSessions;

        #endregion

        #region constructors

        public ServiceThrottleProxy() { }
        public ServiceThrottleProxy(ServiceThrottle item) : base(item) { }

        #endregion

        #region methods

        /// <summary>
        /// Dereferences this.item, so item must already be set and non-null.
        /// </summary>
        protected override void Init() {
            this.MaxConcurrentCalls = this.item.MaxConcurrentCalls;
            this.MaxConcurrentInstances = this.item.MaxConcurrentInstances;
            this.MaxConcurrentSessions = this.item.MaxConcurrentSessions;
        }

        #endregion

        #region public properties

        /// <summary>
        /// The setters store any int without checking it, so the proxy holds whatever the throttle
        /// reported.
        /// </summary>
        [Category("Service Throttle")]
        [Description("The maximum number of messages actively processing across all dispatcher objects in a ServiceHost.")]
        public int MaxConcurrentCalls {
            get { return this._maxCalls; }
            set { this._maxCalls = value; }
        }

        [Category("Service Throttle")]
        [Description("The maximum number of service objects that can execute at one time.")]
        public int MaxConcurrentInstances {
            get { return this._maxInstances; }
            set { this._maxInstances = value; }
        }

        [Category("Service Throttle")]
        [Description("The value that specifies the maximum number of sessions a ServiceHost object can accept at one time.")]
        public int MaxConcurrentSessions {
            get { return this._maxSessions; }
            set { this._maxSessions = value; }
        }

        #endregion

    }
}
