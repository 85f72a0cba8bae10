/*
 * Shows a message in a debugger dialog. The data handed over by the debugger is deserialized into
 * a MessageProxy and passed to the form. Any exception along the way is caught and shown in the
 * same form as error text.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Net.Security;
using System.IdentityModel.Claims;
using System.Windows.Forms.Design;
using System.IdentityModel.Tokens;
using System.ServiceModel.Description;
using System.ServiceModel.Security.Tokens;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;

namespace BrabeZa
{
    public class MessageVisualizer : DialogDebuggerVisualizer
    {
        private System.ServiceModel.Channels.Message msg;

        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            try
            {

                // The as cast yields null when the data is not a MessageProxy, and that null is
                // passed to the form as it is.
                MessageProxy o = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as MessageProxy;

                using (FormMessageVisualizer frm = new FormMessageVisualizer(o))
                    frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // The exception message and the stack trace are formatted into one text, each
                // under its own heading on separate lines.
                var msg = String.Format("Error:\n {0}\n StackTrace:\n {1}", ex.Message,ex.StackTrace);
                using (FormMessageVisualizer frm = new FormMessageVisualizer(msg))
                    frm.ShowDialog();
            }
        }
    }
}
