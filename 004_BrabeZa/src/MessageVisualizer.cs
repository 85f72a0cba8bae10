/*
 * Debugger-side entry point that shows a captured message in a modal form or, if anything throws,
 * shows the error text in that same form instead.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.ServiceModel.Channels;

namespace BrabeZa
{
	public class MessageVisualizer : DialogDebuggerVisualizer
	{
	
		private System.ServiceModel.Channels.Message msg;
		protected override void Show(	IDialogVisualizerService windowService, 
										IVisualizerObjectProvider objectProvider)
		{
            MessageProxy msgProxy = null;

            try
            {
                // An as cast gives null instead of throwing when the payload is not a
                // MessageProxy, and that null is passed on to the form.
                msgProxy =
                    VisualizerObjectSource.Deserialize(objectProvider.GetData()) as MessageProxy;

                using (FormMessageVisualizer msgViz = new FormMessageVisualizer(msgProxy))
                    msgViz.ShowDialog();
            }
            catch(Exception ex)
            {
                var message = string.Format("Error:\n {0}\n StackTrace:\n {1}", ex.Message,ex.StackTrace);

                using (var msgViz = new FormMessageVisualizer(message))
                    msgViz.ShowDialog();
            }
		}
	}
}
