using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrabeZa
{
    /// <summary>
    /// Extension methods that turn a proxy object graph into tree nodes, with each node's Tag
    /// holding the object shown.
    /// </summary>
    public static class BuildObjectTree
    {

        /// <summary>
        /// 构建childNode节点
        /// </summary>
        /// <param name="node">父节点</param>
        /// <param name="obj">对象</param>
        public static void BuildObject(this TreeNode node, Object obj)
        {
            if (node == null || obj == null) return;
            node.BuildObject(obj, obj.ToString());
        }

        public static void BuildObject(this TreeNode node, Object obj, string name)
        {
            if (node == null || obj == null) return;
            var childNode = node.Nodes.Add(name);
            childNode.Tag = obj;
            childNode.BuildProperty(obj);
        }

        /// <summary>
        /// Value types and strings are skipped, so only class-typed properties become child nodes.
        /// </summary>
        public static void BuildObject(this TreeNode node, Object obj, PropertyDescriptor property)
        {          
            Type type = property.PropertyType;          
            if ( type.IsClass && type != typeof(string))
            {
                // Dictionaries are checked before IEnumerable because every IDictionary is
                // IEnumerable as well.
                if ( type.GetInterface("System.Collections.IDictionary")!=null)
                {
                    IDictionary dic = property.GetValue(obj) as IDictionary;
                    node.Nodes.Add(property.Name).BuildDictionary(dic);
                }
                else if (type.GetInterface("System.Collections.IEnumerable") != null)
                {
                    IEnumerable enumerable = property.GetValue(obj) as IEnumerable;
                    // Empty or null sequences get no node at all.
                    if( enumerable!=null && enumerable.GetEnumerator().MoveNext())
                    node.Nodes.Add(property.Name).BuildCollection(enumerable);
                }
                else
                {
                    // Recurses through BuildObject; a null property value adds no node, which also
                    // stops the recursion there, and so does a value already shown on the way up.
                    object value = property.GetValue(obj);
                    for (TreeNode up = node; up != null; up = up.Parent)
                        if (up.Tag == value) return;
                    node.BuildObject(value, property.Name);
                }
            }
        }

        /// <summary>
        /// 将obj的property添加到node子节点
        /// </summary>
        /// <param name="node">子节点所在的节点</param>
        /// <param name="obj">对象</param>
        public static void BuildProperty(this TreeNode node, Object obj)
        {
            if (node == null || obj == null) return;
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(obj))
            {
                node.BuildObject(obj, property);              
            }
        }

        /// <summary>
        /// Nodes are named by type name, and a sequence of Types shows the type names themselves;
        /// a null item is named "Null".
        /// </summary>
        public static void BuildCollection(this TreeNode node, IEnumerable coll)
        {
            if (node == null || coll == null) return;
            int max = 0;
            foreach (Object item in coll)
            {
                Type t;
                if (item is Type)
                {
                    t = item as Type;
                }
                else
                    t = item == null ? null : item.GetType();
                var child = node.Nodes.Add(t == null ? "Null" : t.Name);
                child.Tag = item;
                max++;
                // The loop stops at the fourteenth item; for example 20 items add 14 nodes, and
                // then all of them are removed.
                if (max > 13 ) break;
            }
            // Too many items leaves the collection node in place with no children.
            if (max > 13) node.Nodes.Clear();
        }

        public static void BuildDictionary(this TreeNode node, IDictionary dic)
        {
            if (node == null || dic == null) return;
            // Each key is shown by its text, whatever its type.
            foreach (object key in dic.Keys)
            {
                var child = node.Nodes.Add(key.ToString());
                child.Tag = dic[key];
            }
        }
    }
}
