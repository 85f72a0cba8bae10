/*
 * Copies the settings of a WCF ServiceBehaviorAttribute into plain, serializable properties for
 * display. The Description attributes give each setting its help text. The four transaction
 * settings carry Category("Transaction") so they group together. Settings with no Category fall
 * into a view's default group. Init copies every value from item in one pass.
 */
using System;
using System.ComponentModel;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Transactions;

namespace BrabeZa
{
    [Serializable]
    public sealed class ServiceBehaviorAttributeProxy : DataProxy<ServiceBehaviorAttribute>
    {
        /// <summary>
        /// AddressFilterMode is the WCF enum from System.ServiceModel. It is copied by value.
        /// </summary>
        [Description("Gets or sets the AddressFilterMode that is used by the dispatcher to route incoming messages to the correct endpoint.")]
        public AddressFilterMode AddressFilterMode { get; set; }

        [Description("Specifies whether to automatically close a session when a client closes an output session.")]
        public bool AutomaticSessionShutdown { get; set; }

        [Description("Gets or sets whether a service supports one thread, multiple threads, or reentrant calls.")]
        public ConcurrencyMode ConcurrencyMode { get; set; }

        /// <summary>
        /// Strings such as this one, Name and Namespace are copied as they are. A null on the
        /// attribute stays null here.
        /// </summary>
        [Description("The value used to locate the service element in an application configuration file.")]
        public string ConfigurationName { get; set; }

        [Description("Value that specifies whether to send unknown serialization data onto the wire.")]
        public bool IgnoreExtensionDataObject { get; set; }

        /// <summary>
        /// The two concatenated literals include a line break and leading spaces, and these become
        /// part of the description text.
        /// </summary>
        [Description("Value that specifies that general unhandled execution exceptions are to be converted into a FaultException<TDetail> of\r\n" +
        "                        type ExceptionDetail and sent as a fault message. Set this to true only during development to troubleshoot a service.")]
        public bool IncludeExceptionDetailInFaults { get; set; }

        [Description("The value that indicates when new service objects are created.")]
        public InstanceContextMode InstanceContextMode { get; set; }

        [Description("The maximum number of items allowed in a serialized object.")]
        public int MaxItemsInObjectGraph { get; set; }

        [Description("The value of the name attribute in the service element in Web Services Description Language (WSDL).")]
        public string Name { get; set; }

        [Description("The value of the target namespace for the service in Web Services Description Language (WSDL).")]
        public string Namespace { get; set; }

        /// <summary>
        /// Category and Description can be listed in either order. Grouping depends only on the
        /// Category value.
        /// </summary>
        [Category("Transaction")]
        [Description("Value that specifies whether the service object is released when the current transaction completes.")]
        public bool ReleaseServiceInstanceOnTransactionComplete { get; set; }

        [Category("Transaction")]
        [Description("Value that specifies whether pending transactions are completed when the current session closes without error.")]
        public bool TransactionAutoCompleteOnSessionClose { get; set; }

        /// <summary>
        /// IsolationLevel here resolves to System.Transactions, from the using directive, not to
        /// System.Data.
        /// </summary>
        [Description("Specifies the transaction isolation level for new transactions created inside the service, and incoming transactions flowed from a client.")]
        [Category("Transaction")]
        public IsolationLevel TransactionIsolationLevel { get; set; }

        /// <summary>
        /// Kept as a string because the attribute's own TransactionTimeout is a string. It is
        /// copied without parsing.
        /// </summary>
        [Category("Transaction")]
        [Description("The period within which a transaction must complete.")]
        public string TransactionTimeout { get; set; }

        [Description("Value that specifies whether to use the current synchronization context to choose the thread of execution.")]
        public bool UseSynchronizationContext { get; set; }

        [Description("Value that specifies whether the system or the application enforces SOAP MustUnderstand header processing.")]
        public bool ValidateMustUnderstand { get; set; }

        public ServiceBehaviorAttributeProxy()
        {
        }

        public ServiceBehaviorAttributeProxy(ServiceBehaviorAttribute s)
            : base(s)
        {
        }

        /// <summary>
        /// Reads item with no null check and copies each of the sixteen settings declared above.
        /// </summary>
        protected override void Init()
        {
            AddressFilterMode = item.AddressFilterMode;
            AutomaticSessionShutdown = item.AutomaticSessionShutdown;
            ConcurrencyMode = item.ConcurrencyMode;
            ConfigurationName = item.ConfigurationName;
            IgnoreExtensionDataObject = item.IgnoreExtensionDataObject;
            IncludeExceptionDetailInFaults = item.IncludeExceptionDetailInFaults;
            InstanceContextMode = item.InstanceContextMode;
            MaxItemsInObjectGraph = item.MaxItemsInObjectGraph;
            Name = item.Name;
            Namespace = item.Namespace;
            ReleaseServiceInstanceOnTransactionComplete = item.ReleaseServiceInstanceOnTransactionComplete;
            TransactionAutoCompleteOnSessionClose = item.TransactionAutoCompleteOnSessionClose ;
            TransactionIsolationLevel = item.TransactionIsolationLevel ;
            // Copies the timeout string exactly as the attribute holds it, so any format the
            // attribute accepts is kept unchanged.
            TransactionTimeout = item.TransactionTimeout ;
            UseSynchronizationContext = item.UseSynchronizationContext;
            ValidateMustUnderstand = item.ValidateMustUnderstand;


        }
    }
}
