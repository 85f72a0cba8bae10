/*
 * Debugger visualizer that shows a modal form built from the inspected object; if that throws, the
 * same form opens with the error message and stack trace instead.
 */
#define DEBUG
using System;
using System.Diagnostics;
using System.ServiceModel;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa {
    public class ServiceHostVisualizer : DialogDebuggerVisualizer {
        private ServiceHostProxy host;
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider) {
            try {
                var f = new FormServiceHostVisualizer(objectProvider);
                f.ShowDialog();
            } catch (Exception ex) {
                // This call is compiled in even in release builds, because DEBUG is defined at the
                // top of the file.
                Debug.WriteLine(ex.Message);
                var f = new FormServiceHostVisualizer("Error: " + ex.Message + "\n\n\n" + ex.StackTrace);
                f.ShowDialog();
            }
        }
    }
}
