/*
 * Test harness shared by the visualizer tests. Registrations are the DebuggerVisualizerAttribute
 * entries on the assembly containing MessageVisualizer, and Registered or Read choose one. Host
 * wraps a VisualizerDevelopmentHost run in an Action, and ReadEach runs it while an
 * Application.Idle handler reads and closes each visible form. The remaining helpers walk a form's
 * controls. Parallel test runs are disabled because the idle event and Application.OpenForms are
 * process-wide.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using BrabeZa;
using Microsoft.VisualStudio.DebuggerVisualizers;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Visualizers.Tests
{
    /// <summary>
    /// Opens a visualizer through the debugger-host stand-in, reads each window it shows once the
    /// modal loop is idle, and closes it.
    /// </summary>
    static class VisualizerWindow
    {
        /// <summary>The library's registration for a target type, as the debugger finds it.</summary>
        public static DebuggerVisualizerAttribute Registered(Type target)
        {
            // Single throws when no registration, or more than one, targets exactly this type; a
            // base-type match does not count here.
            return Registrations().Single(a => a.Target == target);
        }

        /// <summary>Shows a live object with the visualizer and object source registered for its type.</summary>
        public static T Read<T>(object target, Func<Form, T> read)
        {
            // Unlike Registered, this matches by instance, so a ServiceHost finds a registration
            // made for a base type such as ServiceHostBase. It still needs exactly one match.
            DebuggerVisualizerAttribute registration = Registrations().Single(a => a.Target.IsInstanceOfType(target));
            return ReadEach(Host(target, Type.GetType(registration.VisualizerTypeName), Type.GetType(registration.VisualizerObjectSourceTypeName)), read).Single();
        }

        static IEnumerable<DebuggerVisualizerAttribute> Registrations()
        {
            return typeof(MessageVisualizer).Assembly.GetCustomAttributes(typeof(DebuggerVisualizerAttribute), false).Cast<DebuggerVisualizerAttribute>();
        }

        public static Action Host(object target, Type visualizer, Type objectSource)
        {
            // Deferred so that ReadEach can attach its idle handler before the modal dialog
            // starts.
            return () => new VisualizerDevelopmentHost(target, visualizer, objectSource).ShowVisualizer();
        }

        public static List<T> ReadEach<T>(Action show, Func<Form, T> read)
        {
            List<T> results = new List<T>();
            Exception error = null;
            // Runs on each idle tick of the modal loop. It takes the most recently opened visible
            // form, reads it and closes it, which ends that form's ShowDialog. A dialog opened on
            // top, such as an error box, is therefore read and closed before the window beneath
            // it.
            EventHandler idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (form == null) return;
                try { results.Add(read(form)); }
                catch (Exception ex) { error = error ?? ex; }
                form.Close();
            };
            Application.Idle += idle;
            try { show(); }
            finally { Application.Idle -= idle; }
            // Rethrown only after the handler is removed, so a failed read fails the test without
            // leaving the handler attached.
            if (error != null) throw error;
            return results;
        }

        public static List<string> TreePaths(Form form)
        {
            return Nodes(form).Select(n => n.FullPath).ToList();
        }

        public static IEnumerable<TreeNode> Nodes(Form form)
        {
            return Find<TreeView>(form).SelectMany(t => All(t.Nodes));
        }

        public static object GridObject(Form form)
        {
            return Find<PropertyGrid>(form).First().SelectedObject;
        }

        /// <summary>
        /// Depth-first, each control before its descendants; the parent passed in is never itself
        /// yielded.
        /// </summary>
        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T found in Find<T>(child)) yield return found;
            }
        }

        /// <summary>
        /// Pre-order walk, each node before its descendants, which sets the order of TreePaths.
        /// </summary>
        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes)) yield return child;
            }
        }
    }
}
