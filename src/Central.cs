/*
 * Shared static state and helpers: the open Database, the user directory and log file used by all
 * logging, and a DotNetBar localization handler for the Yes and No buttons. It also holds the
 * fatal error path, which offers to save the log and then exits.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using DevComponents.DotNetBar;

namespace eBlendr
{
    static class Central
    {
        public static Database myDB;

        public static string UserDir;

        public static string LogFile = "log.txt";

        /// <summary>
        /// Supplies German captions for Yes and No; any other key is marked unhandled, so the
        /// library keeps its default text.
        /// </summary>
        public static void LocalizeString(object sender, LocalizeEventArgs e)
        {
            e.Handled = true;
            if (e.Key == LocalizationKeys.MessageBoxNoButton)
            {
                e.LocalizedValue = "Nein";
            }
            else if (e.Key == LocalizationKeys.MessageBoxYesButton)
            {
                e.LocalizedValue = "Ja";
            }
            else
            {
                e.Handled = false;
            }
        }

        public static void SchreibeLog(string Entry)
        {
            // The path is built by plain concatenation, so UserDir must end with a directory
            // separator.
            System.IO.File.AppendAllText(UserDir + LogFile, Entry + Environment.NewLine);
        }

        public static void ShowInternalError()
        {
            eTaskDialogResult result = TaskDialog.Show("", eTaskDialogIcon.Error, "Interner Programmfehler", "Es ist einternen Fehler aufgetreten.\r\nFalls diese mehrfach auftritt bitte den Autor kontaktieren.\r\nSoll dafür der Log gespeichert werden?", eTaskDialogButton.YesNo);
            if (result == eTaskDialogResult.Yes)
            {
                SaveFileDialog svd = new SaveFileDialog();
                svd.Filter = "*.txt-Datei(*.txt)|*.txt";
                svd.FileName = "eBlendrLog.txt";
                svd.Title = "eBlendr-Log speichern";
                svd.InitialDirectory = SpecialDirectories.MyDocuments;
                if(svd.ShowDialog() == DialogResult.OK)
                    System.IO.File.Copy(UserDir + LogFile, svd.FileName, true);
            }
            // Exits with code 2 whether or not the log was saved.
            Environment.Exit(2);
        }
    }
}
