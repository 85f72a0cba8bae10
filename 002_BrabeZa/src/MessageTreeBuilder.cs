/*
 * Extension methods that turn an OperationContextProxy snapshot into a Windows Forms tree: the
 * context node gets Incoming Message and Outgoing Message children, an optional Extensions folder
 * and a Channel node. Most nodes carry the proxy they show in Tag, and ImageIndex and
 * SelectedImageIndex are set to the same ImageList value so the icon stays the same when a node is
 * selected. Message nodes hand off to BuildHeaders and BuildProperties, which add nothing for null
 * or empty input, and headers pass their addresses to BuildEndpointAddress. The methods share no
 * state; each one only appends children to the node it is given.
 */
using System;using System.IO;using System.IO.Compression;
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Net.Security;
using System.Xml.Serialization;
using BrabeZa;

namespace BrabeZa
{
	namespace MessageTreeBuilder
	{
		public static class MessageTreeBuilder
		{
			/// <summary>
			/// Fills the given node in place: first the two message children, then Extensions if
			/// any exist, then a Channel node that is added even when ocp.Channel is null, leaving
			/// its Tag null.
			/// </summary>
			public static void BuildOperationContext(this System.Windows.Forms.TreeNode node, OperationContextProxy ocp)
			{
				node.Tag = ocp;
				node.ImageIndex = (int)ImageList.ServiceDesc;
				node.SelectedImageIndex = (int)ImageList.ServiceDesc;
				// Messages
				node.BuildMessages(ocp);
				// Extensions
				node.BuildExtensions(ocp);
				// Channel
				TreeNode n = node.Nodes.Add("Channel");
				n.Tag = ocp.Channel;
				return;
			}
			/// <summary>
			/// For a single MessageProxy, headers and properties go straight under the node, with
			/// no Incoming or Outgoing wrapper node between them.
			/// </summary>
			public static void BuildMessage(this System.Windows.Forms.TreeNode node, MessageProxy mp)
			{
				node.Tag = mp;
				node.ImageIndex = (int)ImageList.Message;
				node.SelectedImageIndex = (int)ImageList.Message;
				// add headers
				node.BuildHeaders(mp.Headers);
				// add properties
				node.BuildProperties(mp.Properties);
			}
			public static void BuildMessages(this System.Windows.Forms.TreeNode node, OperationContextProxy ocp)
			{
				// Incoming
				node.BuildIncomingMessage(ocp);
				// Outgoing
				node.BuildOutgoingMessage(ocp);
				return;
			}
			public static void BuildExtensions(this System.Windows.Forms.TreeNode node, OperationContextProxy ocp)
			{
				// An empty extension list adds no folder, so the tree never shows an empty
				// Extensions node.
				if (ocp.Extensions.Count == 0)
					return;
				TreeNode nExtensions = node.Nodes.Add("Extensions");
				nExtensions.ImageIndex = (int)ImageList.CloseFolder;
				nExtensions.SelectedImageIndex = (int)ImageList.CloseFolder;
				foreach(string sExtension in ocp.Extensions)
				{
					TreeNode nExtension = nExtensions.Nodes.Add(sExtension);
					nExtension.ImageIndex = (int)ImageList.Operation;
					nExtension.SelectedImageIndex = (int)ImageList.Operation;
					// The tag is the extension's type name string, as collected by
					// OperationContextProxy.Init.
					nExtension.Tag = sExtension;
				}
				return;
			}
			public static void BuildOutgoingMessage(this System.Windows.Forms.TreeNode node, OperationContextProxy ocp)
			{
				// The Outgoing Message node is added even when both headers and properties are
				// null, so it can appear with no children.
				TreeNode nOutbound = node.Nodes.Add("Outgoing Message");
				nOutbound.ImageIndex = (int)ImageList.Message;
				nOutbound.SelectedImageIndex = (int)ImageList.Message;
				if (ocp.OutgoingMessageHeaders != null)
					nOutbound.BuildHeaders(ocp.OutgoingMessageHeaders);
				if (ocp.OutgoingMessageProperties != null)
					nOutbound.BuildProperties(ocp.OutgoingMessageProperties);
				return;
			}
			public static void BuildIncomingMessage(this System.Windows.Forms.TreeNode node, OperationContextProxy ocp)
			{
				TreeNode nInbound = node.Nodes.Add("Incoming Message");
				nInbound.ImageIndex = (int)ImageList.Message;
				nInbound.SelectedImageIndex = (int)ImageList.Message;
				if (ocp.IncomingMessageHeaders != null)
					nInbound.BuildHeaders(ocp.IncomingMessageHeaders);
				if (ocp.IncomingMessageProperties != null)
					nInbound.BuildProperties(ocp.IncomingMessageProperties);
				return;
			}
			public static void BuildHeaders(this System.Windows.Forms.TreeNode node, MessageHeadersProxy m)
			{
				if(m == null || m.Count == 0)
					return;
				// The Headers node is built detached and only attached at the end, after its
				// children are filled in; the early return above means zero headers add no node at
				// all.
				TreeNode nHeaders = new TreeNode("Headers");
				nHeaders.Tag = m;
				nHeaders.ImageIndex = (int)ImageList.Headers;
				nHeaders.SelectedImageIndex = (int)ImageList.Headers;
				if (m.To != null)
				{
					TreeNode nTo = nHeaders.Nodes.Add("TO: " + m.To.ToString());
					nTo.Tag = m.To;
				}
				if (!string.IsNullOrEmpty(m.Action))
				{
					TreeNode nAction = nHeaders.Nodes.Add("Action: " + m.Action);
					nAction.Tag = m.Action;
				}
				// Each address child is added only when its proxy reports IsEmpty as false, and it
				// goes under Headers with the given label.
				if (!m.FaultTo.IsEmpty)
					nHeaders.BuildEndpointAddress(m.FaultTo, "FaultTo");
				if (!m.From.IsEmpty)
					nHeaders.BuildEndpointAddress(m.From, "From");
				if (!m.ReplyTo.IsEmpty)
					nHeaders.BuildEndpointAddress(m.ReplyTo, "ReplyTo");
				if(m.MessageHeaderInfos != null && m.MessageHeaderInfos.Count > 0)
				{
					TreeNode nHeaderInfos = nHeaders.Nodes.Add("MessageHeaderInfos ");
					nHeaderInfos.Tag = m.MessageHeaderInfos;
					foreach(MessageHeaderInfoProxy mhi in m.MessageHeaderInfos)
					{
						// There is one child per header info, labelled by its Name and tagged with
						// that header info proxy.
						TreeNode nMessageHeaderInfo = nHeaderInfos.Nodes.Add(mhi.Name);
						nMessageHeaderInfo.Tag = mhi;
					}
				}
				node.Nodes.Add(nHeaders);
				return;
			}
			public static void BuildEndpointAddress(this System.Windows.Forms.TreeNode node, EndpointAddressProxy ep, string name)
			{
				if(ep == null)
					return;
				// The address node is attached before its headers are walked, so an address
				// without headers still shows as a leaf.
				TreeNode nEndpointAddress = new TreeNode(name);
				nEndpointAddress.Tag = ep;
				node.Nodes.Add(nEndpointAddress);
				if(ep.Headers == null)
					return;
				foreach(AddressHeaderProxy h in ep.Headers)
				{
					TreeNode nAddressHeader = nEndpointAddress.Nodes.Add(h.Name);
					nAddressHeader.Tag = h;
				}
				return;
			}
			public static void BuildProperties(this System.Windows.Forms.TreeNode node, MessagePropertiesProxy m)
			{
				// A null proxy, null Values or an empty Values list each leave the tree unchanged.
				if(m == null || m.Values == null || m.Values.Count == 0)
					return;
				TreeNode nProperties = node.Nodes.Add("Properties");
				nProperties.Tag = m;
				nProperties.ImageIndex = (int)ImageList.Properties;
				nProperties.SelectedImageIndex = (int)ImageList.Properties;
				foreach(string prop in m.Values)
				{
					// Property entries are plain strings and get no Tag, so selecting one yields
					// no object.
					nProperties.Nodes.Add(prop);
				}
				return;
			}
		}
	};
}
