/*
 * Entry point that runs the main window and starts it again after any exception escapes
 * Application.Run, then deletes the data handler's temp directory on exit.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VPNPolicyTool.Engine;
using VPNPolicyTool.GUI;

namespace VPNPolicyTool
{
	static class VPNPolicyTool
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{		    			
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);			      	
			// After a failure, the error is shown, the temp folder under the working directory is
			// deleted and a new window is created; only a normal close ends the loop.
			while(true) {
				try {
					Application.Run(new VPNPolicyToolGUI());
					break;
				}  
				catch(Exception ex) {
					MessageBox.Show(CommonDefinition.GUI_FATAL_ERROR + ex.Message);
					if(Directory.Exists(Environment.CurrentDirectory+"\\temp")) {
				    		Directory.Delete(Environment.CurrentDirectory+"\\temp",true);
				    	}
				}
			}
			if (Directory.Exists(DataHandler.TempDir))
			    	Directory.Delete(DataHandler.TempDir, true);
		}
	}
}
