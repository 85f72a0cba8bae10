/*
 * Takes a serializable snapshot of a WCF ServiceHostBase. Init reads the wrapped host through item
 * and copies values into plain fields. It wraps dispatchers, description, credentials and
 * authorization in their own proxy types, turns extensions into type names and copies base
 * addresses into a new collection. The properties, marked with Description and Category
 * attributes, expose these copies. ThreadID and ProcessID record where the snapshot was taken.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using System.Diagnostics;


namespace BrabeZa
{
	/// <summary>
	/// Fields hold copies, names and proxy objects rather than the host's own members, so reading
	/// this object does not touch the live host.
	/// </summary>
	[Serializable]
	public sealed class ServiceHostProxy : DataProxy<ServiceHostBase>
	{
		ChannelDispatchersCollectionProxy channelDispatchers;
		ServiceDescriptionProxy description;
		ServiceAuthorizationBehaviorProxy authorization;
		ServiceCredentialsProxy credentials;
		Collection<string> extensions;
		Collection<string> implementedContracts;
		int manualFlowControlLimit;
		Collection<Uri> baseAddresses;
		TimeSpan openTimeout;
		TimeSpan closeTimeout;
		CommunicationState state;
		int threadID;
		int processID;
		
		/// <summary>
		/// Sets no field itself, so every field keeps its default value unless it is assigned
		/// later.
		/// </summary>
		public ServiceHostProxy()
		{
		
		}
		/// <summary>
		/// Hands the host to the base class; this constructor copies nothing itself.
		/// </summary>
		public ServiceHostProxy(ServiceHostBase host) : base (host)
		{
		
		}
		
		protected override void Init()
		{
						
			ChannelDispatchers = new ChannelDispatchersCollectionProxy(item.ChannelDispatchers);
			Description = new ServiceDescriptionProxy(item.Description);
			Extensions = new Collection<string>();
			
			// Only the short type name is kept, so an extension of type A.B.MyExt is listed as
			// "MyExt". Two extensions of the same type give duplicate entries.
			foreach ( IExtension<ServiceHostBase> extension in item.Extensions ) {
				Extensions.Add(extension.GetType().Name);
			}
			
			ManualFlowControlLimit = item.ManualFlowControlLimit;
			
			BaseAddresses = new Collection<Uri>();
			
			// A new collection is filled, so base addresses added to the host later do not show up
			// here. The Uri objects themselves are immutable, so sharing them is harmless.
			foreach ( Uri baseAddress in item.BaseAddresses ) {
				BaseAddresses.Add(baseAddress);
			}
			CloseTimeout = item.CloseTimeout;
			OpenTimeout = item.OpenTimeout;
			// This is the state at snapshot time and is not updated when the host later opens,
			// faults or closes.
			State = item.State;
			// The thread and process that take the snapshot, beside the host.
			threadID = Thread.CurrentThread.ManagedThreadId;
			processID = Process.GetCurrentProcess().Id;
			Credentials = new ServiceCredentialsProxy(item.Credentials);
			Authorization = new ServiceAuthorizationBehaviorProxy(item.Authorization);
			
		}
		
		[Description("Gets the collection of channel dispatchers used by the service host.")]
		public ChannelDispatchersCollectionProxy ChannelDispatchers {

			get{ return channelDispatchers;}
			set{ channelDispatchers = value;}

		}

		[Description("Gets the description of the service hosted.")]
		public ServiceDescriptionProxy Description {

			get{ return description;}
			set{ description = value;}

		}

		[Description("Gets the authorization behavior for the service hosted.")]
		[Category("Security")]
		public ServiceAuthorizationBehaviorProxy Authorization {

			get{ return authorization;}
			set{ authorization = value;}

		}

		[Category("Security")]
		[Description("Gets the credential for the service hosted.")]
		public ServiceCredentialsProxy Credentials {

			get{ return credentials;}
			set{ credentials = value;}

		}

		[Description("Gets the extensions for the current specified service host.")]
		public Collection<string> Extensions {

			get{ return extensions;}
			set{ extensions = value;}

		}

		[Description("Retrieves the contracts implemented by the service hosted.")]
		public Collection<string> ImplementedContracts {

			get{ return implementedContracts;}
			set{ implementedContracts = value;}

		}

		/// <summary>
		/// Setting this changes only the snapshot, never the host's own limit.
		/// </summary>
		[Description("Gets or sets the flow control limit for messages received by the service hosted.")]
		public int ManualFlowControlLimit {

			get{ return manualFlowControlLimit;}
			set{ manualFlowControlLimit = value;}

		}

		[Description("Gets the base addresses used by the hosted service.")]
		public Collection<Uri> BaseAddresses {

			get{ return baseAddresses;}
			set{ baseAddresses = value;}

		}

		[Description("Gets or sets the interval of time allowed for the service host to open.")]
		[Category("Times")]
		public TimeSpan OpenTimeout {

			get{ return openTimeout;}
			set{ openTimeout = value;}

		}

		[Category("Times")]
		[Description("Gets or sets the interval of time allowed for the service host to close.")]
		public TimeSpan CloseTimeout {

			get{ return closeTimeout;}
			set{ closeTimeout = value;}

		}

		[Description("Gets a value that indicates the current state of the communication object.")]
		public CommunicationState State {

			get{ return state;}
			set{ state = value;}

		}
		/// <summary>
		/// Captured in Init, so it reports the thread that took the snapshot beside the host, not
		/// the thread of whatever code reads the property.
		/// </summary>
		public int ThreadID {
			get {
				return threadID;
			}
		}

		/// <summary>
		/// Like ThreadID, captured in Init in the host's process.
		/// </summary>
		public int ProcessID {
			get {
				return processID;
			}
		}

		
		
		
	}
}
