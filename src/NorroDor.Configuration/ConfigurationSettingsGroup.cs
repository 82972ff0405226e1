/*
 * A named, ordered list of ConfigurationSetting objects that writes itself as one XML element with
 * one attribute per setting. It reads those attributes back from the reader's current element. Add
 * registers a setting and returns it, so group classes can keep a typed field pointing at it, and
 * SetDefaults restores every registered default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Xml;



namespace NorroDor.Configuration
{
    public class ConfigurationSettingsGroup : CollectionBase
    {
        public string Name;

        public ConfigurationSettingsGroup(string aName)
        {
            Name = aName;
        }

        public ConfigurationSetting this[int i]
        {
            get { return (ConfigurationSetting)this.List[i]; }
            set { this.List[i] = value; }
        }

        public ConfigurationSetting Add(ConfigurationSetting aConfigurationSetting)
        {
            this.List.Add(aConfigurationSetting);
            return aConfigurationSetting;
        }

        public ConfigurationSetting Add(string ConfigurationSettingName, object ConfigurationSettingValue)
        {
            ConfigurationSetting newConfigurationSetting;
            newConfigurationSetting = new ConfigurationSetting(ConfigurationSettingName, ConfigurationSettingValue);
            this.List.Add(newConfigurationSetting);
            return newConfigurationSetting;
        }

        public void Save(XmlTextWriter writer)
        {

            // An empty group writes no element, so on load its settings keep their defaults.
            if (this.Count <= 0)
            {
                return;
            }
            writer.WriteStartElement(this.Name);

            foreach (ConfigurationSetting setting in this)
            {
                // A string array expands to indexed attributes, Name0 to NameN-1.
                if (setting.StringArrayValue != null)
                {
                    for (Int32 i = 0; i <= (setting.StringArrayValue.Length - 1); i++)
                    {
                        writer.WriteAttributeString(setting.Name + i.ToString(), setting.StringArrayValue[i].ToString());
                    };
                }
                else
                {
                    writer.WriteAttributeString(setting.Name, setting.ToString());
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader to be positioned on this group's start element, as
        /// LoadConfigurationFile arranges. Attributes are looked up by name, so their order in the
        /// file does not matter.
        /// </summary>
        public void Load(XmlTextReader reader)
        {
            foreach (ConfigurationSetting setting in this)
            {
                if (setting.StringArrayValue != null)
                {
                    // The slot count comes from the current value, so it is fixed by the default,
                    // five for RecentFiles; extra indexed attributes in the file are ignored and
                    // missing ones become empty strings.
                    string[] s = new string[setting.StringArrayValue.Length];
                    for (Int32 i = 0; i <= (setting.StringArrayValue.Length - 1); i++)
                    {
                        s[i] = reader[setting.Name + i.ToString()];

                        if (s[i] == null)
                        {
                            s[i] = "";
                        }
                    }
                    setting.Value = s;
                }
                else
                {
                    // A missing attribute yields null, and Parse then returns the default.
                    setting.Value = setting.Parse(reader[setting.Name]);
                }

            }

        }

        public void SetDefaults()
        {
            foreach (ConfigurationSetting setting in this)
            {
                // Assigning through Value also resets the recorded type to the default's type,
                // which Parse relies on.
                setting.Value = setting.DefaultValue;
            }
        }


    }
}
