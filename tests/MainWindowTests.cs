/*
 * Drives the main window through its toolbar and checks the result. A first start creates and
 * updates the database, and a later start keeps its rows. The lists are checked for German
 * headers, number formats and which columns are hidden. Column order must survive a switch of list
 * and a restart, which depends on the layout being saved on switching and closing.
 */
using System.Windows.Forms;
using Xunit;
using static eBlendr.Tests.TestApp;

namespace eBlendr.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartCreatesTheDatabaseAndListsRecipes()
        {
            using (frmMain main = Start())
            {
                Assert.Equal("2", Central.myDB.GetParameter("DBVersion"));
                // A sum of 0 shows that all three tables exist, since Count gives -1 for a missing
                // one.
                Assert.Equal(0, Central.myDB.Count("bases") + Central.myDB.Count("aromas") + Central.myDB.Count("recipes"));
                Assert.Equal(BlendrGrid.ContentMode.recepies, Grid(main).ViewMode);
                // The second window below expects these rows, such as the recipe named Sommer.
                AddRows();
            }
            // A later start keeps the database as it is.
            using (frmMain main = new frmMain())
            {
                // Show raises Load, which finds the file and only updates it.
                main.Show();
                Assert.Equal("Sommer", Grid(main).Rows[0].Cells["name"].Value);
                Assert.Equal("Aromen", Grid(main).Columns["aromas"].HeaderText);
            }
        }

        static string Shown(DataGridView grid, string column)
        {
            // Null means the column is hidden; otherwise this gives the first row's text as
            // displayed, format included.
            return grid.Columns[column].Visible ? grid.Rows[0].Cells[column].FormattedValue.ToString() : null;
        }

        [Fact]
        public void ListsShowGermanHeadersAndFormats()
        {
            using (frmMain main = Start())
            {
                AddRows();
                BlendrGrid grid = Grid(main);
                Click(main, "Rezepte");
                Assert.Equal("[%]", grid.Columns["Konz"].HeaderText);
                // The comma as decimal separator comes from the culture the tests run under.
                Assert.Equal("2,5", Shown(grid, "Konz"));
                Assert.Null(Shown(grid, "id"));

                Click(main, "Basen");
                Assert.Equal("PG", grid.Columns["pg"].HeaderText);
                Assert.Equal("Nikotin\r\n[mg/ml]", grid.Columns["nico"].HeaderText);
                // While EnableInventory and ShowSpecWeight are false, the last three columns are
                // hidden.
                Assert.Equal(new[] { "50,0 %", "12", "4,50 €", null, null, null }, new[] { Shown(grid, "pg"), Shown(grid, "nico"), Shown(grid, "price"), Shown(grid, "inventory"), Shown(grid, "spec_weight"), Shown(grid, "basetype") });

                Properties.Settings.Default.EnableInventory = true;
                Properties.Settings.Default.ShowSpecWeight = true;
                // One dialog, the settings window, is expected; after it closes, tsbSettings_Click
                // reloads the list so the two columns appear.
                Assert.Equal(1, CloseDialogs(() => Click(main, "Einstellungen")));
                Assert.Equal("Bestand\r\n[ml]", grid.Columns["inventory"].HeaderText);
                Assert.Equal(new[] { "80,0", "1,05" }, new[] { Shown(grid, "inventory"), Shown(grid, "spec_weight") });

                Click(main, "Aromen");
                Assert.Equal("Anwendung", grid.Columns["def_perc"].HeaderText);
                Assert.Equal("Bewertung", grid.Columns["rating"].HeaderText);
                Assert.Equal(new[] { "5,0 %", "10,0", "fruchtig" }, new[] { Shown(grid, "def_perc"), Shown(grid, "vol"), Shown(grid, "descr") });
            }
        }

        [Fact]
        public void ColumnOrderIsKeptAcrossViewsAndRestarts()
        {
            using (frmMain main = Start())
            {
                // This goes through the stub's DisplayIndex setter, which reorders every column.
                Grid(main).PrimaryGrid.Columns["rating"].DisplayIndex = 0;
                Click(main, "Basen");
                Click(main, "Rezepte");
                Assert.Equal("rating", Grid(main).PrimaryGrid.Columns.ColumnAtDisplayIndex(0).Name);
                // Closing runs frmMain_FormClosing, which saves the layout.
                main.Close();
            }
            // Reload discards the values held in memory and reads the saved ones, so the next
            // window sees only what was written.
            Properties.Settings.Default.Reload();
            using (frmMain main = new frmMain())
            {
                main.Show();
                Assert.Equal(0, Grid(main).Columns["rating"].DisplayIndex);
            }
        }
    }
}
