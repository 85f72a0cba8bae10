/*
 * A Visual Studio dialog debugger visualizer. Show deserializes the debuggee's data into a
 * ServiceSecurityContextProxy and displays it in a form. Any exception is caught and shown in the
 * same form as text, so a dialog still opens.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;
using Microsoft.VisualStudio.DebuggerVisualizers;
using BrabeZa;


namespace BrabeZa
{
	public class ServiceSecurityContextVisualizer : DialogDebuggerVisualizer
	{
		public ServiceSecurityContextVisualizer()
		{
		}

		ServiceSecurityContextProxy proxy;
		/// <summary>
		/// The as cast yields null when the data is not a ServiceSecurityContextProxy. Whatever
		/// results is kept in the field and handed to the form.
		/// </summary>
		protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
		{
			FormServiceSecurityContextVisualizer form;
			try
			{
				proxy = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as ServiceSecurityContextProxy;
				form = new FormServiceSecurityContextVisualizer(proxy);
				windowService.ShowDialog(form);
			}
			catch (Exception exc)
			{
				Debug.WriteLine(exc.Message);
				form = new FormServiceSecurityContextVisualizer("Error: " + exc.Message + "\n\n\n" + exc.StackTrace);
				windowService.ShowDialog(form);
			}
		}
	}
}
