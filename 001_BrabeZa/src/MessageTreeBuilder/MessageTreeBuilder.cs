using System;
using System.Windows.Forms;

namespace BrabeZa.MessageTreeBuilder
{
    /// <summary>
    /// Fills tree nodes from proxies; each node's Tag holds the object the property grid shows when
    /// that node is selected.
    /// </summary>
    public static class MessageTreeBuilder
    {
        public static void BuildOperationContext(this TreeNode node, OperationContextProxy ocp)
        {
            node.Tag = ocp;
            node.ImageIndex = 1;
            node.SelectedImageIndex = 1;

            // Incoming, then outgoing, then extensions, then channel: this fixes the order the
            // child nodes appear in.
            BuildMessages(node, ocp);
            BuildExtensions(node, ocp);

            var node2 = node.Nodes.Add("Channel");
            node2.Tag = ocp.Channel;
        }
        public static void BuildMessage(this TreeNode node, MessageProxy mp)
        {
            node.Tag = mp;
            node.ImageIndex = 6;
            node.SelectedImageIndex = 6;

            BuildHeaders(node, mp.Headers);
            BuildProperties(node, mp.Properties);

        }
        public static void BuildMessages(this TreeNode node, OperationContextProxy ocp)
        {
            BuildIncomingMessage(node, ocp);
            BuildOutgoingMessage(node, ocp);
        }
        public static void BuildExtensions(this TreeNode node, OperationContextProxy ocp)
        {
            // No Extensions node is added when there are none.
            if (ocp.Extensions.Count == 0)
                return;

            var n5 = node.Nodes.Add("Extensions");
            n5.ImageIndex = 11;
            n5.SelectedImageIndex = 11;

            foreach (var o in ocp.Extensions)
            {
                // Strings are used as node text directly; other objects use their ToString.
                var s = o is string ? o as string : o.ToString();
                var n6 = n5.Nodes.Add(s);
                n6.ImageIndex = 0;
                n6.SelectedImageIndex = 0;
                n6.Tag = o;
            }

        }
        public static void BuildOutgoingMessage(this TreeNode node, OperationContextProxy ocp)
        {
            // The Outgoing Message node is always added, even when it has no headers or
            // properties.
            var n1 = node.Nodes.Add("Outgoing Message");
            n1.ImageIndex = 6;
            n1.SelectedImageIndex = 6;
            if (ocp.OutgoingMessageHeaders != null)
                BuildHeaders(n1, ocp.OutgoingMessageHeaders);
            if (ocp.OutgoingMessageProperties != null)
                BuildProperties(n1, ocp.OutgoingMessageProperties);

        }
        public static void BuildIncomingMessage(this TreeNode node, OperationContextProxy ocp)
        {
            var n2 = node.Nodes.Add("Incoming Message");
            n2.ImageIndex = 6;
            n2.SelectedImageIndex = 6;

            if (ocp.IncomingMessageHeaders != null)
                BuildHeaders(n2, ocp.IncomingMessageHeaders);
            if (ocp.IncomingMessageProperties != null)
                BuildProperties(n2, ocp.IncomingMessageProperties);

        }

        public static void BuildHeaders(this TreeNode node, MessageHeadersProxy m)
        {
            // Null or empty headers add no Headers node at all.
            if (m == null || m.Count == 0)
                return;
            // Built detached and attached last, so all children are in place when it joins the
            // tree.
            var n1 = new TreeNode("Headers");
            n1.Tag = m;
            n1.ImageIndex = 9;
            n1.SelectedImageIndex = 9;

            if (m.To != null)
            {
                var n2 = n1.Nodes.Add("TO: " + m.To.ToString());
                n2.Tag = m.To;
            }

            if (!string.IsNullOrEmpty(m.Action))
            {
                var n3 = n1.Nodes.Add("Action: " + m.Action);
                n3.Tag = m.Action;
            }

            // FaultTo, From and ReplyTo are dereferenced without null checks, so the proxy must
            // always supply them.
            if (!m.FaultTo.IsEmpty)
                n1.BuildEndpointAddress(m.FaultTo, "FaultTo");
            if (!m.From.IsEmpty)
                n1.BuildEndpointAddress(m.From, "From");

            if (!m.ReplyTo.IsEmpty)
                n1.BuildEndpointAddress(m.ReplyTo, "ReplyTo");

            if (m.MessageHeaderInfos != null && m.MessageHeaderInfos.Count > 0)
            {
                var n6 = n1.Nodes.Add("MessageHeaderInfos ");
                n6.Tag = m.MessageHeaderInfos;
                foreach (var mhi in m.MessageHeaderInfos)
                {
                    var n7 = n6.Nodes.Add(mhi.Name);
                    n7.Tag = mhi;
                }
            }

            node.Nodes.Add(n1);


        }

        public static void BuildEndpointAddress(this TreeNode node, EndpointAddressProxy ep, string name)
        {
            if (ep == null)
                return;
            var n1 = new TreeNode(name);
            n1.Tag = ep;
            node.Nodes.Add(n1);
            // The address node is added even when it has no headers.
            if (ep.Headers == null)
                return;
            else
                foreach (var m in ep.Headers)
                {
                    var n7 = n1.Nodes.Add(m.Name);
                    n7.Tag = m;
                }

        }

        public static void BuildProperties(this TreeNode node, MessagePropertiesProxy m)
        {
            if (m == null || m.Values == null || m.Values.Count == 0)
                return;
            var n1 = node.Nodes.Add("Properties");
            n1.Tag = m;
            n1.ImageIndex = 7;
            n1.SelectedImageIndex = 7;

            foreach (var mhi in m.Values)
            {
                // Property values are added as plain text nodes with no Tag, so selecting one
                // shows nothing in the grid.
                n1.Nodes.Add(mhi);
            }

        }
    }
}
