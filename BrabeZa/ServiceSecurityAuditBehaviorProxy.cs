/*
 * Snapshots WCF's service security audit behavior. Init copies the log location, the two audit
 * levels and the failure-suppression flag. These are enums and a bool, so no nested proxies are
 * needed, and the object serializes as four plain values.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Description;


namespace BrabeZa
{
	[Serializable]
	public sealed class ServiceSecurityAuditBehaviorProxy : DataProxy<ServiceSecurityAuditBehavior>
	{
		public ServiceSecurityAuditBehaviorProxy()
		{
		}

		public ServiceSecurityAuditBehaviorProxy(ServiceSecurityAuditBehavior item)
			: base(item)
		{
		}

		/// <summary>
		/// Reads the four settings once from item, the behavior kept by the base.
		/// </summary>
		protected override void Init()
		{
			AuditLogLocation = item.AuditLogLocation;
			MessageAuthenticationAuditLevel = item.MessageAuthenticationAuditLevel;
			ServiceAuthorizationAuditLevel = item.ServiceAuthorizationAuditLevel;
			SuppressAuditFailure = item.SuppressAuditFailure;
		}

		#region Properties...
		private AuditLogLocation auditLogLocation;
		[Description("Gets or sets the location where secure-related event logs are written.")]
		public AuditLogLocation AuditLogLocation
		{
			get { return auditLogLocation; }
			set { auditLogLocation = value; }
		}

		/// <summary>
		/// Message-level and service-level auditing are configured separately. For example, message
		/// authentication can audit failures only while service authorization audits nothing.
		/// </summary>
		private AuditLevel messageAuthenticationAuditLevel;
		[Description("Gets or sets the type of authentication events to audit at the message level.")]
		public AuditLevel MessageAuthenticationAuditLevel
		{
			get { return messageAuthenticationAuditLevel; }
			set { messageAuthenticationAuditLevel = value; }
		}

		private AuditLevel serviceAuthorizationAuditLevel;
		[Description("Gets or sets the type of authorization events to audit at the service level.")]
		public AuditLevel ServiceAuthorizationAuditLevel
		{
			get { return serviceAuthorizationAuditLevel; }
			set { serviceAuthorizationAuditLevel = value; }
		}

		/// <summary>
		/// Copied as is. The proxy records the setting but does not take part in auditing.
		/// </summary>
		private bool suppressAuditFailure;
		[Description("Gets or sets a value that indicates whether failure to audit affects the application.")]
		public bool SuppressAuditFailure
		{
			get { return suppressAuditFailure; }
			set { suppressAuditFailure = value; }
		}
		#endregion
	}
}
