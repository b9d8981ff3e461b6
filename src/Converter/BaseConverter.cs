/*
 * Delegates every overridable TypeConverter member to one private instance of T, made when the
 * converter is made. A subclass derives from BaseConverter<T> and overrides only what it changes;
 * every other call, including those from a PropertyGrid, goes to T with its arguments unchanged.
 */
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>
    /// Gives a converter the behaviour of T: every member is handed to one T instance, and
    /// subclasses override only what they change.
    /// </summary>
    public class BaseConverter<T> : TypeConverter where T : TypeConverter, new()
    {
        /// <summary>
        /// The new() constraint lets each BaseConverter create its own T; instances do not share
        /// it.
        /// </summary>
        private readonly T converter = new T();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => converter.CanConvertFrom(context, sourceType);

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => converter.CanConvertTo(context, destinationType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) => converter.ConvertFrom(context, culture, value);

        /// <summary>
        /// Context and culture pass through untouched, so T's culture rules decide the text.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) => converter.ConvertTo(context, culture, value, destinationType);

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues) => converter.CreateInstance(context, propertyValues);

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) => converter.GetCreateInstanceSupported(context);

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) => converter.GetProperties(context, value, attributes);

        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => converter.GetPropertiesSupported(context);

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => converter.GetStandardValues(context);

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => converter.GetStandardValuesExclusive(context);

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => converter.GetStandardValuesSupported(context);

        public override bool IsValid(ITypeDescriptorContext context, object value) => converter.IsValid(context, value);
    }
}
