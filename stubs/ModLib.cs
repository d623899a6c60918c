// Small working replacement for ModLib (no registry serves it): settings kept by ID and read from XML files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ModLib
{
    public abstract class SettingsBase
    {
        public abstract string ModName { get; }
        public abstract string ModuleFolderName { get; }
        public abstract string ID { get; set; }
    }

    public static class SettingsDatabase
    {
        static readonly Dictionary<string, SettingsBase> settings = new Dictionary<string, SettingsBase>();

        public static void RegisterSettings(SettingsBase settingsBase) => settings[settingsBase.ID] = settingsBase;

        public static SettingsBase GetSettings(string id) => settings.TryGetValue(id, out var found) ? found : null;
    }

    public static class FileDatabase
    {
        static string folder;

        public static void Initialise(string moduleFolderName) => folder = Path.Combine("Modules", moduleFolderName, "ModuleData");

        public static T Get<T>(string id) where T : class
        {
            var path = Path.Combine(folder, id + ".xml");
            if (!File.Exists(path))
                return null;
            using (var stream = File.OpenRead(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }
    }

    public static class ExceptionExtensions
    {
        public static string ToStringFull(this Exception e) => e.ToString();
    }
}

namespace ModLib.Attributes
{
    public class SettingPropertyAttribute : Attribute
    {
        /// <summary>
        /// All four arguments are dropped in this stub, so no name, range or hint is kept, unlike
        /// ModLib, whose attribute keeps them for its settings screen.
        /// </summary>
        public SettingPropertyAttribute(string displayName, float minValue, float maxValue, string hintText)
        {
        }
    }

    public class SettingPropertyGroupAttribute : Attribute
    {
        public SettingPropertyGroupAttribute(string groupName, bool isMainToggle)
        {
        }
    }
}
