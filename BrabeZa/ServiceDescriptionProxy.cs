/*
 * Builds a serializable snapshot of a WCF service description that a debugger can display. Init
 * copies the name, namespace, configuration name and service type name from the wrapped
 * description. It wraps each endpoint in its own ServiceEndpointProxy. Each service behavior
 * becomes either a matching proxy object or, for types without a proxy, its type name. Finally it
 * lists the names of the attributes declared on the service type, so all data ends up as strings,
 * collections or other proxies.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace BrabeZa
{
    // This object will be serialized and sent to the debugee, so you can do anything you want with it as long as its marked as a SerializableAttribute
    [Serializable]
    public sealed class ServiceDescriptionProxy : DataProxy<ServiceDescription>
    {
        /// <summary>
        /// Holds a mix of behavior proxy objects and plain type-name strings, so anyone reading it
        /// must check each element's type before use.
        /// </summary>
        private Collection<object> behaviors;
        private Collection<ServiceEndpointProxy> endpoints;
        private string configurationName;
        private string name;
        private string @namespace;
        private string serviceType;
        private Collection<string> attributes;

        /// <summary>
        /// Starts with empty collections so that a proxy built without a source description still
        /// exposes non-null collections; the other constructor does not set them here.
        /// </summary>
        public ServiceDescriptionProxy()
        { 
            this.Endpoints = new Collection<ServiceEndpointProxy>();
            this.Behaviors = new Collection<object>();
            this.Attributes = new Collection<string>();
        }

        public ServiceDescriptionProxy(ServiceDescription sd) : base(sd) { }

        /// <summary>
        /// Reads only from the wrapped description held in item. Name, Namespace and
        /// ConfigurationName are copied as they are, so they may be null. ServiceType stays null
        /// when the description has no type; otherwise it holds the string that Type.ToString
        /// returns.
        /// </summary>
        protected override void Init()
        {
            this.Endpoints = new Collection<ServiceEndpointProxy>();
            this.Behaviors = new Collection<object>();
            this.Attributes = new Collection<string>();


            this.Name = this.item.Name;
            this.Namespace = this.item.Namespace;

            // Add the Service Type
            if (this.item.ServiceType != null) 
                this.ServiceType = this.item.ServiceType.ToString();                       
            this.ConfigurationName = this.item.ConfigurationName;

            // Add Endpoints and Service Behaviors
            this.Endpoints = new Collection<ServiceEndpointProxy>();

            // Each endpoint gets its own ServiceEndpointProxy, added in the order the description
            // enumerates them.
            foreach (ServiceEndpoint serviceEndpoint in this.item.Endpoints)
                this.Endpoints.Add(new ServiceEndpointProxy(serviceEndpoint));

            this.Behaviors = new Collection<object>();
            // The type checks run top to bottom and the first match wins. Known behavior types
            // become their proxy; any other type is stored as its simple type name, so a custom
            // MyBehavior becomes the string "MyBehavior".
            foreach (IServiceBehavior serviceBehavior in this.item.Behaviors)
            {                
                // ServiceAuthorizationBehavior instances are left out of the list entirely,
                // neither proxied nor named.
                if (serviceBehavior is ServiceAuthorizationBehavior) continue;// behaviors are may be serializable
                else if (serviceBehavior is ServiceBehaviorAttribute)
                    Behaviors.Add(new ServiceBehaviorAttributeProxy((ServiceBehaviorAttribute)serviceBehavior));
                else if (serviceBehavior is ServiceDebugBehavior)
                    Behaviors.Add(new ServiceDebugBehaviorProxy((ServiceDebugBehavior)serviceBehavior));
                else if (serviceBehavior is ServiceAuthorizationBehavior)
                    Behaviors.Add(new ServiceAuthorizationBehaviorProxy((ServiceAuthorizationBehavior)serviceBehavior));
                else if (serviceBehavior is ServiceCredentials)
                    Behaviors.Add(new ServiceCredentialsProxy((ServiceCredentials)serviceBehavior));
                else if (serviceBehavior is ClientCredentials)
                    Behaviors.Add(new ClientCredentialsProxy((ClientCredentials)serviceBehavior));
                else if (serviceBehavior is ServiceSecurityAuditBehavior)
                    Behaviors.Add(new ServiceSecurityAuditBehaviorProxy((ServiceSecurityAuditBehavior)serviceBehavior));
                else Behaviors.Add(serviceBehavior.GetType().Name);
            }

            this.Attributes = new Collection<string>();
            // TypeDescriptor supplies the attributes on the service type. Only each attribute's
            // simple class name is kept, such as "ServiceBehaviorAttribute", so attribute argument
            // values are not captured.
            foreach (Attribute attribute in TypeDescriptor.GetAttributes(this.item.ServiceType))
            {
                this.Attributes.Add(attribute.GetType().Name);
            }

        }

        public Collection<object> Behaviors
        {
            get { return this.behaviors; }
            set { this.behaviors = value; }
        }

        public Collection<ServiceEndpointProxy> Endpoints
        {
            get { return this.endpoints; }
            set { this.endpoints = value; }
        }

        public string ConfigurationName
        {
            get { return this.configurationName; }
            set { this.configurationName = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Namespace
        {
            get { return this.@namespace; }
            set { this.@namespace = value; }
        }

        public string ServiceType
        {
            get { return this.serviceType; }
            set { this.serviceType = value; }
        }

        public Collection<string> Attributes
        {
            get { return this.attributes; }
            set { this.attributes = value; }
        }

    }
}
