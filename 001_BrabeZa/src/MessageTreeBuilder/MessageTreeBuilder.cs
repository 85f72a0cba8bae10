/*
 * Extension methods that fill a WinForms TreeNode with children describing an operation context or
 * a message, built from proxy objects. BuildOperationContext is the entry point: it tags the node,
 * then adds Incoming Message, Outgoing Message, Extensions and Channel children in that order. It
 * hands headers and properties to BuildHeaders and BuildProperties, which BuildMessage also
 * reuses. Most nodes keep in Tag the proxy or value they were built from, and image indexes come
 * from the ImageList enum cast to int.
 */
using System;
using System.Windows.Forms;

namespace BrabeZa.MessageTreeBuilder
{
    public static class MessageTreeBuilder
    {
        public static void BuildOperationContext(this TreeNode node, OperationContextProxy ocp)
        {
            node.Tag = ocp;
            node.ImageIndex = (int)ImageList.ServiceDesc;
            node.SelectedImageIndex = (int)ImageList.ServiceDesc;

            BuildMessages(node, ocp);
            BuildExtensions(node, ocp);

            // The Channel node is added whether or not ocp.Channel is set, and nothing is built
            // under it; only its Tag carries the channel.
            var channel = node.Nodes.Add("Channel");
            channel.Tag = ocp.Channel;
        }
        public static void BuildMessage(this TreeNode node, MessageProxy mp)
        {
            node.Tag = mp;
            node.ImageIndex = (int)ImageList.Message;
            node.SelectedImageIndex = (int)ImageList.Message;

            BuildHeaders(node, mp.Headers);
            BuildProperties(node, mp.Properties);

        }
        /// <summary>
        /// Incoming is built before outgoing, so the incoming node comes first among the children.
        /// </summary>
        public static void BuildMessages(this TreeNode node, OperationContextProxy ocp)
        {
            BuildIncomingMessage(node, ocp);
            BuildOutgoingMessage(node, ocp);
        }
        public static void BuildExtensions(this TreeNode node, OperationContextProxy ocp)
        {
            // With no extensions no folder is added, so an empty Extensions node never appears.
            if (ocp.Extensions.Count == 0)
                return;

            var extensionsNode = node.Nodes.Add("Extensions");
            extensionsNode.ImageIndex = (int)ImageList.CloseFolder;
            extensionsNode.SelectedImageIndex = (int)ImageList.CloseFolder;

            foreach (var o in ocp.Extensions)
            {
                // A string labels the node directly, and any other extension shows its ToString
                // text, while Tag keeps the object itself.
                var s = o is string ? o as string : o.ToString();
                var extensionNode = extensionsNode.Nodes.Add(s);
                extensionNode.ImageIndex = (int)ImageList.Operation;
                extensionNode.SelectedImageIndex = (int)ImageList.Operation;
                extensionNode.Tag = o;
            }

        }
        public static void BuildOutgoingMessage(this TreeNode node, OperationContextProxy ocp)
        {
            // The node is added even when both headers and properties are null, which leaves an
            // empty Outgoing Message entry.
            var messageNode = node.Nodes.Add("Outgoing Message");
            messageNode.ImageIndex = (int)ImageList.Message;
            messageNode.SelectedImageIndex = (int)ImageList.Message;
            if (ocp.OutgoingMessageHeaders != null)
                BuildHeaders(messageNode, ocp.OutgoingMessageHeaders);
            if (ocp.OutgoingMessageProperties != null)
                BuildProperties(messageNode, ocp.OutgoingMessageProperties);

        }
        public static void BuildIncomingMessage(this TreeNode node, OperationContextProxy ocp)
        {
            var messageNode = node.Nodes.Add("Incoming Message");
            messageNode.ImageIndex = (int)ImageList.Message;
            messageNode.SelectedImageIndex = (int)ImageList.Message;

            // Each part is skipped when null, and BuildHeaders and BuildProperties also return
            // early for empty collections.
            if (ocp.IncomingMessageHeaders != null)
                BuildHeaders(messageNode, ocp.IncomingMessageHeaders);
            if (ocp.IncomingMessageProperties != null)
                BuildProperties(messageNode, ocp.IncomingMessageProperties);

        }

        public static void BuildHeaders(this TreeNode node, MessageHeadersProxy m)
        {
            if (m == null || m.Count == 0)
                return;
            // The node is built detached and attached only at the end, so a headers object with
            // Count 0 adds nothing. For example, if To is null, Action is "Get" and the three
            // addresses are empty, the node gets one child labeled "Action: Get".
            var headersNode = new TreeNode("Headers");
            headersNode.Tag = m;
            headersNode.ImageIndex = (int)ImageList.Headers;
            headersNode.SelectedImageIndex = (int)ImageList.Headers;

            if (m.To != null)
            {
                var child = headersNode.Nodes.Add("TO: " + m.To.ToString());
                child.Tag = m.To;
            }

            if (!string.IsNullOrEmpty(m.Action))
            {
                var child = headersNode.Nodes.Add("Action: " + m.Action);
                child.Tag = m.Action;
            }

            // Each address is added only when its proxy reports IsEmpty false, in FaultTo, From,
            // ReplyTo order.
            if (!m.FaultTo.IsEmpty)
                headersNode.BuildEndpointAddress(m.FaultTo, "FaultTo");
            if (!m.From.IsEmpty)
                headersNode.BuildEndpointAddress(m.From, "From");

            if (!m.ReplyTo.IsEmpty)
                headersNode.BuildEndpointAddress(m.ReplyTo, "ReplyTo");

            if (m.MessageHeaderInfos != null && m.MessageHeaderInfos.Count > 0)
            {
                // Gets one child per header info, labeled by its Name, with the info itself in
                // Tag.
                var messageHeaderInfosNode = headersNode.Nodes.Add("MessageHeaderInfos ");
                messageHeaderInfosNode.Tag = m.MessageHeaderInfos;
                foreach (var mhi in m.MessageHeaderInfos)
                {
                    var hiNode = messageHeaderInfosNode.Nodes.Add(mhi.Name);
                    hiNode.Tag = mhi;
                }
            }

            node.Nodes.Add(headersNode);


        }

        public static void BuildEndpointAddress(this TreeNode node, EndpointAddressProxy ep, string name)
        {
            if (ep == null)
                return;
            // The address node is attached before its headers are read, so an address without
            // headers still shows as a leaf.
            var epaNode = new TreeNode(name);
            epaNode.Tag = ep;
            node.Nodes.Add(epaNode);
            if (ep.Headers == null)
                return;
            else
                foreach (var m in ep.Headers)
                {
                    var addressHeaderNode = epaNode.Nodes.Add(m.Name);
                    addressHeaderNode.Tag = m;
                }

        }

        public static void BuildProperties(this TreeNode node, MessagePropertiesProxy m)
        {
            if (m == null || m.Values == null || m.Values.Count == 0)
                return;
            // Each entry of Values becomes a plain child labeled with its text and given no Tag,
            // while the Properties node holds the whole proxy.
            var properties = node.Nodes.Add("Properties");
            properties.Tag = m;
            properties.ImageIndex = (int)ImageList.Properties;
            properties.SelectedImageIndex = (int)ImageList.Properties;

            foreach (var s in m.Values)
            {
                properties.Nodes.Add(s);
            }

        }
    }
}
