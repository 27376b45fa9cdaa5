// Stand-in for the report viewer of Microsoft.Reporting.WinForms, which no registry here serves.
// It renders no report layout: it reads the data set of the .rdl file and lists the rows of the
// data source of that name, one column per field of the data set.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }

    public class LocalReport
    {
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string ReportPath { get; set; }
    }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();
        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();

        public void SetPageSettings(PageSettings pageSettings) { }

        public void SetDisplayMode(DisplayMode mode) { }

        /// <summary>
        /// Never throws: a report that cannot be shown is replaced by its error message.
        /// </summary>
        public void RefreshReport()
        {
            Controls.Clear();
            try
            {
                XElement dataSet = XDocument.Load(LocalReport.ReportPath).Descendants().First(x => x.Name.LocalName == "DataSet");
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = LocalReport.DataSources.Find(s => s.Name == name);
                if (source == null)
                    throw new InvalidOperationException("Keine Datenquelle für den Datensatz " + name);
                DataTable table = (DataTable)source.Value;
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false };
                foreach (XElement field in dataSet.Descendants().Where(x => x.Name.LocalName == "DataField"))
                {
                    DataGridViewColumn column = table.Columns[field.Value].DataType == typeof(byte[]) ? (DataGridViewColumn)new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
                    column.Name = column.HeaderText = column.DataPropertyName = field.Value;
                    grid.Columns.Add(column);
                }
                grid.DataSource = table;
                Controls.Add(grid);
            }
            catch (Exception e)
            {
                Controls.Add(new Label { Dock = DockStyle.Fill, Text = e.Message });
            }
        }
    }
}
