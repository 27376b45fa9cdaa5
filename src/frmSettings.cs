/*
 * Runs a settings dialog. When the form is shown, it fills three base pickers from Central.myDB
 * and loads the stored application settings into five tabs. When the form closes, it writes every
 * value back and saves them. SetView recalculates which inputs are enabled from the check boxes
 * and the base selections, and each check box handler calls it. The PG, VG and water shares must
 * add up to 100: leaving the recipe tab or closing the form is cancelled until they do, so
 * FormClosed never runs with a sum outside the tolerance.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System;

namespace eBlendr
{
	public class frmSettings : OfficeForm
	{
		private System.ComponentModel.IContainer components;
		private SuperTabControl superTabControl1;
		private SuperTabControlPanel superTabControlPanel1;
		private CheckBoxX ckAutoSaveMix;
		private LabelX labelX8;
		private DoubleInput txtH2O;
		private LabelX labelX10;
		private DoubleInput txtVG;
		private LabelX labelX12;
		private DoubleInput txtPG;
		/// <summary>
		/// The recipe tab item; superTabControl1_SelectedTabChanging compares against it to
		/// validate only when this tab is left.
		/// </summary>
		private SuperTabItem stiRezepte;
		private SuperTabControlPanel superTabControlPanel2;
		private SuperTabItem superTabItem2;
		private CheckBoxX ckAutoBase;
		private LabelX labelX6;
		private ComboBoxEx cbBase2;
		private LabelX labelX3;
		private LabelX labelX4;
		private ComboBoxEx cbBase3;
		private ComboBoxEx cbBase1;
		private SuperTabControlPanel superTabControlPanel3;
		private SuperTabItem superTabItem3;
		private LabelX labelX1;
		private IntegerInput txtNico;
		private CheckBoxX ckAutoMix;
		private CheckBoxX ckAutoSaveVolNic;
		private IntegerInput iiVol;
		private LabelX labelX5;
		private SuperTabControlPanel superTabControlPanel4;
		private SuperTabItem superTabItem1;
		private CheckBoxX ckCheckVersion;
		private LabelX labelX2;
		private ComboBoxEx cbStyle;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.Editors.ComboItem comboItem3;
		private CheckBoxX ckCalcAroma;
		private BalloonTip balloonTip1;
		private SuperTabControlPanel superTabControlPanel5;
		private DoubleInput diWarnAroma;
		private LabelX labelX9;
		private LabelX labelX7;
		private CheckBoxX ckInventory;
		private SuperTabItem superTabItem4;
		private LabelX labelX13;
		private DoubleInput diWarnBase;
		private LabelX labelX11;
		private CheckBoxX ckShowSpecWeight;

		public frmSettings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets every input's Enabled state from the current checks and selections. Control values
		/// stay as they are, so a disabled input still keeps and saves its stored value.
		/// </summary>
		private void SetView()
		{
			// kann nur eins von beiden aktiv sein

			txtPG.Enabled = !ckAutoSaveMix.Checked;
			txtVG.Enabled = !ckAutoSaveMix.Checked;
			txtH2O.Enabled = !ckAutoSaveMix.Checked;

			// automatische Basenvorschlagen deaktivieren
			// Ermittlung der besten passenden Basen
			ckAutoMix.Enabled = !ckAutoBase.Checked;
			// Manual base choice is possible only when neither automatic option is checked, and a
			// later base only once the one before it is chosen.
			cbBase1.Enabled = !ckAutoBase.Checked & !ckAutoMix.Checked;
			// Convert.ToInt64 turns a null selection into 0, so a slot with nothing chosen counts
			// as empty and locks the slot after it.
			cbBase2.Enabled = !ckAutoBase.Checked & !ckAutoMix.Checked & Convert.ToInt64(cbBase1.SelectedValue) != 0;
			cbBase3.Enabled = !ckAutoBase.Checked & !ckAutoMix.Checked & Convert.ToInt64(cbBase2.SelectedValue) != 0;

			txtNico.Enabled = !ckAutoSaveVolNic.Checked;
			iiVol.Enabled = !ckAutoSaveVolNic.Checked;

			// The warning thresholds can only be edited while inventory management is checked.
			diWarnAroma.Enabled = ckInventory.Checked;
			diWarnBase.Enabled = ckInventory.Checked;
		}

		private void frmSettings_Shown(object sender, EventArgs e)
		{
			// Each picker gets its own table. Bound to one shared table, they would share a
			// binding position and change selection together.
			cbBase1.DataSource = Central.myDB.LoadBasesDataTable("", true);
			cbBase1.ValueMember = "id";
			cbBase1.DisplayMember = "name";

			cbBase2.DataSource = Central.myDB.LoadBasesDataTable("", true);
			cbBase2.ValueMember = "id";
			cbBase2.DisplayMember = "name";

			cbBase3.DataSource = Central.myDB.LoadBasesDataTable("", true);
			cbBase3.ValueMember = "id";
			cbBase3.DisplayMember = "name";

			// Style
			ckCheckVersion.Checked = Properties.Settings.Default.CheckVersion;
			cbStyle.Text = Properties.Settings.Default.Style;
			ckShowSpecWeight.Checked = Properties.Settings.Default.ShowSpecWeight;

			// Rezept
			ckAutoSaveMix.Checked = Properties.Settings.Default.AutoSaveMix;
			txtPG.Value = Properties.Settings.Default.DefPG;
			txtVG.Value = Properties.Settings.Default.DefVG;
			txtH2O.Value = Properties.Settings.Default.DefH2O;

			// Basen
			ckAutoBase.Checked = Properties.Settings.Default.AutoSaveBases;
			ckAutoMix.Checked = Properties.Settings.Default.AutoMix;
			// Ids are assigned only after the DataSource is bound, so they can match a row.
			// Assigning them already fires the slot handlers.
			cbBase1.SelectedValue = Properties.Settings.Default.DefBase1;
			cbBase2.SelectedValue = Properties.Settings.Default.DefBase2;
			cbBase3.SelectedValue = Properties.Settings.Default.DefBase3;
			ckCalcAroma.Checked = Properties.Settings.Default.CalcAroma;

			// Mischen
			ckAutoSaveVolNic.Checked = Properties.Settings.Default.AutoSaveVolNic;
			txtNico.Value = Properties.Settings.Default.DefNico;
			iiVol.Value = Properties.Settings.Default.DefVol;

			// Bestandsverwaltung
			ckInventory.Checked = Properties.Settings.Default.EnableInventory;
			diWarnAroma.Value = Properties.Settings.Default.WarnAromas;
			diWarnBase.Value = Properties.Settings.Default.WarnBases;

			// Called last because the check box handlers above ran while later values were still
			// unloaded.
			SetView();
		}

		private void ckAutoSaveMix_CheckedChanged(object sender, EventArgs e)
		{
			SetView();
		}

		private void ckAutoBase_CheckedChanged(object sender, EventArgs e)
		{
			SetView();
		}

		private void ckAutoSaveVolNic_CheckedChanged(object sender, EventArgs e)
		{
			SetView();
		}

		private void ckAutoMix_CheckedChanged(object sender, EventArgs e)
		{
			SetView();
		}

		private void cbBase1_SelectedValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Keeps the chosen bases packed toward slot 1. If slot 1 is cleared while slot 2
				// holds id 7, slot 1 becomes 7 and slot 2 becomes 0. The (long) unboxing throws on
				// anything but a boxed long, such as null, and the empty catch then leaves every
				// control unchanged.
				if ((long)cbBase1.SelectedValue == 0)
				{
					// cbBase1 nicht ausgewählt
					if ((long)cbBase2.SelectedValue == 0)
					{
						// cbBase2 nicht ausgewählt
						cbBase2.Enabled = false;
					}
					else
					{
						// an Position 1 verschieben
						cbBase1.SelectedValue = cbBase2.SelectedValue;
						// Clearing slot 2 fires cbBase2_SelectedIndexChanged, which in turn pulls
						// slot 3 up into slot 2.
						cbBase2.SelectedValue = 0;
					}
				}
				else
				{ cbBase2.Enabled = true; }
			}
			catch { }
		}

		private void cbBase2_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Same packing one slot lower. With slot 2 at 0 and slot 3 at 4, the result is
				// slot 2 = 4 and slot 3 = 0; with both at 0, slot 3 is disabled.
				if ((long)cbBase2.SelectedValue == 0)
				{
					// cbBase2 nicht ausgewählt
					if ((long)cbBase3.SelectedValue == 0)
					{
						// cbBase3 nicht ausgewählt
						cbBase3.Enabled = false;
					}
					else
					{
						// an Position 2 verschieben
						cbBase2.SelectedValue = cbBase3.SelectedValue;
						cbBase3.SelectedValue = 0;
					}
				}
				else
				{ cbBase3.Enabled = true; }
			}
			catch { }
		}

		/// <summary>
		/// Runs only after frmSettings_FormClosing allowed the close, so the stored shares passed
		/// CheckRecipe.
		/// </summary>
		private void frmSettings_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Properties.Settings.Default.CheckVersion = ckCheckVersion.Checked;
			Properties.Settings.Default.Style = cbStyle.SelectedItem.ToString();
			Properties.Settings.Default.ShowSpecWeight = ckShowSpecWeight.Checked;

			Properties.Settings.Default.AutoSaveMix = ckAutoSaveMix.Checked;
			Properties.Settings.Default.DefPG = txtPG.Value;
			Properties.Settings.Default.DefVG = txtVG.Value;
			Properties.Settings.Default.DefH2O = txtH2O.Value;

			Properties.Settings.Default.AutoSaveBases = ckAutoBase.Checked;
			Properties.Settings.Default.AutoMix = ckAutoMix.Checked;

			// An empty slot's null value becomes 0 through Convert.ToInt32, so 0 is what gets
			// stored for "no base".
			Properties.Settings.Default.DefBase1 = Convert.ToInt32(cbBase1.SelectedValue);
			Properties.Settings.Default.DefBase2 = Convert.ToInt32(cbBase2.SelectedValue);
			Properties.Settings.Default.DefBase3 = Convert.ToInt32(cbBase3.SelectedValue);
			Properties.Settings.Default.CalcAroma = ckCalcAroma.Checked;

			Properties.Settings.Default.AutoSaveVolNic = ckAutoSaveVolNic.Checked;
			Properties.Settings.Default.DefNico = txtNico.Value;
			Properties.Settings.Default.DefVol = iiVol.Value;

			Properties.Settings.Default.EnableInventory = ckInventory.Checked;
			Properties.Settings.Default.WarnAromas = diWarnAroma.Value;
			Properties.Settings.Default.WarnBases = diWarnBase.Value;

			// Nothing set above is persisted until this call.
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Shows the warning itself and returns false. Callers only need to cancel their event.
		/// </summary>
		private bool CheckRecipe()
		{
			// Sum of the three shares, e.g. 60 + 30 + 10 = 100 passes, while 60 + 30 + 5 = 95 shows
			// the warning. The tolerance absorbs the rounding of fractional shares such as
			// 60.3 + 29.9 + 9.8.
			bool ok = Math.Abs(txtPG.Value + txtVG.Value + txtH2O.Value - 100) < 0.001;
			if (!ok)
			{
				TaskDialog.Show("", eTaskDialogIcon.Warning,
					"Basisrezept nicht korrekt",
					"Bitte sicherstellen, dass die Summe der Vorgaben aus PG, VG und Wasser 100 ergibt.",
					eTaskDialogButton.Ok);
			}
			return ok;
		}

		private void superTabControl1_SelectedTabChanging(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangingEventArgs e)
		{
			// e.OldValue is the tab being left, so switching between the other tabs is never
			// checked.
			if (e.OldValue == stiRezepte)
			{
				if (!CheckRecipe())
				{
					e.Cancel = true;
				}
			}
		}

		private void frmSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Blocks closing by any route until the recipe sums to 100, so the user must correct
			// the shares first.
			if (!CheckRecipe())
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Only leaving VG recomputes water, e.g. PG 60 and VG 30 give water 10. A later PG edit is
		/// not followed here, and CheckRecipe reports the mismatch instead.
		/// </summary>
		private void txtVG_Leave(object sender, EventArgs e)
		{
			// H20 automatisch ausrechnen
			txtH2O.Value = 100 - txtPG.Value - txtVG.Value;
		}

		private void ckInventory_CheckedChanged(object sender, EventArgs e)
		{
			SetView();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the five tabs and wires every event handler. Because the handlers are attached
		/// here, loading values in frmSettings_Shown already triggers them. cbBase2 and cbBase3
		/// start disabled, and cbBase3 gets no handler because no slot follows it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
			superTabControl1 = new SuperTabControl();
			superTabControlPanel4 = new SuperTabControlPanel();
			ckShowSpecWeight = new CheckBoxX();
			labelX2 = new LabelX();
			cbStyle = new ComboBoxEx();
			comboItem1 = new DevComponents.Editors.ComboItem();
			comboItem2 = new DevComponents.Editors.ComboItem();
			comboItem3 = new DevComponents.Editors.ComboItem();
			ckCheckVersion = new CheckBoxX();
			superTabItem1 = new SuperTabItem();
			superTabControlPanel3 = new SuperTabControlPanel();
			ckCalcAroma = new CheckBoxX();
			ckAutoSaveVolNic = new CheckBoxX();
			iiVol = new IntegerInput();
			labelX5 = new LabelX();
			labelX1 = new LabelX();
			txtNico = new IntegerInput();
			superTabItem3 = new SuperTabItem();
			superTabControlPanel2 = new SuperTabControlPanel();
			ckAutoMix = new CheckBoxX();
			labelX6 = new LabelX();
			cbBase2 = new ComboBoxEx();
			labelX3 = new LabelX();
			labelX4 = new LabelX();
			cbBase3 = new ComboBoxEx();
			cbBase1 = new ComboBoxEx();
			ckAutoBase = new CheckBoxX();
			superTabItem2 = new SuperTabItem();
			superTabControlPanel1 = new SuperTabControlPanel();
			ckAutoSaveMix = new CheckBoxX();
			labelX8 = new LabelX();
			txtH2O = new DoubleInput();
			labelX10 = new LabelX();
			txtVG = new DoubleInput();
			labelX12 = new LabelX();
			txtPG = new DoubleInput();
			stiRezepte = new SuperTabItem();
			superTabControlPanel5 = new SuperTabControlPanel();
			labelX13 = new LabelX();
			diWarnBase = new DoubleInput();
			labelX11 = new LabelX();
			diWarnAroma = new DoubleInput();
			labelX9 = new LabelX();
			labelX7 = new LabelX();
			ckInventory = new CheckBoxX();
			superTabItem4 = new SuperTabItem();
			balloonTip1 = new BalloonTip();
			((System.ComponentModel.ISupportInitialize)superTabControl1).BeginInit();
			superTabControl1.SuspendLayout();
			superTabControlPanel4.SuspendLayout();
			superTabControlPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)iiVol).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtNico).BeginInit();
			superTabControlPanel2.SuspendLayout();
			superTabControlPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)txtH2O).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtVG).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtPG).BeginInit();
			superTabControlPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)diWarnBase).BeginInit();
			((System.ComponentModel.ISupportInitialize)diWarnAroma).BeginInit();
			SuspendLayout();

			// superTabControl1
			superTabControl1.ControlBox.CloseBox.Name = "";
			superTabControl1.ControlBox.MenuBox.Name = "";
			superTabControl1.ControlBox.Name = "";
			superTabControl1.ControlBox.SubItems.AddRange(new BaseItem[] {
				superTabControl1.ControlBox.MenuBox,
				superTabControl1.ControlBox.CloseBox});
			superTabControl1.Controls.Add(superTabControlPanel3);
			superTabControl1.Controls.Add(superTabControlPanel4);
			superTabControl1.Controls.Add(superTabControlPanel2);
			superTabControl1.Controls.Add(superTabControlPanel1);
			superTabControl1.Controls.Add(superTabControlPanel5);
			superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			superTabControl1.Location = new System.Drawing.Point(0, 0);
			superTabControl1.Name = "superTabControl1";
			superTabControl1.ReorderTabsEnabled = true;
			superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			superTabControl1.SelectedTabIndex = 0;
			superTabControl1.Size = new System.Drawing.Size(407, 154);
			superTabControl1.TabAlignment = eTabStripAlignment.Left;
			superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			superTabControl1.TabIndex = 0;
			superTabControl1.Tabs.AddRange(new BaseItem[] {
				superTabItem1,
				stiRezepte,
				superTabItem2,
				superTabItem3,
				superTabItem4});
			superTabControl1.TabStyle = eSuperTabStyle.Office2010BackstageBlue;
			superTabControl1.Text = "Bestandsverwaltung";
			superTabControl1.SelectedTabChanging += new EventHandler<SuperTabStripSelectedTabChangingEventArgs>(superTabControl1_SelectedTabChanging);

			// superTabControlPanel4
			superTabControlPanel4.Controls.Add(ckShowSpecWeight);
			superTabControlPanel4.Controls.Add(labelX2);
			superTabControlPanel4.Controls.Add(cbStyle);
			superTabControlPanel4.Controls.Add(ckCheckVersion);
			superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			superTabControlPanel4.Location = new System.Drawing.Point(100, 0);
			superTabControlPanel4.Name = "superTabControlPanel4";
			superTabControlPanel4.Size = new System.Drawing.Size(307, 154);
			superTabControlPanel4.TabIndex = 0;
			superTabControlPanel4.TabItem = superTabItem1;

			// ckShowSpecWeight
			ckShowSpecWeight.BackColor = System.Drawing.Color.Transparent;
			ckShowSpecWeight.BackgroundStyle.CornerType = eCornerType.Square;
			ckShowSpecWeight.Location = new System.Drawing.Point(21, 97);
			ckShowSpecWeight.Name = "ckShowSpecWeight";
			ckShowSpecWeight.Size = new System.Drawing.Size(274, 44);
			ckShowSpecWeight.Style = eDotNetBarStyle.StyleManagerControlled;
			ckShowSpecWeight.TabIndex = 4;
			ckShowSpecWeight.Text = "Spezifisches Gewicht in der Übersicht anzeigen";

			// labelX2
			labelX2.BackColor = System.Drawing.Color.Transparent;
			labelX2.BackgroundStyle.CornerType = eCornerType.Square;
			labelX2.Location = new System.Drawing.Point(17, 60);
			labelX2.Name = "labelX2";
			labelX2.Size = new System.Drawing.Size(163, 23);
			labelX2.TabIndex = 3;
			labelX2.Text = "Style der Benutzeroberfläche";

			// cbStyle
			cbStyle.DisplayMember = "Text";
			cbStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbStyle.FocusHighlightEnabled = true;
			cbStyle.FormattingEnabled = true;
			cbStyle.ItemHeight = 14;
			cbStyle.Items.AddRange(new object[] {
				comboItem1,
				comboItem2,
				comboItem3});
			cbStyle.Location = new System.Drawing.Point(186, 63);
			cbStyle.Name = "cbStyle";
			cbStyle.Size = new System.Drawing.Size(85, 20);
			cbStyle.Style = eDotNetBarStyle.StyleManagerControlled;
			cbStyle.TabIndex = 2;

			comboItem1.Text = "silber";
			comboItem2.Text = "blau";
			comboItem3.Text = "schwarz";

			// ckCheckVersion
			ckCheckVersion.BackColor = System.Drawing.Color.Transparent;
			ckCheckVersion.BackgroundStyle.CornerType = eCornerType.Square;
			ckCheckVersion.Location = new System.Drawing.Point(21, 14);
			ckCheckVersion.Name = "ckCheckVersion";
			ckCheckVersion.Size = new System.Drawing.Size(243, 44);
			ckCheckVersion.Style = eDotNetBarStyle.StyleManagerControlled;
			ckCheckVersion.TabIndex = 0;
			ckCheckVersion.Text = "Bei Programmstart auf neue Version von eBlendr prüfen";

			// superTabItem1
			superTabItem1.AttachedControl = superTabControlPanel4;
			superTabItem1.GlobalItem = false;
			superTabItem1.Name = "superTabItem1";
			superTabItem1.Text = "Anwendung";

			// superTabControlPanel3
			superTabControlPanel3.Controls.Add(ckCalcAroma);
			superTabControlPanel3.Controls.Add(ckAutoSaveVolNic);
			superTabControlPanel3.Controls.Add(iiVol);
			superTabControlPanel3.Controls.Add(labelX5);
			superTabControlPanel3.Controls.Add(labelX1);
			superTabControlPanel3.Controls.Add(txtNico);
			superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			superTabControlPanel3.Location = new System.Drawing.Point(100, 0);
			superTabControlPanel3.Name = "superTabControlPanel3";
			superTabControlPanel3.Size = new System.Drawing.Size(307, 154);
			superTabControlPanel3.TabIndex = 0;
			superTabControlPanel3.TabItem = superTabItem3;

			// ckCalcAroma
			ckCalcAroma.BackColor = System.Drawing.Color.Transparent;
			ckCalcAroma.BackgroundStyle.CornerType = eCornerType.Square;
			balloonTip1.SetBalloonCaption(ckCalcAroma, "Bitte beachten");
			balloonTip1.SetBalloonText(ckCalcAroma, resources.GetString("ckCalcAroma.BalloonText"));
			ckCalcAroma.Location = new System.Drawing.Point(17, 111);
			ckCalcAroma.Name = "ckCalcAroma";
			ckCalcAroma.Size = new System.Drawing.Size(278, 23);
			ckCalcAroma.Style = eDotNetBarStyle.StyleManagerControlled;
			ckCalcAroma.TabIndex = 26;
			ckCalcAroma.Text = "Beigefügte Aromen gemäß Trägerstoff anrechnen";

			// ckAutoSaveVolNic
			ckAutoSaveVolNic.BackColor = System.Drawing.Color.Transparent;
			ckAutoSaveVolNic.BackgroundStyle.CornerType = eCornerType.Square;
			ckAutoSaveVolNic.Location = new System.Drawing.Point(17, 14);
			ckAutoSaveVolNic.Name = "ckAutoSaveVolNic";
			ckAutoSaveVolNic.Size = new System.Drawing.Size(247, 23);
			ckAutoSaveVolNic.Style = eDotNetBarStyle.StyleManagerControlled;
			ckAutoSaveVolNic.TabIndex = 0;
			ckAutoSaveVolNic.Text = "immer letzte Mischparameter vorschlagen";
			ckAutoSaveVolNic.CheckedChanged += new EventHandler(ckAutoSaveVolNic_CheckedChanged);

			// iiVol
			iiVol.BackgroundStyle.Class = "DateTimeInputBackground";
			iiVol.BackgroundStyle.CornerType = eCornerType.Square;
			iiVol.ButtonFreeText.Shortcut = eShortcut.F2;
			iiVol.FocusHighlightEnabled = true;
			iiVol.Increment = 10;
			iiVol.Location = new System.Drawing.Point(131, 40);
			iiVol.MaxValue = 10000;
			iiVol.MinValue = 0;
			iiVol.Name = "iiVol";
			iiVol.ShowUpDown = true;
			iiVol.Size = new System.Drawing.Size(80, 20);
			iiVol.TabIndex = 1;

			// labelX5
			labelX5.BackColor = System.Drawing.Color.Transparent;
			labelX5.BackgroundStyle.CornerType = eCornerType.Square;
			labelX5.Location = new System.Drawing.Point(32, 37);
			labelX5.Name = "labelX5";
			labelX5.Size = new System.Drawing.Size(75, 23);
			labelX5.TabIndex = 25;
			labelX5.Text = "Menge [ml}";

			// labelX1
			labelX1.BackColor = System.Drawing.Color.Transparent;
			labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			labelX1.Location = new System.Drawing.Point(32, 68);
			labelX1.Name = "labelX1";
			labelX1.Size = new System.Drawing.Size(106, 23);
			labelX1.TabIndex = 22;
			labelX1.Text = "Nikotin [mg/ml]";

			// txtNico
			txtNico.BackgroundStyle.Class = "DateTimeInputBackground";
			txtNico.BackgroundStyle.CornerType = eCornerType.Square;
			txtNico.ButtonFreeText.Shortcut = eShortcut.F2;
			txtNico.FocusHighlightEnabled = true;
			txtNico.Location = new System.Drawing.Point(144, 68);
			txtNico.MaxValue = 500;
			txtNico.MinValue = 0;
			txtNico.Name = "txtNico";
			txtNico.ShowUpDown = true;
			txtNico.Size = new System.Drawing.Size(67, 20);
			txtNico.TabIndex = 2;

			// superTabItem3
			superTabItem3.AttachedControl = superTabControlPanel3;
			superTabItem3.GlobalItem = false;
			superTabItem3.Name = "superTabItem3";
			superTabItem3.Text = "Mischung";

			// superTabControlPanel2
			superTabControlPanel2.Controls.Add(ckAutoMix);
			superTabControlPanel2.Controls.Add(labelX6);
			superTabControlPanel2.Controls.Add(cbBase2);
			superTabControlPanel2.Controls.Add(labelX3);
			superTabControlPanel2.Controls.Add(labelX4);
			superTabControlPanel2.Controls.Add(cbBase3);
			superTabControlPanel2.Controls.Add(cbBase1);
			superTabControlPanel2.Controls.Add(ckAutoBase);
			superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			superTabControlPanel2.Location = new System.Drawing.Point(100, 0);
			superTabControlPanel2.Name = "superTabControlPanel2";
			superTabControlPanel2.Size = new System.Drawing.Size(307, 154);
			superTabControlPanel2.TabIndex = 0;
			superTabControlPanel2.TabItem = superTabItem2;

			// ckAutoMix
			ckAutoMix.BackColor = System.Drawing.Color.Transparent;
			ckAutoMix.BackgroundStyle.CornerType = eCornerType.Square;
			ckAutoMix.Location = new System.Drawing.Point(29, 43);
			ckAutoMix.Name = "ckAutoMix";
			ckAutoMix.Size = new System.Drawing.Size(221, 23);
			ckAutoMix.Style = eDotNetBarStyle.StyleManagerControlled;
			ckAutoMix.TabIndex = 1;
			ckAutoMix.Text = "Basen automatisch ermittlen";
			ckAutoMix.CheckedChanged += new EventHandler(ckAutoMix_CheckedChanged);

			// labelX6
			labelX6.BackColor = System.Drawing.Color.Transparent;
			labelX6.BackgroundStyle.CornerType = eCornerType.Square;
			labelX6.Location = new System.Drawing.Point(29, 99);
			labelX6.Name = "labelX6";
			labelX6.Size = new System.Drawing.Size(48, 23);
			labelX6.TabIndex = 38;
			labelX6.Text = "Basis 2";

			// cbBase2
			cbBase2.DisplayMember = "Text";
			cbBase2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cbBase2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbBase2.Enabled = false;
			cbBase2.FocusHighlightEnabled = true;
			cbBase2.FormattingEnabled = true;
			cbBase2.ItemHeight = 14;
			cbBase2.Location = new System.Drawing.Point(83, 99);
			cbBase2.Name = "cbBase2";
			cbBase2.Size = new System.Drawing.Size(203, 20);
			cbBase2.Style = eDotNetBarStyle.StyleManagerControlled;
			cbBase2.TabIndex = 3;
			cbBase2.SelectedIndexChanged += new EventHandler(cbBase2_SelectedIndexChanged);

			// labelX3
			labelX3.BackColor = System.Drawing.Color.Transparent;
			labelX3.BackgroundStyle.CornerType = eCornerType.Square;
			labelX3.Location = new System.Drawing.Point(29, 128);
			labelX3.Name = "labelX3";
			labelX3.Size = new System.Drawing.Size(48, 23);
			labelX3.TabIndex = 37;
			labelX3.Text = "Basis 3";

			// labelX4
			labelX4.BackColor = System.Drawing.Color.Transparent;
			labelX4.BackgroundStyle.CornerType = eCornerType.Square;
			labelX4.Location = new System.Drawing.Point(29, 70);
			labelX4.Name = "labelX4";
			labelX4.Size = new System.Drawing.Size(48, 23);
			labelX4.TabIndex = 35;
			labelX4.Text = "Basis 1";

			// cbBase3
			cbBase3.DisplayMember = "Text";
			cbBase3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cbBase3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbBase3.Enabled = false;
			cbBase3.FocusHighlightEnabled = true;
			cbBase3.FormattingEnabled = true;
			cbBase3.ItemHeight = 14;
			cbBase3.Location = new System.Drawing.Point(83, 128);
			cbBase3.Name = "cbBase3";
			cbBase3.Size = new System.Drawing.Size(203, 20);
			cbBase3.Style = eDotNetBarStyle.StyleManagerControlled;
			cbBase3.TabIndex = 4;

			// cbBase1
			cbBase1.DisplayMember = "Text";
			cbBase1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cbBase1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbBase1.FocusHighlightEnabled = true;
			cbBase1.FormattingEnabled = true;
			cbBase1.ItemHeight = 14;
			cbBase1.Location = new System.Drawing.Point(83, 70);
			cbBase1.Name = "cbBase1";
			cbBase1.Size = new System.Drawing.Size(203, 20);
			cbBase1.Style = eDotNetBarStyle.StyleManagerControlled;
			cbBase1.TabIndex = 2;
			cbBase1.SelectedValueChanged += new EventHandler(cbBase1_SelectedValueChanged);

			// ckAutoBase
			ckAutoBase.BackColor = System.Drawing.Color.Transparent;
			ckAutoBase.BackgroundStyle.CornerType = eCornerType.Square;
			ckAutoBase.Location = new System.Drawing.Point(17, 14);
			ckAutoBase.Name = "ckAutoBase";
			ckAutoBase.Size = new System.Drawing.Size(278, 23);
			ckAutoBase.Style = eDotNetBarStyle.StyleManagerControlled;
			ckAutoBase.TabIndex = 0;
			ckAutoBase.Text = "immer zuletzt verwendete Einstellung vorschlagen";
			ckAutoBase.CheckedChanged += new EventHandler(ckAutoBase_CheckedChanged);

			// superTabItem2
			superTabItem2.AttachedControl = superTabControlPanel2;
			superTabItem2.GlobalItem = false;
			superTabItem2.Name = "superTabItem2";
			superTabItem2.Text = "Basen";

			// superTabControlPanel1
			superTabControlPanel1.Controls.Add(ckAutoSaveMix);
			superTabControlPanel1.Controls.Add(labelX8);
			superTabControlPanel1.Controls.Add(txtH2O);
			superTabControlPanel1.Controls.Add(labelX10);
			superTabControlPanel1.Controls.Add(txtVG);
			superTabControlPanel1.Controls.Add(labelX12);
			superTabControlPanel1.Controls.Add(txtPG);
			superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			superTabControlPanel1.Location = new System.Drawing.Point(100, 0);
			superTabControlPanel1.Name = "superTabControlPanel1";
			superTabControlPanel1.Size = new System.Drawing.Size(307, 154);
			superTabControlPanel1.TabIndex = 1;
			superTabControlPanel1.TabItem = stiRezepte;

			// ckAutoSaveMix
			ckAutoSaveMix.BackColor = System.Drawing.Color.Transparent;
			ckAutoSaveMix.BackgroundStyle.CornerType = eCornerType.Square;
			ckAutoSaveMix.Location = new System.Drawing.Point(27, 18);
			ckAutoSaveMix.Name = "ckAutoSaveMix";
			ckAutoSaveMix.Size = new System.Drawing.Size(222, 23);
			ckAutoSaveMix.Style = eDotNetBarStyle.StyleManagerControlled;
			ckAutoSaveMix.TabIndex = 0;
			ckAutoSaveMix.Text = "immer letztes Grundrezept vorschlagen";
			ckAutoSaveMix.CheckedChanged += new EventHandler(ckAutoSaveMix_CheckedChanged);

			// labelX8
			labelX8.BackColor = System.Drawing.Color.Transparent;
			labelX8.BackgroundStyle.CornerType = eCornerType.Square;
			labelX8.Location = new System.Drawing.Point(45, 115);
			labelX8.Name = "labelX8";
			labelX8.Size = new System.Drawing.Size(106, 23);
			labelX8.TabIndex = 29;
			labelX8.Text = "Wasser (H2O) [%]";

			// txtH2O
			txtH2O.BackgroundStyle.Class = "DateTimeInputBackground";
			txtH2O.BackgroundStyle.CornerType = eCornerType.Square;
			txtH2O.ButtonFreeText.Shortcut = eShortcut.F2;
			txtH2O.FocusHighlightEnabled = true;
			txtH2O.Increment = 1D;
			txtH2O.Location = new System.Drawing.Point(181, 115);
			txtH2O.MaxValue = 100D;
			txtH2O.MinValue = 0D;
			txtH2O.Name = "txtH2O";
			txtH2O.ShowUpDown = true;
			txtH2O.Size = new System.Drawing.Size(67, 20);
			txtH2O.TabIndex = 3;

			// labelX10
			labelX10.BackColor = System.Drawing.Color.Transparent;
			labelX10.BackgroundStyle.CornerType = eCornerType.Square;
			labelX10.Location = new System.Drawing.Point(45, 86);
			labelX10.Name = "labelX10";
			labelX10.Size = new System.Drawing.Size(106, 23);
			labelX10.TabIndex = 27;
			labelX10.Text = "Glycerin (VG) [%]";

			// txtVG
			txtVG.BackgroundStyle.Class = "DateTimeInputBackground";
			txtVG.BackgroundStyle.CornerType = eCornerType.Square;
			txtVG.ButtonFreeText.Shortcut = eShortcut.F2;
			txtVG.FocusHighlightEnabled = true;
			txtVG.Increment = 1D;
			txtVG.Location = new System.Drawing.Point(181, 86);
			txtVG.MaxValue = 100D;
			txtVG.MinValue = 0D;
			txtVG.Name = "txtVG";
			txtVG.ShowUpDown = true;
			txtVG.Size = new System.Drawing.Size(67, 20);
			txtVG.TabIndex = 2;
			txtVG.Leave += new EventHandler(txtVG_Leave);

			// labelX12
			labelX12.BackColor = System.Drawing.Color.Transparent;
			labelX12.BackgroundStyle.CornerType = eCornerType.Square;
			labelX12.Location = new System.Drawing.Point(45, 57);
			labelX12.Name = "labelX12";
			labelX12.Size = new System.Drawing.Size(130, 23);
			labelX12.TabIndex = 25;
			labelX12.Text = "Propylenglykol (PG) [%]";

			// txtPG
			txtPG.BackgroundStyle.Class = "DateTimeInputBackground";
			txtPG.BackgroundStyle.CornerType = eCornerType.Square;
			txtPG.ButtonFreeText.Shortcut = eShortcut.F2;
			txtPG.FocusHighlightEnabled = true;
			txtPG.Increment = 1D;
			txtPG.Location = new System.Drawing.Point(181, 57);
			txtPG.MaxValue = 100D;
			txtPG.MinValue = 0D;
			txtPG.Name = "txtPG";
			txtPG.ShowUpDown = true;
			txtPG.Size = new System.Drawing.Size(67, 20);
			txtPG.TabIndex = 1;

			// stiRezepte
			stiRezepte.AttachedControl = superTabControlPanel1;
			stiRezepte.GlobalItem = false;
			stiRezepte.Name = "stiRezepte";
			stiRezepte.Text = "Rezepte";

			// superTabControlPanel5
			superTabControlPanel5.Controls.Add(labelX13);
			superTabControlPanel5.Controls.Add(diWarnBase);
			superTabControlPanel5.Controls.Add(labelX11);
			superTabControlPanel5.Controls.Add(diWarnAroma);
			superTabControlPanel5.Controls.Add(labelX9);
			superTabControlPanel5.Controls.Add(labelX7);
			superTabControlPanel5.Controls.Add(ckInventory);
			superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			superTabControlPanel5.Location = new System.Drawing.Point(100, 0);
			superTabControlPanel5.Name = "superTabControlPanel5";
			superTabControlPanel5.Size = new System.Drawing.Size(307, 154);
			superTabControlPanel5.TabIndex = 0;
			superTabControlPanel5.TabItem = superTabItem4;

			// labelX13
			labelX13.BackColor = System.Drawing.Color.Transparent;
			labelX13.BackgroundStyle.CornerType = eCornerType.Square;
			labelX13.Location = new System.Drawing.Point(282, 87);
			labelX13.Name = "labelX13";
			labelX13.Size = new System.Drawing.Size(19, 23);
			labelX13.TabIndex = 8;
			labelX13.Text = "ml";

			// diWarnBase
			diWarnBase.BackgroundStyle.Class = "DateTimeInputBackground";
			diWarnBase.BackgroundStyle.CornerType = eCornerType.Square;
			diWarnBase.ButtonFreeText.Shortcut = eShortcut.F2;
			diWarnBase.DisplayFormat = "F0";
			diWarnBase.FocusHighlightEnabled = true;
			diWarnBase.Increment = 5D;
			diWarnBase.Location = new System.Drawing.Point(218, 90);
			diWarnBase.MinValue = 0D;
			diWarnBase.Name = "diWarnBase";
			diWarnBase.ShowUpDown = true;
			diWarnBase.Size = new System.Drawing.Size(58, 20);
			diWarnBase.TabIndex = 7;

			// labelX11
			labelX11.BackColor = System.Drawing.Color.Transparent;
			labelX11.BackgroundStyle.CornerType = eCornerType.Square;
			labelX11.Location = new System.Drawing.Point(282, 58);
			labelX11.Name = "labelX11";
			labelX11.Size = new System.Drawing.Size(19, 23);
			labelX11.TabIndex = 6;
			labelX11.Text = "ml";

			// diWarnAroma
			diWarnAroma.BackgroundStyle.Class = "DateTimeInputBackground";
			diWarnAroma.BackgroundStyle.CornerType = eCornerType.Square;
			diWarnAroma.ButtonFreeText.Shortcut = eShortcut.F2;
			diWarnAroma.DisplayFormat = "F1";
			diWarnAroma.FocusHighlightEnabled = true;
			diWarnAroma.Increment = 1D;
			diWarnAroma.Location = new System.Drawing.Point(218, 61);
			diWarnAroma.MinValue = 0D;
			diWarnAroma.Name = "diWarnAroma";
			diWarnAroma.ShowUpDown = true;
			diWarnAroma.Size = new System.Drawing.Size(58, 20);
			diWarnAroma.TabIndex = 5;

			// labelX9
			labelX9.BackColor = System.Drawing.Color.Transparent;
			labelX9.BackgroundStyle.CornerType = eCornerType.Square;
			labelX9.Location = new System.Drawing.Point(25, 87);
			labelX9.Name = "labelX9";
			labelX9.Size = new System.Drawing.Size(195, 23);
			labelX9.TabIndex = 4;
			labelX9.Text = "Basen kennzeichnen bei weniger als";

			// labelX7
			labelX7.BackColor = System.Drawing.Color.Transparent;
			labelX7.BackgroundStyle.CornerType = eCornerType.Square;
			labelX7.Location = new System.Drawing.Point(25, 58);
			labelX7.Name = "labelX7";
			labelX7.Size = new System.Drawing.Size(195, 23);
			labelX7.TabIndex = 3;
			labelX7.Text = "Aromen kennzeichnen bei weniger als";

			// ckInventory
			ckInventory.BackColor = System.Drawing.Color.Transparent;
			ckInventory.BackgroundStyle.CornerType = eCornerType.Square;
			ckInventory.Location = new System.Drawing.Point(21, 12);
			ckInventory.Name = "ckInventory";
			ckInventory.Size = new System.Drawing.Size(243, 44);
			ckInventory.Style = eDotNetBarStyle.StyleManagerControlled;
			ckInventory.TabIndex = 2;
			ckInventory.Text = "Bestandsverwaltung aktivieren";
			ckInventory.CheckedChanged += new EventHandler(ckInventory_CheckedChanged);

			// superTabItem4
			superTabItem4.AttachedControl = superTabControlPanel5;
			superTabItem4.GlobalItem = false;
			superTabItem4.Name = "superTabItem4";
			superTabItem4.Text = "Besstandsverw.";

			// balloonTip1
			balloonTip1.AlertAnimationDuration = 10000;
			balloonTip1.AutoCloseTimeOut = 7;
			balloonTip1.InitialDelay = 200;

			// frmSettings
			ClientSize = new System.Drawing.Size(407, 154);
			Controls.Add(superTabControl1);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmSettings";
			Text = "Einstellungen";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmSettings_FormClosing);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmSettings_FormClosed);
			Shown += new EventHandler(frmSettings_Shown);
			((System.ComponentModel.ISupportInitialize)superTabControl1).EndInit();
			superTabControl1.ResumeLayout(false);
			superTabControlPanel4.ResumeLayout(false);
			superTabControlPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)iiVol).EndInit();
			((System.ComponentModel.ISupportInitialize)txtNico).EndInit();
			superTabControlPanel2.ResumeLayout(false);
			superTabControlPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)txtH2O).EndInit();
			((System.ComponentModel.ISupportInitialize)txtVG).EndInit();
			((System.ComponentModel.ISupportInitialize)txtPG).EndInit();
			superTabControlPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)diWarnBase).EndInit();
			((System.ComponentModel.ISupportInitialize)diWarnAroma).EndInit();
			ResumeLayout(false);
		}
	}
}
