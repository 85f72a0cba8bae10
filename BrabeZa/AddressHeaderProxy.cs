/*
 * Wraps a WCF address header in a serializable object that holds its name, namespace and value as
 * plain strings. Init fills these from the wrapped header.
 */
using System;
using System.ServiceModel.Channels;

namespace BrabeZa
{
    [Serializable]
    public sealed class AddressHeaderProxy : DataProxy<AddressHeader>
    {
        private String _name;

        private String _namespace;

        private String _value;

        public AddressHeaderProxy()
            : base()
        {

        }

        public AddressHeaderProxy(AddressHeader item)
            : base(item)
        {

        }

        protected override void Init()
        {
            this.Name = item.Name;
            this.Namespace = item.Namespace;
            // The header body is read through GetValue<String>, so Value holds the content as text
            // rather than as its original type.
            this.Value = item.GetValue<String>();
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String Namespace
        {
            get { return _namespace; }
            set { _namespace = value; }
        }

        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
