using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace Cydemex.DirectAccess
{
    /// <summary>
    ///  ResourceEnumConverter.cs
    /// </summary>
    /// <example>
    /// Declare
    /// [TypeConverter(typeof(ResourceEnumConverter))]
    /// enum myEnum
    /// {
    ///     One,
    ///     Two,
    ///     Three
    /// }
    /// 
    /// Startup code
    /// TypeDescriptor.AddAttributes(typeof(myEnum), new TypeConverterAttribute(typeof(ResourceEnumConverter)));
    /// 
    /// Resource names would be in the format "myEnum_One" etc.
    /// </example>
    public class ResourceEnumConverter : EnumConverter
    {
        /// <summary>
        /// Maps localized display text back to the enum value.
        /// </summary>
        private class LookupTable : Dictionary<string, object> { }

        /// <summary>
        /// Translations dictionary.
        /// Key: CultureInfo
        /// Value: LookupTable
        /// </summary>
        private Dictionary<CultureInfo, LookupTable> cultureLookupTables = new Dictionary<CultureInfo, LookupTable>();
        private ResourceManager resourceManager;
        private bool isFlagsEnum;
        private Array flagValues;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            this.resourceManager = resourceManager;
            // flagValues is set only for [Flags] enums. It is read only in GetName, which
            // ConvertTo calls for such enums alone.
            object[] customAttributes = type.GetCustomAttributes(typeof(FlagsAttribute), true);
            isFlagsEnum = (customAttributes.Length > 0);
            if (isFlagsEnum)
            {
                flagValues = System.Enum.GetValues(type);
            }
        }

        //Constructs a new lookup table from a culture.
        private LookupTable CreateLookupTable(CultureInfo culture)
        {
            LookupTable result = null;
            if (culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }
            if (!cultureLookupTables.TryGetValue(culture, out result))
            {
                result = new LookupTable();
                foreach (object value in base.GetStandardValues())
                {
                    string tmp = GetLocalizedName(culture, value);
                    if (tmp != null)
                    {
                        // GetLocalizedName never returns null. Two values whose localized text is
                        // the same make Add throw ArgumentException.
                        result.Add(tmp, value);
                    }
                }
                cultureLookupTables.Add(culture, result);
            }
            return result;
        }

        //Gets the localized name from a resource manager.
        private string GetLocalizedName(CultureInfo culture, object value)
        {
            Type t = value.GetType();
            // The resource key is "TypeName_Value", for example "myEnum_One". A missing resource
            // yields the key itself, which the lookup table can still convert back.
            string fn = String.Format("{0}_{1}", t.Name, value.ToString());
            string result = this.resourceManager.GetString(fn, culture);
            if (result == null)
            {
                result = fn;
            }
            return result;
        }

        //Determines whether a given value is a power of two value.
        private bool IsPowerOfTwo(ulong value)
        {
            switch (value)
            {
                case 0:
                    return false;
                case 1:
                    return true;
            }
            return ((value & (value - 1)) == 0);
        }

        private string GetName(CultureInfo culture, object value)
        {
            // Defined members, including defined combinations, use their own name. Only undefined
            // combinations are split into bits.
            if (Enum.IsDefined(value.GetType(), value))
            {
                return GetLocalizedName(culture, value);
            }

            // Negative values or values beyond the uint range throw OverflowException. Example: 5
            // with flags 1 and 4 gives "One, Four". The result is null when no flag matches.
            ulong lvalue = Convert.ToUInt32(value);
            string result = null;
            //iterate over all the possible flags in a flags enum
            foreach (object v in this.flagValues)
            {
                ulong lv = unchecked((ulong)Convert.ToInt64(v));
                //if this value is a power of two flag value then check it against our value
                if (IsPowerOfTwo(lv))
                {
                    if ((lv & lvalue) == lv)
                    {
                        string name = GetLocalizedName(culture, v);
                        //no match so far, those set up as first match
                        if (result == null)
                        {
                            result = name;
                        }
                        //we have a match so append it to the list
                        else
                        {
                            result = String.Format("{0}, {1}", result, name);
                        }
                    }
                }
            }
            return result;
        }

        //Gets the enum value associated with a given localized name.
        private object GetValue(CultureInfo culture, string name)
        {
            LookupTable lookupTable = CreateLookupTable(culture);
            object result = null;
            // An unknown name gives null, which makes ConvertFrom fall back to the base parser.
            lookupTable.TryGetValue(name, out result);
            return result;
        }

        //Gets a value from a list of localized strings.
        private object GetMultiValue(CultureInfo culture, string text)
        {
            LookupTable lookupTable = CreateLookupTable(culture);

            // Parts are OR'ed together, so "A, B" with A=1 and B=4 gives 5. A single unknown part
            // makes the whole text return null.
            string[] entries = text.Split(',');
            ulong lvalue = 0;
            foreach (string s in entries)
            {
                object value = null;
                string val = s.Trim();
                if (!lookupTable.TryGetValue(val, out value))
                {
                    return null;
                }
                lvalue |= System.Convert.ToUInt32(value);
            }
            return System.Enum.ToObject(this.EnumType, lvalue);
        }

        //Converts from a string value.
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                object result = isFlagsEnum ? GetMultiValue(culture, (string)value) : GetValue(culture, (string)value);
                if (result == null)
                {
                    // The fallback lets plain member names still parse.
                    result = base.ConvertFrom(context, culture, value);
                }
                return result;
            }
            return base.ConvertFrom(context, culture, value);
        }

        //Converts to a string value.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value != null)
            {
                if (destinationType == typeof(string))
                {
                    object result = isFlagsEnum ? GetName(culture, value) : GetLocalizedName(culture, value);
                    return result;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        // you can make use of this method in properties that give you the actual instance of the enum
        public static string ConvertToString(Enum value)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());

            return converter.ConvertToString(value);
        }

        /// <summary>
        /// Pairs each member with its display text for the given culture, in the order
        /// Enum.GetValues returns them.
        /// </summary>
        public static List<KeyValuePair<System.Enum, string>> GetValues(Type enumType, System.Globalization.CultureInfo culture)
        {
            var keyValues = new List<KeyValuePair<System.Enum, string>>();

            var converter = TypeDescriptor.GetConverter(enumType);
            foreach (System.Enum value in Enum.GetValues(enumType))
            {
                var kvp = new KeyValuePair<System.Enum, string>(value, converter.ConvertToString(null, culture, value));
                keyValues.Add(kvp);
            }

            return keyValues;
        }

        public static List<KeyValuePair<System.Enum, string>> GetValues(Type enumType)
        {
           return GetValues(enumType, CultureInfo.CurrentUICulture);
        }
    }
}
