/*
 * Adds a Client Runtime branch to a TreeView from a ClientRuntimeProxy. Beneath it goes a Client
 * Operations folder with one node per operation, labeled by Name and tagged with that operation's
 * proxy.
 */
using System.Windows.Forms;
using System.Collections.ObjectModel;

namespace BrabeZa
{
    public static class ClientRuntimeTreeBuilder
    {

        public static void BuildClientRuntime(this TreeView root, ClientRuntimeProxy crp)
        {
            // The root node is added before the null check, so a null runtime still shows as a
            // childless node whose Tag is null.
            var runtimenode = root.Nodes.Add("Client Runtime");
            runtimenode.Tag = crp;
            runtimenode.ImageIndex = (int)ImageList.ServiceDesc;
            runtimenode.SelectedImageIndex = (int)ImageList.ServiceDesc;
            if (crp == null)
                return;
            else
            {
                BuildClientOperations(runtimenode, crp.Operations);
            }
        }

        public static void BuildClientOperations(this TreeNode root, Collection<ClientOperationProxy> ops)
        {
            // Null or empty operations add no folder.
            if (ops == null || ops.Count == 0)
                return;

            var opsnode = root.Nodes.Add("Client Operations");
            opsnode.ImageIndex = (int)ImageList.CloseFolder;
            opsnode.SelectedImageIndex = (int)ImageList.CloseFolder;
            foreach (var o in ops)
            {
                var imp = opsnode.Nodes.Add(o.Name);
                imp.Tag = o;
            }
        }
    }
}
