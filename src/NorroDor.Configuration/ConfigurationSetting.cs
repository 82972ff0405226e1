/*
 * Wraps one named setting value and keeps typed copies of it, so callers can read it as a double,
 * float, int, bool, string, string array, Color or DateTime without casting. Assigning Value
 * records the runtime type. That type later decides how Parse turns attribute text back into a
 * value and how ToString writes it, so a setting must hold a value before it is parsed. The
 * default given at construction is what the group's SetDefaults restores and what Parse falls back
 * to.
 */
using System;

using System.Drawing;


namespace NorroDor.Configuration
{
    public class ConfigurationSetting
    {
        public string Name;

        private object l_Value;
        private object l_DefaultValue;
        /// <summary>
        /// Runtime type of the last value assigned; it steers Parse and ToString.
        /// </summary>
        private Type l_Type;

        private double l_DoubleValue;
        private int l_IntValue;
        /// <summary>
        /// Each typed cache changes only when a value of its own type is assigned, so the others
        /// keep their earlier contents. BoolValue reads true until a bool is set.
        /// </summary>
        private bool l_BoolValue = true;
        private string l_StringValue = "";
        private string[] l_StringArray;
        private Color l_ColorValue = Color.Empty;
        private DateTime l_DateTimeValue = DateTime.Now;


        public ConfigurationSetting()
        {
        }
        public ConfigurationSetting(string aName, object aDefaultValue)
        {
            Name = aName;
            this.Value = aName;

            l_DefaultValue = aDefaultValue;
            this.Value = aDefaultValue;
        }

        public void CopyConfigurationSetting(ConfigurationSetting fromConfigurationSetting)
        {
            this.Name = fromConfigurationSetting.Name;
            // Takes the source's DefaultValue object itself, so both settings share one default.
            this.l_DefaultValue = fromConfigurationSetting.DefaultValue;
            this.Value = fromConfigurationSetting.Value;
        }

        public object Value
        {
            get { return l_Value; }
            set
            {
                l_Value = value;
                // A null value throws here, so every assignment must pass an object.
                l_Type = l_Value.GetType();


                if (l_Type == typeof(double))
                {
                    l_DoubleValue = (double)l_Value;
                    // The cast truncates toward zero: 2.7 gives IntValue 2 while DoubleValue stays
                    // 2.7, and -2.7 gives -2.
                    l_IntValue = (int)l_DoubleValue;

                }
                if (l_Type == typeof(float))
                {
                    l_DoubleValue = (float)l_Value;
                    l_IntValue = (int)l_DoubleValue;
                }
                if (l_Type == typeof(bool))
                {
                    l_BoolValue = (bool)l_Value;
                }

                if (l_Type == typeof(int))
                {
                    l_IntValue = (int)l_Value;
                    // An int fills both caches, so FloatValue also works for int defaults such as
                    // 0 or 200.
                    l_DoubleValue = l_IntValue;

                }
                if (l_Type == typeof(System.Drawing.Color))
                {
                    l_ColorValue = (Color)l_Value;
                }
                if (l_Type == typeof(string[]))
                {
                    string[] l_Strings;

                    l_Strings = (string[])l_Value;
                    l_StringArray = new string[l_Strings.Length];
                    // The array is copied, so later changes to the caller's array do not alter
                    // StringArrayValue.
                    Array.Copy(l_Strings, l_StringArray, l_Strings.Length);
                }

                if (l_Type == typeof(DateTime))
                {
                    l_DateTimeValue = (DateTime)l_Value;
                }

                if (l_Type == typeof(string))
                {
                    l_StringValue = (string)l_Value;
                }




            }
        }
        public object DefaultValue
        {
            get { return l_DefaultValue; }
        }
        public double DoubleValue
        {
            get { return l_DoubleValue; }
        }
        public float FloatValue
        {
            // Narrows the stored double, so a value like 51.51 becomes the nearest float.
            get { return (float)l_DoubleValue; }
        }

        public bool BoolValue
        {
            get { return l_BoolValue; }
        }
        public int IntValue
        {
            get { return l_IntValue; }
        }

        public string[] StringArrayValue
        {
            get { return l_StringArray; }
        }

        public Color ColorValue
        {
            get { return l_ColorValue; }
        }
        public DateTime DateTimeValue
        {
            get { return l_DateTimeValue; }
        }
        public string StringValue
        {
            get { return l_StringValue; }
        }

        public override string ToString()
        {
            if (l_Value == null)
            {
                return "";
            }
            if (typeof(Color) == l_Type)
            {
                // A color is written as its ARGB integer, which Parse reads back with
                // Color.FromArgb; Color.White, for example, is written as -1.
                return l_ColorValue.ToArgb().ToString();
            }
            return l_Value.ToString();
        }

        /// <summary>
        /// Returns a value without storing it; the caller assigns the result to Value. Text that
        /// does not fit the current type falls back to the default object, and so do types not
        /// listed here, such as string[].
        /// </summary>
        public object Parse(string s)
        {
            try
            {
                // A null arrives when the attribute is missing from the file.
                if (s == null)
                {
                    return l_DefaultValue;
                }
                if (l_Type == typeof(bool))
                {
                    return bool.Parse(s);
                }
                if (l_Type == typeof(int))
                {
                    return int.Parse(s);
                }
                if (l_Type == typeof(double))
                {
                    return double.Parse(s);
                }
                if (l_Type == typeof(float))
                {
                    return float.Parse(s);
                }
                if (l_Type == typeof(string))
                {
                    return s;
                }
                if (l_Type == typeof(Color))
                {
                    return Color.FromArgb(int.Parse(s));
                }
                if (l_Type == typeof(DateTime))
                {
                    return DateTime.Parse(s);
                }
            }
            catch
            {
                return l_DefaultValue;
            }
            return l_DefaultValue;
        }

    }
}
