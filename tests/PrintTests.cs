/*
 * These xUnit tests start the main window through TestApp and open the print-lists window, then
 * check what it hands to its local report. The first test reads the data set name from the report
 * definition and checks the rows bound under that name for each list type. The second test checks
 * that an aroma rated outside the stars is logged while the window still opens.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Reporting.WinForms;
using Xunit;
using static eBlendr.Tests.TestApp;

namespace eBlendr.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// Single throws unless the form has exactly one ReportViewer among its direct controls.
        /// </summary>
        static ReportViewer Viewer(Form frm)
        {
            return frm.Controls.OfType<ReportViewer>().Single();
        }

        [Fact]
        public void PreviewHoldsTheRowsOfEachList()
        {
            using (frmMain main = Start())
            {
                AddRows();
                foreach (BlendrGrid.ContentMode view in new[] { BlendrGrid.ContentMode.aromas, BlendrGrid.ContentMode.bases, BlendrGrid.ContentMode.recepies })
                {
                    using (frmPrintLists frm = new frmPrintLists(view))
                    {
                        frm.Show();
                        LocalReport report = Viewer(frm).LocalReport;
                        // The report definition is XML, and matching on LocalName ignores its
                        // namespace; the Name attribute of the first DataSet element is the key
                        // the data source is looked up by below.
                        string dataSet = (string)XDocument.Load(report.ReportPath).Descendants().First(x => x.Name.LocalName == "DataSet").Attribute("Name");
                        DataTable rows = (DataTable)report.DataSources.Single(s => s.Name == dataSet).Value;
                        // AddRows inserts exactly one row per table, so each list holds one row.
                        Assert.Equal(1, rows.Rows.Count);
                        Assert.IsType<DataGridView>(Viewer(frm).Controls[0]);
                        // Ratingpic is checked for aromas and recipes, both rated 4 by AddRows.
                        if (view != BlendrGrid.ContentMode.bases)
                            Assert.NotEmpty((byte[])rows.Rows[0]["ratingpic"]);
                        // AddRows stores inventories of 80 and 7.5, yet both lists are expected to
                        // show -1.0.
                        if (view != BlendrGrid.ContentMode.recepies)
                            Assert.Equal(-1.0, rows.Rows[0]["inventory"]);
                    }
                }
            }
        }

        [Fact]
        public void RatingOutsideTheStarsIsLoggedAndThePreviewStillOpens()
        {
            using (frmMain main = Start())
            {
                Sql("INSERT INTO aromas (name, rating) VALUES (@p0, 7)", "Erdbeere");
                using (frmPrintLists frm = new frmPrintLists(BlendrGrid.ContentMode.aromas))
                {
                    frm.Show();
                    Assert.True(frm.Visible);
                    // A null ReportPath means no report definition was loaded, although the form
                    // stays visible.
                    Assert.Null(Viewer(frm).LocalReport.ReportPath);
                    // Start gives each test a fresh user folder, so this log holds only this
                    // test's lines.
                    Assert.Single(File.ReadAllLines(Central.UserDir + Central.LogFile), l => l.StartsWith("Mischreport: "));
                }
            }
        }
    }
}
