/*
 * Starts the desktop app: sets the DevExpress skin and DirectX painting, then enables visual
 * styles and runs the main form with the command-line arguments.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using NorroDor.Net;
using NorroDor.UI.Forms;

namespace NorroDor
{
	internal static class Program
	{
		/// <summary>
		///  The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			UserLookAndFeel.Default.SkinName = "DevExpress Style";
			WindowsFormsSettings.ForceDirectXPaint();
			
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmSSPMainNew() {CommandLineArgs = args});
		}
	}
}
