/*
 * Mirrors a DataContractSerializerOperationBehavior as a serializable object with four plain
 * properties. Init copies values from the inherited item member, reducing the objects the behavior
 * holds to simple values: the format attribute to its style enum and the surrogate to a type name.
 * Each property carries a Description attribute from System.ComponentModel, which exposes its text
 * as metadata through TypeDescriptor.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ComponentModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;


namespace BrabeZa
{
	/// <summary>
	/// In order for the serializer to access the data,  we must
	/// create a mirror data structure to hold the various properties
	/// that we will want to view.
	/// </summary>
    [Serializable]
    public sealed class DataContractSerializerOperationBehaviorProxy : DataProxy<DataContractSerializerOperationBehavior>
    {
		/// <summary>
		/// Holds only the Style of the behavior's DataContractFormatAttribute, not the attribute
		/// object itself.
		/// </summary>
		private System.ServiceModel.OperationFormatStyle _dataContractFormatAttribute;
		private string _dataContractSurrogate;
		private bool _ignoreExtensionDataObject;
		private int _maxItemsInObjectGraph;

		/// <summary>
		/// Constructor
		/// </summary>
        public DataContractSerializerOperationBehaviorProxy() : base() { }

		/// <summary>
		/// Overloaded constructor takes the real object.
		/// </summary>
		/// <param name="dcsob"></param>
		public DataContractSerializerOperationBehaviorProxy(DataContractSerializerOperationBehavior dcsob) : base(dcsob)
        {
		}

        protected override void Init()
        {
            // Dereferences DataContractFormatAttribute without a check, so Init expects the
            // behavior to carry one.
            DataContractFormatAttribute = item.DataContractFormatAttribute.Style;
			// A surrogate is reduced to the short name of its runtime type; for example, an
			// instance of a class MySurrogate becomes "MySurrogate". When no surrogate is set, the
			// property keeps its prior value, which is null for a new proxy.
			if (item.DataContractSurrogate != null)
				DataContractSurrogate = item.DataContractSurrogate.GetType().Name;
            IgnoreExtensionDataObject = item.IgnoreExtensionDataObject;
            MaxItemsInObjectGraph = item.MaxItemsInObjectGraph;
        }

        /// <summary>
        /// Despite the description text, this property returns only the OperationFormatStyle,
        /// Document or Rpc, that was taken from the attribute.
        /// </summary>
        [Description("Gets the System.ServiceModel.DataContractFormatAttribute associated with the operation.")]
        public System.ServiceModel.OperationFormatStyle DataContractFormatAttribute
        {
            get { return this._dataContractFormatAttribute; }
            set { this._dataContractFormatAttribute = value; }
        }
		[Description("Gets or sets a surrogate to be used during serialization and deserialization.")]
        public string DataContractSurrogate
        {
            get { return this._dataContractSurrogate; }
            set { this._dataContractSurrogate = value; }
        }
		[Description("Gets or sets a value that specifies whether data provided by an extension of a type (and therefore not in the data contract) is ignored.")]
        public bool IgnoreExtensionDataObject
        {
            get { return this._ignoreExtensionDataObject; }
            set { this._ignoreExtensionDataObject = value; }
        }
		[Description("Gets or sets the maximum number of items to serialize or deserialize.")]
        public int MaxItemsInObjectGraph
        {
            get { return this._maxItemsInObjectGraph; }
            set { this._maxItemsInObjectGraph = value; }
        }
    }
}
