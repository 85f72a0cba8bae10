/*
 * Base for the serializable snapshot proxies. SetData records whether the wrapped object is null
 * and its runtime type name, then calls the subclass's Init only for a non-null item, and Init
 * copies the values to keep. ToString gives "Null" or that type name, the text
 * ExpandableObjectConverter shows for the expandable property.
 */
using System;
using System.ComponentModel;

namespace BrabeZa
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class DataProxy<T> : IDataProxy<T>
    {
        /// <summary>
        /// Marked NonSerialized, so only the values Init copied cross the stream, not the live
        /// object.
        /// </summary>
        [NonSerialized] protected T item = default(T);
        public bool IsNull;
        string TypeName;

        public DataProxy()
        {

        }
        public DataProxy(T item)
        {
            SetData(item);
        }

        protected abstract void Init();

        void PreInit(T item)
        {
            if (item == null)
                IsNull = true;
            else
            {
                IsNull = false;
                TypeName = item.GetType().Name;
            }
        }

        public void SetData(T item)
        {
            PreInit(item);
            if (IsNull)
                return;
            this.item = item;
            Init();
        }

        public override string ToString()
        {
            if (IsNull)
                return "Null";
            return TypeName;
        }
    }
}
