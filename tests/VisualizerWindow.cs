using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.DebuggerVisualizers;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Visualizers.Tests
{
    /// <summary>
    /// Opens a visualizer through the debugger-host stand-in, reads its window once the modal loop
    /// is idle, and closes it.
    /// </summary>
    static class VisualizerWindow
    {
        public static T Read<T>(object target, Type visualizer, Type objectSource, Func<Form, T> read)
        {
            T result = default(T);
            Exception error = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (form == null) return;
                Application.Idle -= idle;
                try { result = read(form); }
                catch (Exception ex) { error = ex; }
                form.Close();
            };
            Application.Idle += idle;
            new VisualizerDevelopmentHost(target, visualizer, objectSource).ShowVisualizer();
            Application.Idle -= idle;
            if (error != null) throw error;
            return result;
        }

        public static List<string> TreeTexts(Form form)
        {
            List<string> texts = new List<string>();
            foreach (TreeView tree in Find<TreeView>(form))
                Collect(tree.Nodes, texts);
            return texts;
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T found in Find<T>(child)) yield return found;
            }
        }

        static void Collect(TreeNodeCollection nodes, List<string> texts)
        {
            foreach (TreeNode node in nodes)
            {
                texts.Add(node.Text);
                Collect(node.Nodes, texts);
            }
        }
    }
}
