/*
 * Static helpers for property editors: one reads a PropertyValue property off a descriptor context
 * by reflection, and the others parse comma-separated pairs of numbers.
 */
namespace EltaVik.SigmaDrawerStyle {
    using System;
    using System.ComponentModel;
    using System.Reflection;

    internal class PropertyHelper {
        /// <summary>
        /// Looks for a public property named PropertyValue on the context's runtime type and
        /// returns its value, otherwise defaultValue; a null context throws on GetType.
        /// </summary>
        public  static object GetOriginalProperty(ITypeDescriptorContext context, object defaultValue) {
            var type = context.GetType();
            var property = type.GetProperty(PROPERTYVALUE);

            if (property != null) return property.GetValue(context);

            return defaultValue;
        }

        static readonly char DELIMITER = ',';
        static readonly string PROPERTYVALUE = "PropertyValue";
        /// <summary>
        /// Parses "a,b", numbers in the invariant culture, into a pair. For example, "3,4" as int
        /// gives (3,4). A null input throws ArgumentNullException. Any count of parts other than
        /// two, such as "1,2,3", throws ArgumentException.
        /// </summary>
        static Tuple<T, T> SplitStringToPair<T>(string text) where T : struct, IConvertible {
            if (text == null) {
                throw new ArgumentNullException(nameof(text));
            }
            var parts = text.Split(DELIMITER);
            if (parts.Length != 2) {
                throw new ArgumentException("输入的文本格式不正确", nameof(text));
            }
            T value1, value2;
            try {
                // The invariant culture uses a dot as decimal separator, so "1.5,2" as float gives
                // (1.5, 2), while "1,5,2" has three parts and is rejected; an empty part throws
                // FormatException, which is rewrapped below, but an int out of range such as
                // "99999999999,1" throws OverflowException, which is not caught.
                value1 = (T)Convert.ChangeType(parts[0], typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                value2 = (T)Convert.ChangeType(parts[1], typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            } catch (FormatException) {
                throw new ArgumentException("输入的文本无法解析为数字", nameof(text));
            }

            return new Tuple<T, T>(value1, value2);
        }

        public static Tuple<int, int> SplitStringToPair(string text) {
            return SplitStringToPair<int>(text);
        }

        public static Tuple<float, float> SplitStringToFloatPair(string text) {
            return SplitStringToPair<float>(text);
        }

        public static Tuple<double, double> SplitStringToDoublePair(string text) {
            return SplitStringToPair<double>(text);
        }

    }
}
