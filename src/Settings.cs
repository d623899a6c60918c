/*
 * Holds the two charge-damage tuning values as an XML-serialized ModLib settings object that the
 * settings UI can show, load and save. The Harmony postfix reads them through Instance each time
 * horse stats update, so changed values apply on the next update.
 */
using ModLib;
using System;
using ModLib.Attributes;
using System.Xml.Serialization;
namespace zBetterHorseCharges
{
    public class Settings : SettingsBase
    {
        /// <summary>
        /// This key is both the default ID and the lookup key for loading from file and for
        /// Instance.
        /// </summary>
        public const string InstanceID = "BetterHorseChargesSettings";


        public override string ModName => "BetterHorseCharges";
        /// <summary>
        /// Reuses SubModule's constant so settings files and module loading share one folder name.
        /// </summary>
        public override string ModuleFolderName => SubModule.ModuleFolderName;


        // For Inherited Class Overrides
        [XmlElement]
        public override string ID { get; set; } = InstanceID;


        // Configurable Settings
        [SettingProperty("Harness Armor Convert to Charge Damage Multiplier", 0f, 2f, "Deaflual value is 0.6.  CAL-formula Charge Damage = HarnessArmorConverttoChargeDamageMultiplier * HorseArmor")]
        [SettingPropertyGroup("Better Horse Charges", false)]
        [XmlElement] public float HarnessArmorConvertToChargeDamageMultiplier { get; set; } = 0.6f;

        /// <summary>
        /// The UI limits this to 0–30; it is added to the armor term before scaling.
        /// </summary>
        [SettingProperty("Basic Charge Damage", 0f, 30f, "Deaflual value is 8.   CAL-formula Charge Damage = HarnessArmorConverttoChargeDamageMultiplier * HorseArmor")]
        [SettingPropertyGroup("Better Horse Charges", false)]
        [XmlElement] public float BasicChargeDamage { get; set; } = 8f;



        // Static Access.
        public static Settings Instance => SettingsDatabase.GetSettings(InstanceID) as Settings;
    }
}
