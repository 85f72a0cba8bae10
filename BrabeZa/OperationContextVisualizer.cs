/*
 * Debugger-side entry registered for both OperationContext and WebOperationContext. It reads the
 * serialized OperationContextProxy and shows it in a FormMessageVisualizer, or shows error text in
 * that form if any step throws.
 */
using System;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class OperationContextVisualizer : DialogDebuggerVisualizer
    {
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            try
            {
                OperationContextProxy o = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as OperationContextProxy;
                FormMessageVisualizer frm = new FormMessageVisualizer(o);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // The message and stack trace are joined into one string, so failure details
                // appear in the window instead of leaving Show as an exception.
                var msg = String.Format("Error:\n {0}\n StackTrace:\n {1}", ex.Message, ex.StackTrace);
                FormMessageVisualizer frm = new FormMessageVisualizer(msg);
                frm.ShowDialog();
            }
        }
    }
}
