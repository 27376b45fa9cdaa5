// Stand-in for the DevComponents DotNetBar control library, which no registry here serves.
// Only the members that the program calls, each built on the nearest Windows Forms control.
// Properties that only set a look are accepted and change nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eTaskDialogIcon { Error, Warning }
    public enum eTaskDialogButton { Ok, YesNo }
    // Same numbers as DialogResult, so the pressed button converts directly.
    public enum eTaskDialogResult { None = 0, Ok = 1, Yes = 6, No = 7 }
    public enum eTabStripAlignment { Left }
    public enum eSuperTabStyle { Office2010BackstageBlue }
    public enum eCornerType { Square }
    public enum eShortcut { F2 }
    public enum eDotNetBarStyle { StyleManagerControlled }

    public class LocalizeEventArgs : EventArgs
    {
        public string Key { get; set; }
        public string LocalizedValue { get; set; }
        public bool Handled { get; set; }
    }

    public class DotNetBarManager
    {
        public delegate void LocalizeStringEventHandler(object sender, LocalizeEventArgs e);
    }

    public static class LocalizationKeys
    {
        public const string MessageBoxYesButton = "messageboxyesbutton";
        public const string MessageBoxNoButton = "messageboxnobutton";

        public static event DotNetBarManager.LocalizeStringEventHandler LocalizeString;

        internal static string Localize(string key, string defaultValue)
        {
            LocalizeEventArgs e = new LocalizeEventArgs { Key = key, LocalizedValue = defaultValue };
            LocalizeString?.Invoke(null, e);
            return e.Handled ? e.LocalizedValue : defaultValue;
        }
    }

    public static class TaskDialog
    {
        public static eTaskDialogResult Show(string title, eTaskDialogIcon icon, string header, string text, eTaskDialogButton buttons)
        {
            using (Form dialog = new Form())
            {
                FlowLayoutPanel content = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                FlowLayoutPanel buttonBar = new FlowLayoutPanel { AutoSize = true };
                content.Controls.Add(new Label { Text = header, AutoSize = true, Font = new Font(dialog.Font.FontFamily, 11, FontStyle.Bold) });
                content.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0) });
                content.Controls.Add(buttonBar);
                if (buttons == eTaskDialogButton.YesNo)
                {
                    buttonBar.Controls.Add(new Button { Text = LocalizationKeys.Localize(LocalizationKeys.MessageBoxYesButton, "Yes"), DialogResult = DialogResult.Yes });
                    buttonBar.Controls.Add(new Button { Text = LocalizationKeys.Localize(LocalizationKeys.MessageBoxNoButton, "No"), DialogResult = DialogResult.No });
                }
                else
                    buttonBar.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
                dialog.Text = title;
                dialog.Controls.Add(content);
                dialog.AutoSize = true;
                dialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                return (eTaskDialogResult)dialog.ShowDialog();
            }
        }
    }

    public class OfficeForm : Form { }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class BaseItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
        public bool GlobalItem { get; set; }
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
    }

    public class SuperTabStripSelectedTabChangingEventArgs : CancelEventArgs
    {
        public BaseItem OldValue { get; set; }
    }

    /// <summary>
    /// A page of the tab control; the item whose AttachedControl it is gives its caption.
    /// </summary>
    public class SuperTabControlPanel : TabPage
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>
    /// Shows one page per item of Tabs, in that order, once initialisation ends.
    /// </summary>
    public class SuperTabControl : TabControl, ISupportInitialize
    {
        public List<BaseItem> Tabs { get; } = new List<BaseItem>();
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public int SelectedTabIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }

        public event EventHandler<SuperTabStripSelectedTabChangingEventArgs> SelectedTabChanging;

        /// <summary>
        /// BeginInit does nothing and only EndInit builds the pages from Tabs, so an item added
        /// after EndInit gets no page here, while the DotNetBar control shows tabs as they are
        /// added.
        /// </summary>
        public void BeginInit() { }

        public void EndInit()
        {
            TabPages.Clear();
            foreach (SuperTabItem item in Tabs)
            {
                item.AttachedControl.Text = item.Text;
                TabPages.Add((TabPage)item.AttachedControl);
            }
            // The captions stand above the pages here, not beside them: the form grows by their height.
            Parent.Height += Font.Height + 10;
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            SuperTabStripSelectedTabChangingEventArgs args = new SuperTabStripSelectedTabChangingEventArgs { OldValue = ((SuperTabControlPanel)e.TabPage).TabItem };
            SelectedTabChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
            base.OnDeselecting(e);
        }
    }

    public class BalloonTip : ToolTip
    {
        public int AlertAnimationDuration { get; set; }
        /// <summary>
        /// Both values are stored and never read, so the tip neither animates nor closes after
        /// AutoCloseTimeOut, as the DotNetBar BalloonTip does.
        /// </summary>
        public int AutoCloseTimeOut { get; set; }

        /// <summary>
        /// The control argument is ignored: the caption becomes the title of every tip of this
        /// BalloonTip, whereas DotNetBar keeps one caption per control.
        /// </summary>
        public void SetBalloonCaption(Control control, string caption) { ToolTipTitle = caption; }

        public void SetBalloonText(Control control, string text) { SetToolTip(control, text); }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public bool FocusHighlightEnabled { get; set; }
        public eDotNetBarStyle Style { get; set; }
        // Owner drawing is left to the plain combo box, which then draws its items itself.
        public new DrawMode DrawMode { get; set; }

        /// <summary>
        /// The value is converted to the type of the bound values before the lookup, so the int 0
        /// finds the item whose id is the long 0.
        /// </summary>
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set { base.SelectedValue = Items.Count > 0 && value is IConvertible ? Convert.ChangeType(value, FilterItemOnProperty(Items[0], ValueMember).GetType()) : value; }
        }
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
        public override string ToString() { return Text; }
    }

    /// <summary>
    /// Number box without bounds until MinValue or MaxValue are set; values outside are clamped.
    /// </summary>
    public class NumberInput : NumericUpDown
    {
        public NumberInput()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.InputButtonSettings ButtonFreeText { get; } = new DevComponents.DotNetBar.InputButtonSettings();
        public bool FocusHighlightEnabled { get; set; }
        public bool ShowUpDown { get; set; }

        protected void SetValue(decimal value) { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
    }

    public class DoubleInput : NumberInput
    {
        public DoubleInput() { DecimalPlaces = 2; }
        public new double Value { get { return (double)base.Value; } set { SetValue((decimal)value); } }
        public double MinValue { set { Minimum = (decimal)value; } }
        public double MaxValue { set { Maximum = (decimal)value; } }
        public new double Increment { set { base.Increment = (decimal)value; } }
        // Only fixed-point formats ("F0", "F1") are used; the digit gives the decimals shown.
        public string DisplayFormat { set { DecimalPlaces = int.Parse(value.Substring(1)); } }
    }

    public class IntegerInput : NumberInput
    {
        public new int Value { get { return (int)base.Value; } set { SetValue(value); } }
        public int MinValue { set { Minimum = value; } }
        public int MaxValue { set { Maximum = value; } }
        public new int Increment { set { base.Increment = value; } }
    }
}
