/*
 * Mirrors an operation description in serializable form. Init first creates empty collections for
 * messages, faults, known types and behaviors, so each one is an empty list rather than null when
 * the operation has none. It then copies the flags, name and protection level, and fills each
 * collection, wrapping messages, faults and two recognized behavior kinds in their own proxies.
 */
using System;
using System.ServiceModel.Description;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ServiceModel;
using System.Net.Security;

namespace BrabeZa
{
    [Serializable]
    public sealed class OperationDescriptionProxy : DataProxy<OperationDescription>
    {
        private MethodInfo _beginMethod;

        private MethodInfo _endMethod;

        private MethodInfo _syncMethod;

        private Collection<FaultDescriptionProxy> _faults;

        private Collection<Object> _behaviors;

        private Boolean _hasProtectionLevel;

        private Boolean _isInitiating;

        private Boolean _isOneWay;

        private Boolean _isTerminating;

        private Collection<String> _knownTypes;

        private Collection<MessageDescriptionProxy> _messages;

        private String _name;

        private ProtectionLevel _protectionLevel;

        public OperationDescriptionProxy()
            : base()
        {

        }

        public OperationDescriptionProxy(OperationDescription od)
            : base(od)
        {

        }
        protected override void Init()
        {
            this.Messages = new Collection<MessageDescriptionProxy>();
            this.Faults = new Collection<FaultDescriptionProxy>();
            this.KnownTypes = new Collection<String>();
            this.Behaviors = new Collection<Object>();
            // HasProtectionLevel tells whether a protection level was set explicitly on the
            // operation. Both values are copied so that ProtectionLevel can be read correctly.
            this.HasProtectionLevel = this.item.HasProtectionLevel;
            this.IsInitiating = this.item.IsInitiating;
            this.IsOneWay = this.item.IsOneWay;
            this.IsTerminating = this.item.IsTerminating;
            this.Name = this.item.Name;
            this.ProtectionLevel = this.item.ProtectionLevel;

            // Each message description becomes its own proxy, in the order the operation lists
            // them.
            foreach (MessageDescription desc in item.Messages)
            {
                this.Messages.Add(new MessageDescriptionProxy(desc));
            }

            // Known types are stored as Type.ToString() text, which is the namespace-qualified
            // type name, rather than as Type objects.
            foreach (Type type in this.item.KnownTypes)
            {
                this.KnownTypes.Add(type.ToString());
            }

            // Behaviors holds mixed items: a proxy for each of the two recognized behavior types,
            // and a bare type-name string for every other behavior. Anyone reading the collection
            // must check each item's type.
            foreach (IOperationBehavior opb in this.item.Behaviors)
            {
                if (opb is OperationBehaviorAttribute)
                {
                    this.Behaviors.Add(new OperationBehaviorAttributeProxy((OperationBehaviorAttribute)opb));
                }
                else if (opb is DataContractSerializerOperationBehavior)
                {
                    this.Behaviors.Add(new DataContractSerializerOperationBehaviorProxy((DataContractSerializerOperationBehavior)opb));
                }
                else
                {
                    this.Behaviors.Add(opb.GetType().Name);
                }
            }

            // Faults are filled last, and each fault description is wrapped in its own proxy, like
            // the messages.
            foreach (FaultDescription desc in this.item.Faults)
            {
                this.Faults.Add(new FaultDescriptionProxy(desc));
            }
        }

        /// <summary>
        /// Init does not assign BeginMethod, EndMethod or SyncMethod, so they hold null unless they
        /// are set through these setters.
        /// </summary>
        public MethodInfo BeginMethod
        {
            get { return _beginMethod; }
            set { _beginMethod = value; }
        }

        public MethodInfo EndMethod
        {
            get { return _endMethod; }
            set { _endMethod = value; }
        }

        public MethodInfo SyncMethod
        {
            get { return _syncMethod; }
            set { _syncMethod = value; }
        }

        public Collection<FaultDescriptionProxy> Faults
        {
            get { return _faults; }
            set { _faults = value; }
        }

        public Collection<Object> Behaviors
        {
            get { return _behaviors; }
            set { _behaviors = value; }
        }

        public Boolean HasProtectionLevel
        {
            get { return _hasProtectionLevel; }
            set { _hasProtectionLevel = value; }
        }

        public Boolean IsInitiating
        {
            get { return _isInitiating; }
            set { _isInitiating = value; }
        }

        public Boolean IsOneWay
        {
            get { return _isOneWay; }
            set { _isOneWay = value; }
        }

        public Boolean IsTerminating
        {
            get { return _isTerminating; }
            set { _isTerminating = value; }
        }

        public Collection<String> KnownTypes
        {
            get { return _knownTypes; }
            set { _knownTypes = value; }
        }

        public Collection<MessageDescriptionProxy> Messages
        {
            get { return _messages; }
            set { _messages = value; }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public ProtectionLevel ProtectionLevel
        {
            get { return _protectionLevel; }
            set { _protectionLevel = value; }
        }
    }
}
