/*
 * These helpers let tests drive the program's windows without a person at the screen. Start resets
 * and saves every setting, points Central.UserDir at a new temporary folder and shows the main
 * window. Later calls to Sql and DbFile then work on the database in that folder. Field reads
 * private control fields by reflection, Grid and Click find controls on a form, and CloseDialogs
 * answers modal windows that an action opens. Start must run first in each test so that the
 * settings, folder and database are fresh.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace eBlendr.Tests
{
    /// <summary>
    /// Starts the program's main window on an empty user folder, as a first start does.
    /// </summary>
    static class TestApp
    {
        public static frmMain Start()
        {
            // German culture makes numbers and texts format and parse as the tests' expected
            // values assume.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Relative paths then resolve against the folder the test binaries run from.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Reset leaves the stored values in place under Mono.
            foreach (SettingsProperty setting in Properties.Settings.Default.Properties)
                Properties.Settings.Default[setting.Name] = TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString((string)setting.DefaultValue);
            // The defaults are saved so that a later Reload reads them and not the values left by
            // an earlier test.
            Properties.Settings.Default.Save();
            // Each start gets an empty user folder, so the database and the log begin empty.
            NewUserDir();
            frmMain main = new frmMain();
            main.Show();
            // Pending window messages are processed before the test touches the form.
            Application.DoEvents();
            return main;
        }

        public static void NewUserDir()
        {
            // The trailing separator is needed because callers append file names directly, as
            // DbFile does.
            Central.UserDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Central.UserDir);
        }

        public static string DbFile { get { return Central.UserDir + "data.db"; } }

        public static BlendrGrid Grid(Form main)
        {
            return main.Controls.OfType<BlendrGrid>().Single();
        }

        /// <summary>
        /// One base, one aroma (rating 4) and one recipe (rating 4).
        /// </summary>
        public static void AddRows()
        {
            Sql("INSERT INTO bases (name, pg, vg, h2o, nico, vol, price, inventory, spec_weight, basetype) VALUES (@p0, 0.5, 0.4, 0.1, 11.6, 100, 4.5, 80, 1.05, 1)", "Basis");
            Sql("INSERT INTO aromas (name, descr, def_perc, vol, price, inventory, spec_weight, rating, empty) VALUES (@p0, @p1, 0.05, 10, 3.9, 7.5, 1.02, 4, 0)", "Erdbeere", "fruchtig");
            Sql("INSERT INTO recipes (name, aromas, Konz, rating) VALUES (@p0, @p1, 2.5, 4)", "Sommer", "Erdbeere");
        }

        public static void Click(Form main, string command)
        {
            // Single throws if the form has no ToolStrip, or if none or several items have this
            // text.
            main.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == command).PerformClick();
        }

        /// <summary>
        /// Runs SQL on the database file, the values bound as @p0, @p1, ...
        /// </summary>
        public static void Sql(string sql, params object[] values)
        {
            // Each call opens its own connection and disposes it, so nothing stays open between
            // calls.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source = " + DbFile))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                // Values are bound by position, so the first value becomes @p0.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Only private instance fields are found; a private field of a base class is not, and
            // a missing name leaves GetValue called on null.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the action and closes each modal window that it opens, as a user would; returns
        /// how many were closed.
        /// </summary>
        public static int CloseDialogs(Action action)
        {
            int closed = 0;
            // A Windows Forms timer ticks on the UI thread, and a modal window pumps messages, so
            // the timer can close the dialog while the action waits in it.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // The list is copied first because closing a form changes
                    // Application.OpenForms.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        dialog.Close();
                        closed++;
                    }
                };
                timer.Start();
                // The action runs synchronously; if it opens no modal window, the count can stay
                // 0.
                action();
            }
            // The timer is disposed when the using block ends, so no ticks come after the count is
            // returned.
            return closed;
        }
    }
}
