/*
 * Main window: on load it creates the database file if it is missing, brings it to the current
 * version and shows the recipes. The toolbar then switches the list, prints it or opens the
 * settings. The grid's layout is saved before each switch, after the settings dialog and on
 * closing.
 */
using DevComponents.DotNetBar;
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace eBlendr
{
	/// <summary>
	/// Main window: opens the database in the user folder and lists recipes, bases or aromas.
	/// </summary>
	public class frmMain : OfficeForm
	{
		private ToolStrip toolStrip1;
		private ToolStripButton tsbRecipes;
		private ToolStripButton tsbBases;
		private ToolStripButton tsbAromas;
		private ToolStripButton tsbPrint;
		private ToolStripButton tsbSettings;
		private BlendrGrid grid;

		public frmMain()
		{
			InitializeComponent();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// The native SQLite library does not map the backslash that ends UserDir.
			string dbFile = (Central.UserDir + "data.db").Replace('\\', System.IO.Path.DirectorySeparatorChar);

			// A new file starts at version 1, the lowest version that UpdateDatabase accepts.
			if (!System.IO.File.Exists(dbFile))
			{
				// The new file holds only the parameter table; UpdateDatabase then creates the
				// other tables.
				using (SQLiteConnection connection = new SQLiteConnection("Data Source = " + dbFile))
				using (SQLiteCommand command = new SQLiteCommand("CREATE TABLE parameter (name, value); INSERT INTO parameter VALUES (@name, @value);", connection))
				{
					command.Parameters.AddWithValue("@name", "DBVersion");
					command.Parameters.AddWithValue("@value", 1);
					connection.Open();
					command.ExecuteNonQuery();
				}
			}

			Central.myDB = new Database(dbFile);
			// On failure the grid is never filled.
			if (!Central.myDB.UpdateDatabase())
			{
				Central.ShowInternalError();
				return;
			}

			grid.ShowViewMode(BlendrGrid.ContentMode.recepies);
		}

		private void tsbView_Click(object sender, EventArgs e)
		{
			// Saves the layout of the list being left before ShowViewMode replaces its columns;
			// the button's Tag gives the mode to show.
			grid.SaveDisplayList();
			grid.ShowViewMode((BlendrGrid.ContentMode)((ToolStripItem)sender).Tag);
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
			// Prints the list that is currently shown.
			using (frmPrintLists frm = new frmPrintLists(grid.ViewMode))
				frm.ShowDialog(this);
		}

		private void tsbSettings_Click(object sender, EventArgs e)
		{
			using (frmSettings frm = new frmSettings())
				frm.ShowDialog(this);

			// Reloading applies the inventory and specific weight settings to the columns.
			grid.SaveDisplayList();
			grid.RegenList();
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			grid.SaveDisplayList();
		}

		private void InitializeComponent()
		{
			toolStrip1 = new ToolStrip();
			tsbRecipes = new ToolStripButton("Rezepte", null, tsbView_Click) { Tag = BlendrGrid.ContentMode.recepies };
			tsbBases = new ToolStripButton("Basen", null, tsbView_Click) { Tag = BlendrGrid.ContentMode.bases };
			tsbAromas = new ToolStripButton("Aromen", null, tsbView_Click) { Tag = BlendrGrid.ContentMode.aromas };
			tsbPrint = new ToolStripButton("Drucken", null, tsbPrint_Click);
			tsbSettings = new ToolStripButton("Einstellungen", null, tsbSettings_Click);
			grid = new BlendrGrid();
			toolStrip1.SuspendLayout();
			SuspendLayout();

			// toolStrip1
			toolStrip1.Items.AddRange(new ToolStripItem[] { tsbRecipes, tsbBases, tsbAromas, new ToolStripSeparator(), tsbPrint, tsbSettings });
			toolStrip1.Name = "toolStrip1";

			// grid
			grid.Dock = DockStyle.Fill;
			grid.Name = "grid";

			// frmMain
			ClientSize = new System.Drawing.Size(800, 500);
			Controls.Add(grid);
			Controls.Add(toolStrip1);
			Name = "frmMain";
			Text = "Rezepte, Basen und Aromen";
			Load += new EventHandler(frmMain_Load);
			FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
			toolStrip1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
