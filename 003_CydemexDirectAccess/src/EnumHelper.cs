/*
 * Extension methods that read attributes placed on enum members: a member's display text, its
 * professional-only flag, and a list pairing every value of an enum type with its text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Cydemex.DirectAccess
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            string description = value.ToString();
            // The field is looked up by the name ToString returns, so value must be a single
            // defined member. A combined or undefined value gives a name or number with no
            // matching field, GetField returns null, and the next call throws.
            FieldInfo fieldInfo = value.GetType().GetField(description);
            
            EnumDescriptionAttribute[] attributes = (EnumDescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumDescriptionAttribute),
                                                                                                   false);

            // Without an EnumDescriptionAttribute the member name is returned, so a member Red
            // with no attribute gives "Red".
            if (attributes != null &&
                attributes.Length > 0)
            {
                description = attributes[0].Description;
            }

            return description;
        }

        public static bool IsProOnly(this Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // Members without a ProfessionalAttribute count as not professional-only, so the
            // result stays false.
            bool proOnly = false;

            string description = value.ToString();
            FieldInfo fieldInfo = value.GetType().GetField(description);

            ProfessionalAttribute[] attributes = (ProfessionalAttribute[])fieldInfo.GetCustomAttributes(typeof(ProfessionalAttribute),
                                                                                                   false);

            if(attributes != null)
            {
                if(attributes.Length > 0)
                {
                    proOnly = attributes[0].ProfessionalOnly;
                }
            }

            return proOnly;
        }

        public static ArrayList ToList(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            ArrayList list = new ArrayList();
            // Enum.GetValues throws ArgumentException when type is not an enum. Each list item is
            // a KeyValuePair<Enum, string> holding a value and its GetDescription text.
            Array enumValues = Enum.GetValues(type);
            foreach (Enum value in enumValues)
            {
                list.Add(new KeyValuePair<Enum, string>(value, value.GetDescription()));
            }
            return list;
        }


    }
}
