/*
 * A SuperGrid that shows recipes, bases or aromas from the database and formats their columns.
 * ShowViewMode stores the chosen mode and calls RegenList. RegenList loads the matching DataTable
 * through Central.myDB and binds it. It then sets header text, editors, alignment and visibility
 * by column name, and applies the column order kept for that mode. The three order arrays are read
 * from the application settings in the constructor. SaveDisplayList writes them back from the
 * grid's current display order. The nested editor classes fix how cell numbers are formatted, and
 * the star ImageList feeds the rating column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace eBlendr
{
    class BlendrGrid : SuperGridControl
    {
        /// <summary>
        /// The three content kinds the grid can show; each one selects its own load method in
        /// RegenList and its own stored column order.
        /// </summary>
        public enum ContentMode
        {
            recepies,
            bases,
            aromas
        }

        public ContentMode ViewMode { get { return _ViewMode; } }

        /// <summary>
        /// The current mode starts as recepies and is changed only by ShowViewMode. RegenList reads
        /// it to pick the table, and SaveDisplayList reads it to pick the setting to write.
        /// </summary>
        private ContentMode _ViewMode;
        /// <summary>
        /// Rating images keyed "0" to "5"; this one list is handed to every imgEditField created
        /// for a rating column.
        /// </summary>
        private ImageList _il;

        /// <summary>
        /// Column names in display order, one array per mode; a name's position in the array
        /// becomes that column's DisplayIndex in RegenList.
        /// </summary>
        private string[] arrDisplayAromas;
        private string[] arrDisplayBases;
        private string[] arrDisplayRecipes;

        public BlendrGrid()
            : base()
        {
            _ViewMode = ContentMode.recepies;

            //Bewertungsliste anlegen
            _il = new ImageList();
            // Every star image added below is shown at 80 by 16 pixels, the size set on this list.
            _il.ImageSize = new System.Drawing.Size(80, 16);
            // The keys are the rating values as text, so a rating of 3 maps to the image stored
            // under "3".
            _il.Images.Add("0", Properties.Resources.star0);
            _il.Images.Add("1", Properties.Resources.star1);
            _il.Images.Add("2", Properties.Resources.star2);
            _il.Images.Add("3", Properties.Resources.star3);
            _il.Images.Add("4", Properties.Resources.star4);
            _il.Images.Add("5", Properties.Resources.star5);

            //gemerkte Spaltenanordnung holen
            arrDisplayAromas = Properties.Settings.Default.DisplayListAromas.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries turns an empty setting into an empty array, so no column is
            // reordered; "name,vol" gives two entries.
            arrDisplayBases = Properties.Settings.Default.DisplayListBases.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            arrDisplayRecipes = Properties.Settings.Default.DisplayListRecipes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The grid is reloaded at once, so its content always matches the mode just set.
        /// </summary>
        public void ShowViewMode(ContentMode Mode)
        {
            _ViewMode = Mode;
            RegenList();
        }

        /// <summary>
        /// Filter is passed unchanged to the load method, which adds it as a WHERE clause; an empty
        /// filter loads all rows. Without a database object the method does nothing.
        /// </summary>
        public void RegenList(string Filter = "")
        {
            // A placeholder that every mode case below replaces with that mode's stored order.
            string[] arr = {""};

            DataTable dt;

            //ausführen
            if (Central.myDB == null) return;

            #region Daten holen
            try
            {
                dt = new DataTable();

                // The old source is detached and its columns are dropped first, so columns of the
                // previous table do not linger when a table with other fields is bound.
                this.PrimaryGrid.DetachDataSource(false);
                this.PrimaryGrid.Columns.Clear();

                switch (_ViewMode)
                {
                    case ContentMode.aromas:
                        dt = Central.myDB.LoadAromasDataTable(Filter);
                        arr = arrDisplayAromas;
                        break;
                    case ContentMode.bases:
                        dt = Central.myDB.LoadBasesDataTable(Filter);
                        arr = arrDisplayBases;
                        break;
                    case ContentMode.recepies:
                        dt = Central.myDB.LoadRecipesDataTable(Filter);
                        arr = arrDisplayRecipes;
                        break;
                }

                // The formatting loop below works on whatever columns the grid holds after this
                // binding. The load methods return null when their query fails.
                this.PrimaryGrid.DataSource = dt;

                this.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure while loading or binding is logged. ShowInternalError then offers to
                // save the log and ends the process with exit code 2.
                Central.SchreibeLog("BlendGrid-RegenList-Init" + ex.Message);
                Central.ShowInternalError();
                return;
            }
            #endregion

            #region Zeilen formatieren + anordnen
            // Formatting runs first, then the stored names are applied in order: with arr =
            // {"name","vol"}, name gets DisplayIndex 0 and vol gets 1.
            try
            {
                // Columns are matched by field name; names not listed here keep the grid's default
                // header and editor.
                for (int i = 0; i < this.PrimaryGrid.Columns.Count; i++)
                {
                    switch (this.PrimaryGrid.Columns[i].Name)
                    {
                        //allgemeine Felder
                        case "aromas":
                            this.PrimaryGrid.Columns[i].HeaderText = "Aromen";
                            break;
                        // "changed", "id" and "basetype" are hidden in every mode.
                        case "changed":
                            this.PrimaryGrid.Columns[i].Visible = false;
                            break;
                        case "def_perc":
                            this.PrimaryGrid.Columns[i].HeaderText = "Anwendung";
                            // diPerc with precision 1 uses the "P1" format, which multiplies by
                            // 100, so a stored 0.05 shows as 5.0 %.
                            this.PrimaryGrid.Columns[i].EditorType = typeof(diPerc);
                            this.PrimaryGrid.Columns[i].EditorParams = new object[] { 1 };
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            break;
                        case "id":
                            this.PrimaryGrid.Columns[i].Visible = false;
                            break;
                        case "name":
                            this.PrimaryGrid.Columns[i].HeaderText = "Name";
                            break;
                        case "descr":
                            this.PrimaryGrid.Columns[i].HeaderText = "Beschr.";
                            break;
                        case "pg":
                            this.PrimaryGrid.Columns[i].HeaderText = "PG";
                            this.PrimaryGrid.Columns[i].EditorType = typeof(diPerc);
                            this.PrimaryGrid.Columns[i].EditorParams = new object[] { 1 };
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            break;
                        case "vg":
                            this.PrimaryGrid.Columns[i].HeaderText = "VG";
                            this.PrimaryGrid.Columns[i].EditorType = typeof(diPerc);
                            this.PrimaryGrid.Columns[i].EditorParams = new object[] { 1 };
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            break;
                        case "h2o":
                            this.PrimaryGrid.Columns[i].HeaderText = "H2O";
                            this.PrimaryGrid.Columns[i].EditorType = typeof(diPerc);
                            this.PrimaryGrid.Columns[i].EditorParams = new object[] { 1 };
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            break;
                        // The "F1" format shows one decimal, so 12.34 shows as 12.3.
                        case "Konz":
                            this.PrimaryGrid.Columns[i].HeaderText = "[%]";
                            this.PrimaryGrid.Columns[i].EditorType = typeof(diKonz);
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            break;
                        case "nico":
                            // The line break splits the header over two lines. Precision 0 shows
                            // whole numbers, so 11.8 shows as 12.
                            this.PrimaryGrid.Columns[i].HeaderText = "Nikotin\r\n[mg/ml]";
                            this.PrimaryGrid.Columns[i].EditorType = typeof(diFixedFloat);
                            this.PrimaryGrid.Columns[i].EditorParams = new object[] { 0 };
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            break;
                        case "vol":
                            this.PrimaryGrid.Columns[i].HeaderText = "Menge\r\n[ml]";
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            // In the other modes the volume column keeps its default editor; only
                            // aromas get the one-decimal format.
                            if (ViewMode == ContentMode.aromas)
                            {
                                this.PrimaryGrid.Columns[i].EditorType = typeof(diFixedFloat);
                                this.PrimaryGrid.Columns[i].EditorParams = new object[] { 1 };
                            }
                            break;
                        case "price":
                            this.PrimaryGrid.Columns[i].HeaderText = "Preis";
                            // "C" formats the value as currency of the current culture.
                            this.PrimaryGrid.Columns[i].EditorType = typeof(diCost);
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            break;
                        case "empty":
                            this.PrimaryGrid.Columns[i].HeaderText = "leer";
                            this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleLeft;
                            break;
                        case "rating":
                            this.PrimaryGrid.Columns[i].HeaderText = "Bewertung";
                            // Rating cells show the image from _il whose key matches the cell's
                            // value.
                            this.PrimaryGrid.Columns[i].EditorType = typeof(imgEditField);
                            this.PrimaryGrid.Columns[i].EditorParams = new object[] { _il };
                            this.PrimaryGrid.Columns[i].CellStyles.Default.ImageAlignment = Alignment.MiddleLeft;
                            break;

                        //Lagerbestand
                        case "inventory":
                            // When inventory is disabled in the settings, the column is hidden
                            // instead of formatted.
                            if (Properties.Settings.Default.EnableInventory)
                            {
                                this.PrimaryGrid.Columns[i].HeaderText = "Bestand\r\n[ml]";
                                this.PrimaryGrid.Columns[i].EditorType = typeof(diFixedFloat);
                                this.PrimaryGrid.Columns[i].EditorParams = new object[] { 1 };
                                this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            }
                            else
                                this.PrimaryGrid.Columns[i].Visible = false;
                            break;

                        //spezifisches Gewich
                        case "spec_weight":
                            if (Properties.Settings.Default.ShowSpecWeight)
                            {
                                this.PrimaryGrid.Columns[i].HeaderText = "Spez. Gewicht\r\n[g/ml]";
                                this.PrimaryGrid.Columns[i].EditorType = typeof(diFixedFloat);
                                // Two decimals, so 1.038 shows as 1.04.
                                this.PrimaryGrid.Columns[i].EditorParams = new object[] { 2 };
                                this.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = Alignment.MiddleCenter;
                            }
                            else
                                this.PrimaryGrid.Columns[i].Visible = false;
                            break;

                        //Grundtyp
                        case "basetype":
                            this.PrimaryGrid.Columns[i].Visible = false;
                            break;
                    }
                }

                //Spalten in richtiger Reihenfolge anzeigen
                for (int i = 0; i < arr.Count(); i++)
                  this.PrimaryGrid.Columns[arr[i]].DisplayIndex = i;
            }
            catch (Exception ex2)
            {
                // Any exception from formatting or from applying the stored order is logged here,
                // and ShowInternalError then ends the process.
                Central.SchreibeLog("BlendGrid-RegenList-Zeilen: " + ex2.Message);
                Central.ShowInternalError();
            }
            #endregion

        }

        /// <summary>
        /// Records the current left-to-right column order for the active mode. The while loop has
        /// no exit condition. It ends only when an exception is raised, which the code expects once
        /// i goes past the last display index. The empty catch swallows that exception, and finally
        /// stores the names collected so far.
        /// </summary>
        public void SaveDisplayList()
        {
            //Spaltenanordnung speichern
            int i = 0;
            List<string> lstList = new List<string>();
            string strDisplayList = string.Empty;
            try
            {
                while (true)
                {
                    lstList.Add(this.PrimaryGrid.Columns.ColumnAtDisplayIndex(i).Name);
                    i++;
                }
            }
            catch
            { }
            finally
            {
                // The names are joined with commas, the same format the constructor splits:
                // ["name","vol"] becomes "name,vol".
                strDisplayList = String.Join(",", lstList);
                // ViewMode decides which setting is written, so call this before the mode changes.
                // The in-memory array is replaced too, so the next RegenList uses the new order
                // without a restart.
                switch (this.ViewMode)
                {
                    case ContentMode.aromas:
                        Properties.Settings.Default.DisplayListAromas = strDisplayList;
                        arrDisplayAromas = lstList.ToArray();
                        break;
                    case ContentMode.bases:
                        Properties.Settings.Default.DisplayListBases = strDisplayList;
                        arrDisplayBases = lstList.ToArray();
                        break;
                    case ContentMode.recepies:
                        Properties.Settings.Default.DisplayListRecipes = strDisplayList;
                        arrDisplayRecipes = lstList.ToArray();
                        break;
                }

                // Persists the user settings, so the order survives a restart.
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// An editor that shows doubles as percentages with the given number of decimals.
        /// </summary>
        internal class diPerc : GridDoubleInputEditControl
        {
            public diPerc(int Precision)
                : base()
            {
                this.DisplayFormat = "P" + Precision.ToString();
            }
        }

        internal class diKonz : GridDoubleInputEditControl
        {
            public diKonz()
                : base()
            {
                this.DisplayFormat = "F1";
            }
        }

        internal class diCost : GridDoubleInputEditControl
        {
            public diCost()
                : base()
            {
                this.DisplayFormat = "C";
            }
        }

        /// <summary>
        /// An editor that shows doubles in fixed-point format with Precision decimals.
        /// </summary>
        internal class diFixedFloat : GridDoubleInputEditControl
        {
            public diFixedFloat(int Precision)
                : base()
            {
                this.DisplayFormat = "F" + Precision.ToString();
            }
        }

        /// <summary>
        /// An editor that shows a cell through the ImageList passed in, which RegenList supplies as
        /// the star list.
        /// </summary>
        internal class imgEditField : GridImageEditControl
        {
            public imgEditField(ImageList Pictures)
                : base()
            {
                this.ImageList = Pictures;
            }
        }
    }
}
