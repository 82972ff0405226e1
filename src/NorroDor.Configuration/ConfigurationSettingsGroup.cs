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

            if (this.Count <= 0)
            {
                return;
            }
            writer.WriteStartElement(this.Name);

            foreach (ConfigurationSetting T in this)
            {
                if (T.StringArrayValue != null)
                {
                    for (Int32 i = 0; i <= (T.StringArrayValue.Length - 1); i++)
                    {
                        writer.WriteAttributeString(T.Name + i.ToString(), T.StringArrayValue[i].ToString());
                    };
                }
                else
                {
                    writer.WriteAttributeString(T.Name, T.ToString());
                }
            }
            writer.WriteEndElement();
        }

        public void Load(XmlTextReader reader)
        {
            foreach (ConfigurationSetting T in this)
            {
                if (T.StringArrayValue != null)
                {
                    string[] s = new string[T.StringArrayValue.Length];
                    for (Int32 i = 0; i <= (T.StringArrayValue.Length - 1); i++)
                    {
                        s[i] = reader[T.Name + i.ToString()];

                        if (s[i] == null)
                        {
                            s[i] = "";
                        }
                    }
                    T.Value = s;
                }
                else
                {
                    T.Value = T.Parse(reader[T.Name]);
                }

            }

        }

        public void SetDefaults()
        {
            foreach (ConfigurationSetting T in this)
            {
                T.Value = T.DefaultValue;
            }
        }


    }
}
