/*
 * Turns an OperationContextProxy into tree nodes. BuildOperationContext tags and marks the root,
 * then adds Incoming Message and Outgoing Message nodes, an Extensions node when there are
 * extensions, and a Channel node, in that order. Each message node is filled by BuildHeaders and
 * BuildProperties, which add nothing for null or empty input, and BuildHeaders hands each
 * non-empty address to BuildEndpointAddress. Node Tags carry the proxy objects, and icons come
 * from casting ImageList members to int.
 */
using System.Windows.Forms;

namespace BrabeZa.MessageTreeBuilder
{
    public static class MessageTreeBuilder
    {
        public static void BuildOperationContext(this TreeNode node, OperationContextProxy ocp)
        {
           
            node.Tag = ocp;
            // ImageIndex and SelectedImageIndex are kept equal on every node here so the icon does
            // not change when the node is selected.
            node.ImageIndex = (int)ImageList.ServiceDesc;
            node.SelectedImageIndex = (int)ImageList.ServiceDesc;
            node.BuildMessages(ocp);
            node.BuildExtensions(ocp);
            
            // The Channel node is always added, even when ocp.Channel is null and its Tag is
            // therefore null.
            TreeNode channel = node.Nodes.Add("Channel");
            channel.Tag = ocp.Channel;
        }

        public static void BuildMessage(this TreeNode node, MessageProxy mp)
        {
            // Unlike the two message nodes built from the context, this tags the node with the
            // message proxy itself.
            node.Tag = mp;
            node.ImageIndex = (int)ImageList.Message;
            node.SelectedImageIndex = (int)ImageList.Message;
            node.BuildHeaders(mp.Headers);
            node.BuildProperties(mp.Properties);
        }


        public static void BuildMessages(this TreeNode node, OperationContextProxy ocp)
        {
            node.BuildIncomingMessage(ocp);
            node.BuildOutgoingMessage(ocp);
        }



        public static void BuildExtensions(this TreeNode node, OperationContextProxy ocp)
        {
            // An empty extension list adds no Extensions node.
            if (ocp.Extensions.Count == 0)
                return;

            TreeNode extensionsNode = node.Nodes.Add("Extensions");

            extensionsNode.ImageIndex = (int)ImageList.CloseFolder;
            extensionsNode.SelectedImageIndex = (int)ImageList.CloseFolder;

            foreach (object ext in ocp.Extensions)
            {
                // Init stores extensions either as type-name strings or as
                // WebOperationContextProxy objects; strings are used directly as labels and the
                // rest are labelled by ToString.
                string str = ext is string ? ext as string : ext.ToString();

                TreeNode extensionNode = extensionsNode.Nodes.Add(str);
                extensionNode.ImageIndex = (int)ImageList.Operation;
                extensionNode.SelectedImageIndex = (int)ImageList.Operation;
                extensionNode.Tag = ext;
            }
        }

        public static void BuildOutgoingMessage(this TreeNode node, OperationContextProxy ocp)
        {
            // Both message nodes are always added, so the tree shows them even when the headers
            // and properties are both null.
            TreeNode messageNode = node.Nodes.Add("Outgoing Message");
            messageNode.ImageIndex = (int)ImageList.Message;
            messageNode.SelectedImageIndex = (int)ImageList.Message;

            if (ocp.OutgoingMessageHeaders != null)
                messageNode.BuildHeaders(ocp.OutgoingMessageHeaders);

            if (ocp.OutgoingMessageProperties != null)
                messageNode.BuildProperties(ocp.OutgoingMessageProperties);
        }

        public static void BuildIncomingMessage(this TreeNode node, OperationContextProxy ocp)
        {
            TreeNode messageNode = node.Nodes.Add("Incoming Message");
            messageNode.ImageIndex = (int)ImageList.Message;
            messageNode.SelectedImageIndex = (int)ImageList.Message;

            if (ocp.IncomingMessageHeaders != null)
                messageNode.BuildHeaders(ocp.IncomingMessageHeaders);

            if (ocp.IncomingMessageProperties != null)
                messageNode.BuildProperties(ocp.IncomingMessageProperties);
        }

        public static void BuildHeaders(this TreeNode node, MessageHeadersProxy m)
        {
            if (m == null || m.Count == 0)
                return;

            // Built detached and attached only at the end; because of the early return above, an
            // empty header set leaves no Headers node even if To or Action would have had a value.
            TreeNode headersNode = new TreeNode("Headers");
            headersNode.Tag = m;
            headersNode.ImageIndex = (int)ImageList.Headers;
            headersNode.SelectedImageIndex = (int)ImageList.Headers;

            if (m.To != null)
            {
                TreeNode child = headersNode.Nodes.Add("TO: " + m.To.ToString());
                child.Tag = m.To;
            }
            if (!string.IsNullOrEmpty(m.Action))
            {
                TreeNode child = headersNode.Nodes.Add("Action: " + m.Action);
                child.Tag = m.Action;
            }

            // Each of FaultTo, From and ReplyTo gets a labelled child only when its IsEmpty is
            // false.
            if (!m.FaultTo.IsEmpty)
                headersNode.BuildEndpointAddress(m.FaultTo, "FaultTo");

            if (!m.From.IsEmpty)
                headersNode.BuildEndpointAddress(m.From, "From");

            if (!m.ReplyTo.IsEmpty)
                headersNode.BuildEndpointAddress(m.ReplyTo, "ReplyTo");

            if (m.MessageHeaderInfos != null && m.MessageHeaderInfos.Count > 0)
            {
                TreeNode messageHeaderInfosNode = headersNode.Nodes.Add("MessageHeaderInfos ");
                messageHeaderInfosNode.Tag = m.MessageHeaderInfos;

                foreach (MessageHeaderInfoProxy mhi in m.MessageHeaderInfos)
                {
                    TreeNode hiNode = messageHeaderInfosNode.Nodes.Add(mhi.Name);
                    hiNode.Tag = mhi;
                }
            }

            node.Nodes.Add(headersNode);
        }

        public static void BuildEndpointAddress(this TreeNode node, EndpointAddressProxy ep, string name)
        {
            if (ep == null)
                return;

            // The address node is attached before its headers are read, so an address with no
            // headers still appears as a leaf.
            TreeNode epaNode = new TreeNode(name);
            epaNode.Tag = ep;
            node.Nodes.Add(epaNode);

            if (ep.Headers == null)
                return;

            foreach (AddressHeaderProxy ah in ep.Headers)
            {
                TreeNode addressHeaderNode = epaNode.Nodes.Add(ah.Name);
                addressHeaderNode.Tag = ah;
            }
        }

        public static void BuildProperties(this TreeNode node, MessagePropertiesProxy m)
        {
            if (m == null || m.Values == null || m.Values.Count == 0)
                return;

            TreeNode properties = node.Nodes.Add("Properties");

            properties.Tag = m;
            properties.ImageIndex = (int)ImageList.Properties;
            properties.SelectedImageIndex = (int)ImageList.Properties;

            // Each value becomes a leaf with no Tag; only the Properties node carries the whole
            // proxy.
            foreach (string s in m.Values)
                properties.Nodes.Add(s);
        }
    }
}
