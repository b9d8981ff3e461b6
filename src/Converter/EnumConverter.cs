/*
 * Base for converters that show enum values under display captions in a property grid drop-down. A
 * subclass supplies the value-to-caption map through CreateMaps. The map is built on first use and
 * then reused, and so is the list of standard values taken from its keys. Text picked from the
 * drop-down is turned back into the matching key, and enum or int values are shown as their
 * captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public abstract class EnumConverter<T> : BaseDropDownConverter
           where T : struct, IConvertible
    {
        protected abstract Dictionary<T, string> CreateMaps();

        private volatile Dictionary<T, string> maps;

        private Dictionary<T, string> GetMap()
        {
            if (maps == null)
            {
                maps = CreateMaps();
            }
            return maps;
        }

        private volatile StandardValuesCollection values;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Reading the field once into a local means the null test and the return both act on
            // the same reference.
            StandardValuesCollection values = this.values;
            if (values == null)
            {
                values = this.values = new StandardValuesCollection(GetMap().Keys);
            }
            return values;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            // Captions are matched by exact, case-sensitive string equality; text with no matching
            // caption goes to the base converter.
            if (value != null && value is string)
            {
                foreach (var pair in GetMap())
                {
                    if (value.Equals(pair.Value))
                    {
                        // For a property declared as int, the key is returned as its numeric
                        // value, so int-backed settings can reuse the same captions. This needs a
                        // context that has a PropertyDescriptor.
                        if (context.PropertyDescriptor.PropertyType == typeof(int))
                        {
                            return Convert.ToInt32(pair.Key);
                        }
                        return pair.Key;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // An int is first turned into T, so a stored 2 shows the caption of the enum
                // member whose value is 2, if the map has one.
                if (value is int v)
                {
                    var tValue = (T)Enum.ToObject(typeof(T), v);

                    if (GetMap().ContainsKey(tValue))
                    {
                        return GetMap()[tValue];
                    }
                }
                if (value is T converted)
                {
                    if (GetMap().ContainsKey(converted))
                    {
                        return GetMap()[converted];
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
