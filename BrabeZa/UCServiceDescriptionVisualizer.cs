/*
 * Displays a service description, or a single client endpoint, as a tree in the left pane and a
 * property grid in the right. SetServiceDescription or SetServiceEndpoint passes a proxy object to
 * the Build methods. These nest TreeNodes for endpoints, addresses, bindings, contracts,
 * operations and messages, and store each node's proxy in its Tag. When a node is selected, the
 * AfterSelect handler puts that Tag into the grid, writes its ToString into the title label and
 * highlights the node. It remembers the node in NodeSelected so the next selection can undo the
 * colours. BuildTree clears the tree first, but the endpoint path appends, so ClearTree is how a
 * caller empties it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;

namespace BrabeZa
{
    public class UCServiceDescriptionVisualizer : UserControl
    {
        /// <summary>
        /// Left pane that holds every node built below; its selection drives the grid and the
        /// title.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewSD;
        /// <summary>
        /// Right-hand grid that shows the Tag of the selected node, or nothing when that node has
        /// no Tag.
        /// </summary>
        private System.Windows.Forms.PropertyGrid propg;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Holds the Expand All and Collapse All items; it is attached to the tree in the
        /// constructor, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem miExpandAll;
        private System.Windows.Forms.MenuItem miCollapseAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Strip above the grid that shows the selected node's Tag as text.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the description last passed to SetServiceDescription, or the one-endpoint wrapper
        /// built by SetServiceEndpoint.
        /// </summary>
        private ServiceDescriptionProxy sdp;

        /// <summary>
        /// The designer-built image list is replaced here, so every ImageIndex below refers to a
        /// position in UCImageList's images.
        /// </summary>
        public UCServiceDescriptionVisualizer()
        {
            InitializeComponent();

            imageList1 = (new UCImageList()).ImagesList;

            treeViewSD.ImageList = imageList1;
            // The selection handler is wired here, while the two menu Click handlers are wired
            // inside InitializeComponent.
            treeViewSD.AfterSelect += new TreeViewEventHandler(treeViewSD_AfterSelect);
            // Without this assignment the context menu built in InitializeComponent would never
            // open on the tree.
            treeViewSD.ContextMenu = this.contextMenu1;
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout: a split container with the tree in the left panel, 298 pixels wide.
        /// The right panel holds a one-column table with a 35-pixel title row above the grid, which
        /// fills the rest. Layout is suspended while the controls are configured and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewSD = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.propg = new System.Windows.Forms.PropertyGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.miExpandAll = new System.Windows.Forms.MenuItem();
            this.miCollapseAll = new System.Windows.Forms.MenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewSD
            // 
            this.treeViewSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSD.ImageIndex = 0;
            this.treeViewSD.ImageList = this.imageList1;
            this.treeViewSD.Location = new System.Drawing.Point(0, 0);
            this.treeViewSD.Margin = new System.Windows.Forms.Padding(4);
            this.treeViewSD.Name = "treeViewSD";
            this.treeViewSD.SelectedImageIndex = 0;
            this.treeViewSD.Size = new System.Drawing.Size(298, 580);
            this.treeViewSD.TabIndex = 2;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // propg
            // 
            this.propg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propg.Location = new System.Drawing.Point(4, 39);
            this.propg.Margin = new System.Windows.Forms.Padding(4);
            this.propg.Name = "propg";
            this.propg.Size = new System.Drawing.Size(588, 537);
            this.propg.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewSD);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(899, 580);
            this.splitContainer1.SplitterDistance = 298;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 5;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miExpandAll,
            this.miCollapseAll});
            // 
            // miExpandAll
            // 
            this.miExpandAll.Index = 0;
            this.miExpandAll.Text = "Expend All";
            this.miExpandAll.Click += new System.EventHandler(this.miExpandAll_Click);
            // 
            // miCollapseAll
            // 
            this.miCollapseAll.Index = 1;
            this.miCollapseAll.Text = "Collapse All";
            this.miCollapseAll.Click += new System.EventHandler(this.miCollapseAll_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.propg, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(596, 580);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.Info;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(590, 35);
            this.lblTitle.TabIndex = 5;
            // 
            // UCServiceDescriptionVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCServiceDescriptionVisualizer";
            this.Size = new System.Drawing.Size(899, 580);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Replaces whatever the tree showed, because BuildTree clears it, and puts the whole
        /// description in the grid until a node is selected.
        /// </summary>
        public void SetServiceDescription(ServiceDescriptionProxy sdp)
        {
            this.sdp = sdp;
            BuildTree(sdp);
            propg.SelectedObject = sdp;
        }

        /// <summary>
        /// Wraps the single endpoint in a new description so that BuildEndpoint can be reused. The
        /// grid shows the endpoint itself, not the wrapper.
        /// </summary>
        public void SetServiceEndpoint(ServiceEndpointProxy sep)
        {
            this.sdp = new ServiceDescriptionProxy();
            this.sdp.Endpoints.Add(sep);
            // Called repeatedly without ClearTree, this leaves one "Client - Service Endpoint"
            // root per call.
            BuildTreeEndpoint(sdp);
            propg.SelectedObject = sep;
        }

        private void BuildTree(ServiceDescriptionProxy sdp)
        {
            // Clearing first makes each call a full rebuild, so nodes from an earlier description
            // never remain.
            treeViewSD.Nodes.Clear();

            TreeNode root = treeViewSD.Nodes.Add("Service Description "); 
            // Tagging the root lets a click on it bring the whole description back into the grid.
            root.Tag = sdp;
            root.ImageIndex = (int)ImageList.ServiceDesc;
            root.SelectedImageIndex = (int)ImageList.ServiceDesc;

            // BuildBehaviors returns null when there are no behaviors, so the Behaviors node only
            // appears when it has children.
            root.Nodes.Add(BuildEndpoint(sdp));

            // For example, a description whose behaviors each produce one node through BuildObject
            // gets a Behaviors node with one child per behavior.
            TreeNode nodeBehaviors = BuildBehaviors(sdp.Behaviors);
                if (nodeBehaviors != null) root.Nodes.Add(nodeBehaviors);
        }

        /// <summary>
        /// Unlike BuildTree, this keeps existing nodes, so a second call adds another root next to
        /// the first.
        /// </summary>
        private void BuildTreeEndpoint(ServiceDescriptionProxy sdp)
        {
            TreeNode root = treeViewSD.Nodes.Add("Client - Service Endpoint ");
            root.Tag = sdp;
            root.ImageIndex = (int)ImageList.ServiceDesc;
            root.SelectedImageIndex = (int)ImageList.ServiceDesc;

            // The wrapper built by SetServiceEndpoint holds exactly one endpoint, so this
            // Endpoints node gets a single child.
            root.Nodes.Add(BuildEndpoint(sdp));
        }

        /// <summary>
        /// Each endpoint node is labelled by its ListenUri. Its children are added in this order:
        /// Address, Behaviors (if any), Binding (if any), Contract.
        /// </summary>
        private TreeNode BuildEndpoint(ServiceDescriptionProxy sdp)
        {
            // The Endpoints node itself has no Tag, so selecting it clears the grid.
            TreeNode node = new TreeNode("Endpoints");
            node.ImageIndex = (int)ImageList.CloseFolder;
            node.SelectedImageIndex = (int)ImageList.CloseFolder;

            // Example: an endpoint with two address headers, no behaviors and a binding gets
            // Address with two children, then Binding with BindingElements and Security, then
            // Contract.
            foreach (ServiceEndpointProxy se in sdp.Endpoints)
            {
                TreeNode endpointNode = new TreeNode(se.ListenUri.ToString());
                endpointNode.ImageIndex = (int)ImageList.Endpoint;
                endpointNode.SelectedImageIndex = (int)ImageList.Endpoint;

                endpointNode.Tag = se;

                // Besides adding the Address child, this also attaches the endpoint node to the
                // Endpoints node.
                BuildAddress(node, se, endpointNode);

                TreeNode nodeBehaviors = BuildBehaviors(se.Behaviors);
                if (nodeBehaviors != null) endpointNode.Nodes.Add(nodeBehaviors);

                BuildBinding(endpointNode, se);

                endpointNode.Nodes.Add(BuildContract(se.Contract));
            }

            return node;
        }

        /// <summary>
        /// Binding children always come in the order BindingElements, then Security.
        /// </summary>
        private void BuildBinding(TreeNode endpointNode, ServiceEndpointProxy se)
        {
            // An endpoint with no binding gets no Binding node at all.
            if (se.Binding == null) return;
            TreeNode node = endpointNode.Nodes.Add("Binding");
            node.ImageIndex = (int)ImageList.CloseFolder;
            node.SelectedImageIndex = (int)ImageList.CloseFolder;
            node.Tag = se.Binding;

            // This call happens only after Binding was checked above, so here the elements node is
            // empty only when BindingElements is null or has no entries.
            BuildBindingElements(se, node);

            BuildBindingSecurity(se.Binding, node);
        }

        /// <summary>
        /// The Security node is always added. It stays empty and untagged for binding types other
        /// than these three, so selecting it clears the grid.
        /// </summary>
        private static void BuildBindingSecurity(BindingProxy binding, TreeNode node)
        {
            TreeNode nodeSecurity = node.Nodes.Add("Security");
            nodeSecurity.ImageIndex = (int)ImageList.CloseFolder;
            nodeSecurity.SelectedImageIndex = (int)ImageList.CloseFolder;
            // The Tag is set before BuildObject runs, so selecting Security shows the whole
            // security object, while its children come from BuildObjectTree.
            if (binding is NetTcpBindingProxy)
            {
                nodeSecurity.Tag = ((NetTcpBindingProxy)binding).Security;
                BrabeZa.BuildObjectTree.BuildObject(nodeSecurity, ((NetTcpBindingProxy)binding).Security);
            }
            else if (binding is WSHttpBindingProxy)
            {
                nodeSecurity.Tag = ((WSHttpBindingProxy)binding).Security;
                BrabeZa.BuildObjectTree.BuildObject(nodeSecurity, ((WSHttpBindingProxy)binding).Security);
            }
            else if (binding is BasicHttpBindingProxy)
            {
                nodeSecurity.Tag = ((BasicHttpBindingProxy)binding).Security;
                BrabeZa.BuildObjectTree.BuildObject(nodeSecurity, ((BasicHttpBindingProxy)binding).Security);
            }
        }

        private static void BuildBindingElements(ServiceEndpointProxy se, TreeNode b)
        {
            // The node is added before the null checks, so an empty BindingElements node still
            // shows when there is no binding or element list.
            TreeNode node = b.Nodes.Add("BindingElements");
            node.ImageIndex = (int)ImageList.CloseFolder;
            node.SelectedImageIndex = (int)ImageList.CloseFolder;

            if (se == null || se.Binding == null || se.Binding.BindingElements == null) return;

            // Binding elements are plain strings, so their nodes have no Tag, and selecting one
            // clears the grid.
            foreach (string be in se.Binding.BindingElements)
                node.Nodes.Add(be);
        }

        /// <summary>
        /// The root parameter is the Endpoints node passed from BuildEndpoint, not the tree's root.
        /// </summary>
        private static void BuildAddress(TreeNode root, ServiceEndpointProxy se, TreeNode endpointNode)
        {
            // The Address node and its header nodes set no image index, so they take the tree's
            // default ImageIndex of 0.
            TreeNode tn = endpointNode.Nodes.Add("Address");
            tn.Tag = se.Address;

            foreach (AddressHeaderProxy adr in se.Address.Headers)
            {
                // Each header is shown as "Name:Value".
                tn.Nodes.Add(adr.Name + ":" + adr.Value);
            }

            // Endpoint nodes therefore appear under Endpoints in the order the loop visits them.
            root.Nodes.Add(endpointNode);
        }

        private TreeNode BuildContract(ContractDescriptionProxy cd)
        {
            // Contract children come in the order Behaviors (if any), then Operations, which is
            // always added.
            TreeNode node = new TreeNode("Contract: " + cd.Name);
            node.ImageIndex = (int)ImageList.Contract;
            node.SelectedImageIndex = (int)ImageList.Contract;
            node.Tag = cd;

            TreeNode nodeBehaviors = BuildBehaviors(cd.Behaviors);
            if (nodeBehaviors != null) node.Nodes.Add(nodeBehaviors);
            node.Nodes.Add(BuildOperations(cd.Operations));

            return node;
        }

        /// <summary>
        /// Returns null when BuildObject added no child nodes, and every caller checks for that.
        /// Empty groups are therefore hidden here, while Messages, Faults and Operations are always
        /// added even when empty.
        /// </summary>
        private TreeNode BuildBehaviors(IEnumerable<object> b)
        {
            TreeNode node = new TreeNode("Behaviors");
            node.ImageIndex = (int)ImageList.CloseFolder;
            node.SelectedImageIndex = (int)ImageList.CloseFolder;

            // Each object may add any number of nodes through BuildObject; if every call adds
            // none, the group is dropped.
            foreach (object o in b)
            {
                BuildObjectTree.BuildObject(node, o);
            }

            if (node.Nodes.Count == 0) return null;
            return node;
        }
        
        private TreeNode BuildOperations(System.Collections.ObjectModel.Collection<OperationDescriptionProxy> od)
        {
            TreeNode node = new TreeNode("Operations");
            node.ImageIndex = (int)ImageList.CloseFolder;
            node.SelectedImageIndex = (int)ImageList.CloseFolder;
            // Each operation node always gets Messages and Faults, and Behaviors only last and
            // only when non-empty.
            foreach( OperationDescriptionProxy op in od )
            {
                TreeNode ntree = node.Nodes.Add(op.Name);
                ntree.ImageIndex = (int)ImageList.Operation;
                ntree.SelectedImageIndex = (int)ImageList.Operation;
                ntree.Tag = op;

                ntree.Nodes.Add( BuildMessages(op.Messages));

                ntree.Nodes.Add(BuildFaults(op.Faults));

                TreeNode nodeBehaviors = BuildBehaviors(op.Behaviors);
                if (nodeBehaviors != null) ntree.Nodes.Add(nodeBehaviors);
            }
            return node;
        }

        private TreeNode BuildFaults(System.Collections.ObjectModel.Collection<FaultDescriptionProxy> f)
        {
            TreeNode msgs = new TreeNode("Faults");
            // Faults reuses the Messages icons, and each fault leaf is labelled by its Action.
            msgs.ImageIndex = (int)ImageList.Messages;
            msgs.SelectedImageIndex = (int)ImageList.Messages;

            foreach (FaultDescriptionProxy fs in f)
            {
                TreeNode m = msgs.Nodes.Add(fs.Action);
                m.ImageIndex = (int)ImageList.Message;
                m.SelectedImageIndex = (int)ImageList.Message;
                m.Tag = fs;
            }
            return msgs;
        }

        private TreeNode BuildMessages(System.Collections.ObjectModel.Collection<MessageDescriptionProxy> msgs)
        {
            TreeNode node = new TreeNode("Messages");
            node.ImageIndex = (int)ImageList.Messages;
            node.SelectedImageIndex = (int)ImageList.Messages;

            foreach (MessageDescriptionProxy mdp in msgs)
            {
                // Each message node always gets three children in fixed order: Message Headers,
                // Message Body, Message Properties. An operation with a request and a reply
                // message therefore shows two such nodes.
                TreeNode m = node.Nodes.Add(mdp.Action);
                m.ImageIndex = (int)ImageList.Message;
                m.SelectedImageIndex = (int)ImageList.Message;
                m.Tag = mdp;

                m.Nodes.Add(BuildMessageHeaders(mdp.Headers));
                m.Nodes.Add(BuildMessageBody(mdp.Body));
                m.Nodes.Add(BuildMessageProperties(mdp.Properties));
            }
            return node;
        }

        private TreeNode BuildMessageHeaders(System.Collections.ObjectModel.Collection<MessageHeaderDescriptionProxy> h)
        {
            TreeNode node = new TreeNode("Message Headers");
            node.ImageIndex = (int)ImageList.Headers;
            node.SelectedImageIndex = (int)ImageList.Headers;
            foreach (MessageHeaderDescriptionProxy p in h)
            {
                // Header nodes are labelled by Actor, not by a name, and use the tree's default
                // image.
                TreeNode m = node.Nodes.Add(p.Actor);
                m.Tag = p;
            }
            return node;
        }

        private TreeNode BuildMessageProperties(System.Collections.ObjectModel.Collection<MessagePropertyDescriptionProxy> p)
        {
            TreeNode node = new TreeNode("Message Properties");
            node.ImageIndex = (int)ImageList.Properties;
            node.SelectedImageIndex = (int)ImageList.Properties;
            foreach (MessagePropertyDescriptionProxy property in p)
            {
                TreeNode m = node.Nodes.Add(property.Name);
                m.Tag = property;
            }
            return node;
        }

        private TreeNode BuildMessageBody(MessageBodyDescriptionProxy b)
        {
            TreeNode node = new TreeNode("Message Body");
            node.ImageIndex = (int)ImageList.Body;
            node.SelectedImageIndex = (int)ImageList.Body;
            // The body node is tagged too, so it can be inspected in the grid as a whole as well
            // as part by part.
            node.Tag = b;

            foreach (MessagePartDescriptionProxy p in b.Parts)
            {
                TreeNode m = node.Nodes.Add(p.Name);
                m.Tag = p;
            }
            return node;
        }

        /// <summary>
        /// Only the nodes are removed; the grid, the title and NodeSelected keep their current
        /// values.
        /// </summary>
        internal void ClearTree()
        {
            treeViewSD.Nodes.Clear();

        }

        /// <summary>
        /// Remembers the last highlighted node so that its colours can be reset on the next
        /// selection.
        /// </summary>
        TreeNode NodeSelected;

        private void treeViewSD_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e != null && e.Node != null)
            {
                // Untagged nodes clear the grid but leave the previous title text in place.
                propg.SelectedObject = e.Node.Tag;
                // The title is the Tag's ToString().
                if (e.Node.Tag != null) lblTitle.Text = e.Node.Tag.ToString();
                // These explicit colours are set on top of the tree's own selection highlight and
                // stay after focus leaves the tree.
                e.Node.BackColor = System.Drawing.Color.Blue;
                e.Node.ForeColor = System.Drawing.Color.White;
            }
            // The previous node is reset after the new one is coloured. This order only matters
            // when both refer to the same node.
            if (NodeSelected != null)
            {
                // The old node goes back to fixed black on white, not to whatever colours it had
                // before.
                NodeSelected.ForeColor = System.Drawing.Color.Black;
                NodeSelected.BackColor = System.Drawing.Color.White;
            }
            NodeSelected = e.Node;

        }

        private void miExpandAll_Click(object sender, EventArgs e)
        {
            // Expands every node under every root, including roots added by repeated
            // SetServiceEndpoint calls.
            this.treeViewSD.ExpandAll();
        }

        private void miCollapseAll_Click(object sender, EventArgs e)
        {
            // Collapses every node under every root.
            this.treeViewSD.CollapseAll();
        }
    }
}
