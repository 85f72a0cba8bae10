/*
 * Shows a ChannelDispatchersCollectionProxy as a tree on the left and the selected node's proxy in
 * a PropertyGrid on the right. SetChannelDispatchersCollectionProxy rebuilds the tree: a root node
 * for the collection, then channel dispatchers, their endpoints, each endpoint's dispatch runtime,
 * and that runtime's operations. Each node's Tag holds the proxy it stands for, and AfterSelect
 * passes that Tag to the grid. The context menu expands or collapses the whole tree.
 */
using System;
using System.Windows.Forms;

namespace BrabeZa
{
    public partial class UCChannelDispatcherVisualizer : UserControl
    {
        ChannelDispatchersCollectionProxy cdcp;

        public UCChannelDispatcherVisualizer()
        {
            InitializeComponent();

            // Replaces the list that InitializeComponent created, so the tree has to be pointed at
            // the new list again; node ImageIndex values index into this list.
            this.imageList1 = new UCImageList().ImagesList;
            this.treeViewSD.ImageList = imageList1;
            this.treeViewSD.ContextMenu = this.contextMenu1;

            // Subscribed here because the designer code does not wire AfterSelect.
            this.treeViewSD.AfterSelect += new TreeViewEventHandler(treeViewSD_AfterSelect);
        }

        public void SetChannelDispatchersCollectionProxy(ChannelDispatchersCollectionProxy cdcp)
        {
            this.cdcp = cdcp;
            // With null input the field is still overwritten, but the tree and grid keep whatever
            // they showed before.
            if(cdcp == null)
             MessageBox.Show("ChannelDispatchersCollectionProxy == null");
            else
            {
                BuildTree(this.cdcp);
                this.propg.SelectedObject = cdcp;
            }
        }

        public UCChannelDispatcherVisualizer(string errorMessage)
            :this()
        {
            MessageBox.Show(errorMessage);
        }

        /// <summary>
        /// The "Dispatch Operations" folder node has no Tag, so selecting it sets SelectedObject to
        /// null and empties the grid.
        /// </summary>
        void treeViewSD_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.propg.SelectedObject = e.Node.Tag;
        }

        private void BuildTree(ChannelDispatchersCollectionProxy cdcp)
        {
            // Clearing first keeps repeated calls from stacking a second root node.
            this.treeViewSD.Nodes.Clear();


            TreeNode tnItems = this.treeViewSD.Nodes.Add("Channel Dispatchers ");
            tnItems.Tag = cdcp;
            tnItems.ImageIndex = (int)ImageList.CloseFolder;
            tnItems.SelectedImageIndex = (int)ImageList.CloseFolder;
            foreach (ChannelDispatcherProxy chd in cdcp.ChannelDispatchers)
                tnItems.Nodes.Add(this.BuildChannelDispatcher(chd));
            
        }

        private TreeNode BuildChannelDispatcher(ChannelDispatcherProxy c)
        {
            TreeNode tn = new TreeNode("Channel Dispatcher");
            tn.ImageIndex = (int)ImageList.ChannelDispatcher;
            tn.SelectedImageIndex = (int)ImageList.ChannelDispatcher;
            tn.Tag = c;
            foreach (EndpointDispatcherProxy ep in c.Endpoints)
            {
                TreeNode endpointNode = new TreeNode("Endpoint Dispatcher: " + ep.ContractName);
                endpointNode.ImageIndex = (int)ImageList.Contract;
                endpointNode.SelectedImageIndex = (int)ImageList.Contract;
                endpointNode.Tag = ep;
                tn.Nodes.Add(endpointNode);

                // Every endpoint gets exactly one child, its dispatch runtime node.
                endpointNode.Nodes.Add(this.BuildDispatchRuntime(ep.DispatchRuntime));
            }
            return tn;
        }

        private TreeNode BuildDispatchRuntime(DispatchRuntimeProxy d)
        {
            TreeNode tn = new TreeNode("Dispatch Runtime");
            tn.ImageIndex = (int)ImageList.DispatchRuntime;
            tn.SelectedImageIndex = (int)ImageList.DispatchRuntime;
            tn.Tag = d;

            // Grouping node without a Tag; its children are the operation nodes.
            TreeNode operationsNode = new TreeNode("Dispatch Operations");
            operationsNode.ImageIndex = (int)ImageList.CloseFolder;
            operationsNode.SelectedImageIndex = (int)ImageList.CloseFolder;
            tn.Nodes.Add(operationsNode);

            foreach (DispatchOperationProxy op in d.Operations)
                operationsNode.Nodes.Add(this.BuildDispatchOperations(op));

            return tn;
        }

        private TreeNode BuildDispatchOperations(DispatchOperationProxy op)
        {
            TreeNode tn = new TreeNode(op.Name);
            tn.ImageIndex = (int)ImageList.Operation;
            tn.SelectedImageIndex = (int)ImageList.Operation;
            tn.Tag = op;
            return tn;
        }

        /// <summary>
        /// Empties only the tree; the grid selection and the stored collection are left as they
        /// are.
        /// </summary>
        internal void ClearTree()
        {
            this.treeViewSD.Nodes.Clear();
        }

        private void miExpandAll_Click(object sender, EventArgs e)
        {
            this.treeViewSD.ExpandAll();
        }

        private void miCollapseAll_Click(object sender, EventArgs e)
        {
            this.treeViewSD.CollapseAll();
        }
    }
}
