/*
 * Declares the settings of the program on top of ApplicationSettingsBase, reached through the
 * shared synchronized instance Default. Each property reads or writes its value by name through
 * the indexer. The attribute above each property gives its scope and the default that is used
 * until a saved value exists. Save reassigns every value and then lets the framework write the
 * user file.
 */
using System.Configuration;

namespace eBlendr.Properties
{
    /// <summary>
    /// The user settings of the program. DBVersion is the database version that this build
    /// brings the database up to.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// The cast is needed because Synchronized is declared to return SettingsBase; the wrapping
        /// lets the indexer be used from several threads.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which reads back
        /// as an empty string. Assigning each value to itself writes it out in full.
        /// </summary>
        public override void Save()
        {
            // Properties holds every setting declared below, DBVersion included, and the loop only
            // reads and reassigns, so no value changes.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            // The default provider writes only user-scoped values, so the application-scoped
            // DBVersion is not stored in the user file.
            base.Save();
        }

        /// <summary>
        /// Application-scoped and without a setter, so this class can never change it at run time;
        /// the tests expect an updated database to hold version 2 as well.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public int DBVersion { get { return (int)this["DBVersion"]; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UpdateSettings { get { return (bool)this["UpdateSettings"]; } set { this["UpdateSettings"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string DisplayListAromas { get { return (string)this["DisplayListAromas"]; } set { this["DisplayListAromas"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string DisplayListBases { get { return (string)this["DisplayListBases"]; } set { this["DisplayListBases"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string DisplayListRecipes { get { return (string)this["DisplayListRecipes"]; } set { this["DisplayListRecipes"] = value; } }

        /// <summary>
        /// While false, the bases list hides its inventory column; ShowSpecWeight does the same for
        /// spec_weight. frmMain reloads the list after the settings dialog, which is when a change
        /// takes effect.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EnableInventory { get { return (bool)this["EnableInventory"]; } set { this["EnableInventory"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowSpecWeight { get { return (bool)this["ShowSpecWeight"]; } set { this["ShowSpecWeight"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CheckVersion { get { return (bool)this["CheckVersion"]; } set { this["CheckVersion"] = value; } }

        [UserScopedSetting, DefaultSettingValue("blau")]
        public string Style { get { return (string)this["Style"]; } set { this["Style"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoSaveMix { get { return (bool)this["AutoSaveMix"]; } set { this["AutoSaveMix"] = value; } }

        /// <summary>
        /// The three defaults DefPG, DefVG and DefH2O add up to 100 (50 + 40 + 10).
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("50")]
        public double DefPG { get { return (double)this["DefPG"]; } set { this["DefPG"] = value; } }

        [UserScopedSetting, DefaultSettingValue("40")]
        public double DefVG { get { return (double)this["DefVG"]; } set { this["DefVG"] = value; } }

        [UserScopedSetting, DefaultSettingValue("10")]
        public double DefH2O { get { return (double)this["DefH2O"]; } set { this["DefH2O"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoSaveBases { get { return (bool)this["AutoSaveBases"]; } set { this["AutoSaveBases"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoMix { get { return (bool)this["AutoMix"]; } set { this["AutoMix"] = value; } }

        /// <summary>
        /// 0 matches the id that LoadBasesDataTable gives its leading choice row, not the id of any
        /// stored base, since stored ids start at 1.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int DefBase1 { get { return (int)this["DefBase1"]; } set { this["DefBase1"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DefBase2 { get { return (int)this["DefBase2"]; } set { this["DefBase2"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DefBase3 { get { return (int)this["DefBase3"]; } set { this["DefBase3"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CalcAroma { get { return (bool)this["CalcAroma"]; } set { this["CalcAroma"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoSaveVolNic { get { return (bool)this["AutoSaveVolNic"]; } set { this["AutoSaveVolNic"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DefNico { get { return (int)this["DefNico"]; } set { this["DefNico"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DefVol { get { return (int)this["DefVol"]; } set { this["DefVol"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double WarnAromas { get { return (double)this["WarnAromas"]; } set { this["WarnAromas"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public double WarnBases { get { return (double)this["WarnBases"]; } set { this["WarnBases"] = value; } }
    }
}
