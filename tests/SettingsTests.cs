/*
 * These tests open the settings window on freshly reset settings and reach its private controls
 * through Field. They set values as a user would, close the window, then reload the stored
 * settings to check what was saved. Other checks cover the rule that PG, VG and water add up to
 * 100, which shows a dialog counted by CloseDialogs. Further checks cover how the base slots shift
 * when one is cleared and which message-box keys LocalizeString translates.
 */
using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Xunit;
using static eBlendr.Tests.TestApp;

namespace eBlendr.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ShowsChangesAndStoresTheSettings()
        {
            using (frmMain main = Start())
            {
                // This is the only base in a fresh database, and it is selected below by id 1.
                Sql("INSERT INTO bases (name, pg, vg, h2o, nico) VALUES (@p0, 0.5, 0.5, 0, 0)", "Basis A");
                Properties.Settings.Default.DefNico = 6;
                frmSettings frm = new frmSettings();
                frm.Show();
                // Start reset every setting, so these are the default values.
                Assert.Equal("blau", Field<ComboBoxEx>(frm, "cbStyle").Text);
                Assert.Equal(6, Field<IntegerInput>(frm, "txtNico").Value);
                Assert.Equal(" - auswählen - ", Field<ComboBoxEx>(frm, "cbBase1").Text);
                // The aroma warning field is disabled until inventory tracking is switched on.
                Assert.False(Field<DoubleInput>(frm, "diWarnAroma").Enabled);

                Field<CheckBoxX>(frm, "ckInventory").Checked = true;
                Assert.True(Field<DoubleInput>(frm, "diWarnAroma").Enabled);
                // The id is given as a long, and a plain int would not match the bound value.
                Field<ComboBoxEx>(frm, "cbBase1").SelectedValue = 1L;
                Field<DoubleInput>(frm, "txtPG").Value = 70;
                Field<DoubleInput>(frm, "txtVG").Value = 20;
                Field<IntegerInput>(frm, "iiVol").Value = 30;
                frm.Close();

                // Reload reads back what was stored, so the asserts check what closing the window
                // saved rather than the values in memory.
                Properties.Settings.Default.Reload();
                Assert.True(Properties.Settings.Default.EnableInventory);
                Assert.Equal(1, Properties.Settings.Default.DefBase1);
                Assert.Equal(70, Properties.Settings.Default.DefPG);
                // Water was never set; it is the rest, 100 − 70 − 20 = 10.
                Assert.Equal(10, Properties.Settings.Default.DefH2O);
                Assert.Equal(30, Properties.Settings.Default.DefVol);
                Assert.Equal("blau", Properties.Settings.Default.Style);
            }
        }

        [Fact]
        public void RecipeTabAndCloseAreRefusedWhileTheSumIsNot100()
        {
            using (frmMain main = Start())
            {
                frmSettings frm = new frmSettings();
                frm.Show();
                SuperTabControl tabs = Field<SuperTabControl>(frm, "superTabControl1");
                // Index 1 is the recipe tab, checked by its German caption.
                tabs.SelectedIndex = 1;
                Assert.Equal("Rezepte", tabs.SelectedTab.Text);
                // With water at 5, the three shares no longer sum to 100.
                Field<DoubleInput>(frm, "txtH2O").Value = 5;

                // Switching tabs shows one dialog and the switch is refused, so index 1 stays
                // selected.
                Assert.Equal(1, CloseDialogs(() => tabs.SelectedIndex = 2));
                Assert.Equal(1, tabs.SelectedIndex);
                // Closing is refused the same way, and the window stays open.
                Assert.Equal(1, CloseDialogs(frm.Close));
                Assert.True(frm.Visible);

                // Leaving VG sets water to the rest, and fractional shares add up to 100 too.
                Field<DoubleInput>(frm, "txtPG").Value = 60.3;
                Field<DoubleInput>(frm, "txtVG").Value = 29.9;
                // Focusing VG and then PG makes VG lose focus, which triggers the water update.
                Field<DoubleInput>(frm, "txtVG").Focus();
                Field<DoubleInput>(frm, "txtPG").Focus();
                // 100 − 60.3 − 29.9 = 9.8.
                Assert.Equal(9.8, Field<DoubleInput>(frm, "txtH2O").Value);
                Assert.Equal(0, CloseDialogs(() => tabs.SelectedIndex = 2));
                Assert.Equal(2, tabs.SelectedIndex);
                Assert.Equal(0, CloseDialogs(frm.Close));
                // A form opened with Show is disposed when it closes.
                Assert.True(frm.IsDisposed);
            }
        }

        [Fact]
        public void ClearingABaseMovesTheNextOneUp()
        {
            using (frmMain main = Start())
            {
                // The two bases are selected below by ids 1 and 2.
                Sql("INSERT INTO bases (name) VALUES (@p0), (@p1)", "Basis A", "Basis B");
                frmSettings frm = new frmSettings();
                frm.Show();
                ComboBoxEx cbBase1 = Field<ComboBoxEx>(frm, "cbBase1"), cbBase2 = Field<ComboBoxEx>(frm, "cbBase2");
                cbBase1.SelectedValue = 1L;
                cbBase2.SelectedValue = 2L;
                // Id 0 is the empty choice; clearing slot 1 moves base 2 up into it and leaves
                // slot 2 empty.
                cbBase1.SelectedValue = 0L;
                // The selected values are compared as boxed longs.
                Assert.Equal(new object[] { 2L, 0L }, new[] { cbBase1.SelectedValue, cbBase2.SelectedValue });
                frm.Close();
            }
        }

        [Fact]
        public void LocalizeStringGivesGermanYesAndNoOnly()
        {
            // Each pair is a key and its expected text; the lowercase OK key is expected to stay
            // untranslated.
            foreach (string[] key in new[] { new[] { LocalizationKeys.MessageBoxYesButton, "Ja" }, new[] { LocalizationKeys.MessageBoxNoButton, "Nein" }, new[] { "messageboxokbutton", "OK" } })
            {
                // The value starts as "OK", so a key that is not handled keeps it.
                LocalizeEventArgs e = new LocalizeEventArgs { Key = key[0], LocalizedValue = "OK" };
                Central.LocalizeString(null, e);
                Assert.Equal(key[1], e.LocalizedValue);
                // Only the yes and no keys mark the event as handled.
                Assert.Equal(key[1] != "OK", e.Handled);
            }
        }
    }
}
