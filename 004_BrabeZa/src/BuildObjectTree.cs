/*
 * Builds a WinForms tree from an object graph by reflection. BuildObject adds a child node
 * labelled with a name and tagged with the object, then BuildProperty walks the object's
 * TypeDescriptor properties and hands each one to the PropertyDescriptor overload. That overload
 * sends dictionaries to BuildDictionary and non-empty enumerables to BuildCollection. Any other
 * class-typed value except string goes back into BuildObject, so nested objects recurse.
 * Value-type and string properties add no node, and every added node's Tag holds the object or
 * value it shows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace BrabeZa
{
    public static class BuildObjectTree
    {
        public static void BuildObject(this TreeNode node, object obj)
        {
            if (node == null || obj == null)
                return;

            // The object's ToString text becomes the node label.
            BuildObject(node, obj, obj.ToString());
        }

        public static void BuildObject(this TreeNode node, object obj, string name)
        {
            if (node == null || obj == null)
                return;

            // The new child, not the node passed in, becomes the parent of the property nodes
            // built next.
            TreeNode child = node.Nodes.Add(name);

            child.Tag = obj;
            BuildProperty(child, obj);
        }

        public static void BuildObject(this TreeNode node, object obj, PropertyDescriptor property)
        {
            // Only the declared property type decides the branch; a property typed object that
            // holds a list still takes the plain-object branch below.
            Type type = property.PropertyType;

            if (type.IsClass && type != typeof(string))
            {
                // Dictionaries are tested first because every IDictionary is also IEnumerable and
                // would otherwise be listed as a flat collection.
                if (type.GetInterface("System.Collections.IDictionary") != null)
                {
                    IDictionary dictionary = property.GetValue(obj) as IDictionary;
                    // The node is added even when the value is null; BuildDictionary then returns
                    // and leaves it childless.
                    BuildDictionary(node.Nodes.Add(property.Name), dictionary);
                }
                else if (type.GetInterface("System.Collections.IEnumerable") != null)
                {
                    IEnumerable enumerable = property.GetValue(obj) as IEnumerable;
                    // A fresh enumerator that cannot advance means an empty collection, which gets
                    // no node at all.
                    if (enumerable != null && enumerable.GetEnumerator().MoveNext())
                        BuildCollection(node.Nodes.Add(property.Name), enumerable);
                }
                else
                {
                    // Each nested object recurses through BuildProperty; a value already shown on
                    // the way up is skipped, so an object graph with a cycle ends there.
                    object value = property.GetValue(obj);
                    for (TreeNode up = node; up != null; up = up.Parent)
                        if (up.Tag == value) return;
                    // A null value adds nothing, since BuildObject returns on null.
                    BuildObject(node, value, property.Name);
                }
            }
        }

        public static void BuildProperty(this TreeNode node, object obj)
        {
            if (node == null || obj == null)
                return;

            // Get the properties.

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);

            foreach (PropertyDescriptor property in properties)
            {
                node.BuildObject(obj, property);
            }
        }

        public static void BuildCollection(this TreeNode node, IEnumerable coll)
        {
            if (node == null || coll == null)
                return;

            int index = 0;
            foreach (object obj in coll)
            {
                Type objType;

                // A Type element is labelled with its own name rather than "RuntimeType", and a
                // null element "Null".
                if (obj is Type)
                {
                    objType = obj as Type;
                }
                else
                    objType = obj == null ? null : obj.GetType();

                TreeNode child = node.Nodes.Add(objType == null ? "Null" : objType.Name);
                child.Tag = obj;

                //If the collection has more than 13 elements
                //do not display any of its elements.
                index++;
                // Trace: on the fourteenth element index becomes 14, the loop stops, and the clear
                // below removes all fourteen children, leaving the collection node empty; with
                // thirteen elements all thirteen stay.
                if (index > 13)
                    break;
            }
            if (index > 13)
                node.Nodes.Clear();
        }

        public static void BuildDictionary(this TreeNode node, IDictionary dic)
        {
            if (node == null || dic == null)
                return;

            // Each key is shown by its text, whatever its type.
            foreach (object key in dic.Keys)
            {
                TreeNode child = node.Nodes.Add(key.ToString());
                // Values are stored only as Tags and are not expanded further.
                child.Tag = dic[key];
            }
        }
    }
}
