/*
 * Starts the application: runs startup initialization, loads configuration, applies the DevExpress
 * skin, registers when either validity check fails, then runs MainForm.
 */
using System;
using System.Windows.Forms;
namespace App.Barcodes
{
	internal static class Program
	{
		[STAThread]
		static void Main()
		{
			AppBootstrap.Initialize();
			StartupConfig.Load();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			DevExpress.Skins.SkinManager.EnableFormSkins();
			DevExpress.UserSkins.BonusSkins.Register();
			DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2010 Black");
			Environment.VersionGUID="cbf48402-3d2b-4c63-9342-1555caeaafd1";
			if(!TempNameSource.IsValid()||!Environment.IsValid())
			{
				Environment.Register();
			}
			Application.Run(new MainForm());
		}
	}
}
