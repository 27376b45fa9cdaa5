/*
 * Starts the WinForms application: Main sets shared state on Central, resets the log, migrates
 * saved settings once, then runs frmMain until it closes.
 */
using System;
using System.Windows.Forms;

namespace eBlendr
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Central.myDB = null;
            DevComponents.DotNetBar.LocalizationKeys.LocalizeString += new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(Central.LocalizeString);
            Central.UserDir = Application.UserAppDataPath;
            // Adds a trailing backslash so later concatenation like UserDir + LogFile forms a
            // valid path.
            if (Central.UserDir[Central.UserDir.Length - 1].ToString() != "\\") Central.UserDir += "\\";

            // Runs only after UserDir is set, so each launch starts a fresh log.
            System.IO.File.Delete(Central.UserDir + Central.LogFile);
            Central.SchreibeLog("VERSION " + Application.ProductVersion);

            //If the saved settings are from the old version, update them to the new version
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                // Clearing and saving the flag keeps Upgrade from repeating on later starts.
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
            }


            // Must run before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
