/*
 * Shows a print preview of the aroma, base or recipe list, chosen by the content mode passed to
 * the constructor. On load, the matching table is read from the database and prepared row by row.
 * It is then bound to the viewer under the data-set name its report file uses, and the page is set
 * to A4 landscape. For aromas and recipes, star ratings become PNG bytes so the report can show
 * them as pictures. Any exception while loading is written to the log instead of being shown.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace eBlendr
{
    public partial class frmPrintLists : Form
    {
        private BlendrGrid.ContentMode _View;

        public frmPrintLists(object View)
        {
            InitializeComponent();
            // The argument must be a boxed ContentMode; any other object, or null, makes this cast
            // throw.
            _View = (BlendrGrid.ContentMode)View;
        }

        private void frmPrintLists_Load(object sender, EventArgs e)
        {
            bool _Inventory = Properties.Settings.Default.EnableInventory;
            string _ReportName = string.Empty;
            ImageList imgList = new ImageList();
            DataTable _dt = null;
            try
            {
                // Each star strip is 80 by 16 pixels, one picture per rating from 0 to 5, keyed by
                // the rating as text.
                imgList.ImageSize = new Size(80, 16);
                imgList.Images.Add("0", Properties.Resources.star0);
                imgList.Images.Add("1", Properties.Resources.star1);
                imgList.Images.Add("2", Properties.Resources.star2);
                imgList.Images.Add("3", Properties.Resources.star3);
                imgList.Images.Add("4", Properties.Resources.star4);
                imgList.Images.Add("5", Properties.Resources.star5);
                MemoryStream _ms;
                switch (_View)
                {
                    case BlendrGrid.ContentMode.aromas:
                        _dt = Central.myDB.LoadAromasDataTable("", false);
                        _dt.Columns.Add("ratingpic", System.Type.GetType("System.Byte[]"));
                        foreach (DataRow dr in _dt.Rows)
                        {
                            // With inventory turned off, every stock value becomes -1.
                            if (!_Inventory) dr["inventory"] = -1;
                            _ms = new MemoryStream();
                            // The rating is looked up as its text, so a rating of 3 picks the
                            // image stored under "3"; a rating outside 0 to 5 finds no image, and
                            // the exception ends the load and is logged.
                            imgList.Images[dr["rating"].ToString()].Save(_ms, ImageFormat.Png);
                            dr["ratingpic"] = _ms.ToArray();
                            _ms.Dispose();
                        }
                        _ReportName = "AromaReport.rdl";
                        // The name given here is the data set the report file reads from.
                        this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Aromen", _dt));
                        break;
                    case BlendrGrid.ContentMode.bases:
                        _dt = Central.myDB.LoadBasesDataTable("", false);
                        foreach (DataRow dr in _dt.Rows)
                        {
                            if (!_Inventory) dr["inventory"] = -1;
                        }
                        _ReportName = "BasisReport.rdl";
                        this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Basen", _dt));
                        break;
                    case BlendrGrid.ContentMode.recepies:
                        _dt = Central.myDB.LoadRecipesDataTable("", false);
                        _dt.Columns.Add("ratingpic", System.Type.GetType("System.Byte[]"));
                        foreach (DataRow dr in _dt.Rows)
                        {
                            _ms = new MemoryStream();
                            imgList.Images[dr["rating"].ToString()].Save(_ms, ImageFormat.Png);
                            dr["ratingpic"] = _ms.ToArray();
                            _ms.Dispose();
                        }
                        _ReportName = "RezeptReport.rdl";
                        this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("Rezepte", _dt));
                        break;
                }
                this.reportViewer1.LocalReport.ReportPath = _ReportName;
                PageSettings pageSettings = new PageSettings();

                // Set the desired paper size (A4 in this example)
                foreach (PaperSize ps in this.reportViewer1.PrinterSettings.PaperSizes)
                {
                    // If no A4 size is listed, the printer's default paper size stays in effect.
                    if (ps.PaperName == "A4")
                    {
                        pageSettings.PaperSize = ps;
                        break;
                    }
                }

                pageSettings.Landscape = true;
                // Margins are in hundredths of an inch, so 59 is about 15 mm at the sides and 39
                // about 10 mm at top and bottom.
                pageSettings.Margins = new Margins(59, 59, 39, 39);
                // Apply the page settings to the ReportViewer
                this.reportViewer1.SetPageSettings(pageSettings);

                this.reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                Central.SchreibeLog("Mischreport: " + ex.Message);
            }
            // The star pictures are copied into the table, so the list is no longer needed.
            imgList.Dispose();
            // This refresh runs even after a logged failure.
            this.reportViewer1.RefreshReport();
        }

    }
}
