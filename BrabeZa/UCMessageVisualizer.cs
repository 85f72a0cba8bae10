/*
 * Each data constructor first chains to the parameterless one, which lays out the controls and
 * hooks node selection. It then adds one root node and fills it with the BuildMessage or
 * BuildOperationContext extension. The grid starts on the root proxy and afterwards follows the
 * selected node's Tag.
 */
using System.Windows.Forms;
using BrabeZa.MessageTreeBuilder;

namespace BrabeZa
{
    /// <summary>
    /// Tree of a message or an operation context on the left, the selected node's object in the
    /// property grid on the right.
    /// </summary>
    public class UCMessageVisualizer : UserControl
    {
        private TreeView treeView;
        private PropertyGrid propg;
        private SplitContainer splitContainer1;

        public UCMessageVisualizer()
        {
            InitializeComponent();
            treeView.ImageList = new UCImageList().ImagesList;
            treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
        }

        public UCMessageVisualizer(string errorMessage)
            : this()
        {
            MessageBox.Show(errorMessage);
        }

        public UCMessageVisualizer(MessageProxy mp)
            : this()
        {
            treeView.Nodes.Add("Message").BuildMessage(mp);
            propg.SelectedObject = mp;
        }

        /// <summary>
        /// A raw Message is wrapped in a MessageProxy first, so both constructors build the tree
        /// from the same proxy type.
        /// </summary>
        public UCMessageVisualizer(System.ServiceModel.Channels.Message msg)
            : this(new MessageProxy(msg))
        {
        }

        public UCMessageVisualizer(OperationContextProxy ocp)
            : this()
        {
            treeView.Nodes.Add("Operation Context").BuildOperationContext(ocp);
            propg.SelectedObject = ocp;
        }

        private void InitializeComponent()
        {
            this.treeView = new TreeView();
            this.propg = new PropertyGrid();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.Name = "treeView";
            this.propg.Dock = DockStyle.Fill;
            this.propg.Name = "propg";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView);
            this.splitContainer1.Panel2.Controls.Add(this.propg);
            this.splitContainer1.Size = new System.Drawing.Size(560, 468);
            this.splitContainer1.SplitterDistance = 224;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCMessageVisualizer";
            this.Size = new System.Drawing.Size(560, 468);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node whose Tag is null leaves the grid empty.
            propg.SelectedObject = e.Node.Tag;
        }
    }
}
