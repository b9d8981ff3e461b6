/*
 * Shows each element of a list as its own editable row in a property grid. GetProperties wraps
 * every index of a non-empty IList in an ExpandableCollectionPropertyDescriptor, sorts the rows
 * with DescComparer and returns them, while any other value goes to the base converter. Each
 * descriptor keeps the list itself and one index, so reads and writes go straight to that list
 * slot.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class BaseCollectionConverter : BaseConverter<CollectionConverter>
    {
        /// <summary>
        /// Returning true tells the grid to ask GetProperties for child rows, which is what makes
        /// the list expandable.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // A null value, a non-list or an empty list falls through to the base converter, so no
            // empty expansion is built.
            if (value is IList list && list.Count > 0)
            {
                PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);

                for (int i = 0; i < list.Count; i++)
                {
                    props.Add(new ExpandableCollectionPropertyDescriptor(list, i));
                }

                // Sorting by Index keeps the rows in list order: for three elements the rows come
                // out as 0, 1, 2.
                return props.Sort(new DescComparer());
            }
            else
            {
                return base.GetProperties(context, value, attributes);
            }
        }

        public class ExpandableCollectionPropertyDescriptor : PropertyDescriptor
        {
            /// <summary>
            /// Every descriptor built in one GetProperties call holds the same list instance, so an
            /// edit through any row lands in that list.
            /// </summary>
            IList collection;
            private readonly int _index;

            public int Index => _index;

            /// <summary>
            /// All rows get the same base name here, and Name is overridden below to return the
            /// index, so rows are told apart by their index.
            /// </summary>
            public ExpandableCollectionPropertyDescriptor(IList coll, int idx) : base("ExpandableCollectionPropertyDescriptor", null)
            {
                this.collection = coll;

                _index = idx;
            }

            public override string DisplayName => GetDisplayName(collection, _index);

            private static string GetDisplayName(IList list, int index)
            {
                // The number of leading tabs shrinks as the index grows. In a list of 3, element 0
                // gets 3 tabs and element 2 gets 1, followed by text such as "[0]  Int32". A null
                // element is labelled Object.
                return new StringBuilder().Append('\t', list.Count - index)
                    .AppendFormat("[{0}]  {1}", index, CSharpName(list[index]?.GetType() ?? typeof(object))).ToString();
            }

            /// <summary>
            /// Builds a readable type name. A DisplayNameAttribute on the type, inherited ones
            /// included, wins. Otherwise a generic name drops its backtick arity and lists its
            /// arguments recursively, so Dictionary`2 of String and List`1 of Int32 becomes
            /// "Dictionary&lt;String, List&lt;Int32&gt;&gt;".
            /// </summary>
            private static string CSharpName(Type type)
            {
                if (type.GetCustomAttributes(typeof(DisplayNameAttribute), true).FirstOrDefault() is DisplayNameAttribute attr)
                {
                    return attr.DisplayName;
                }

                var builder = new StringBuilder();

                var name = type.Name;

                if (!type.IsGenericType) return name;

                builder.Append(name.Substring(0, name.IndexOf('`')));
                builder.Append("<");
                builder.Append(string.Join(", ", type.GetGenericArguments().Select(CSharpName)));
                builder.Append(">");

                return builder.ToString();
            }

            public override bool CanResetValue(object component)
            {
                return true;
            }
            public override Type ComponentType => collection.GetType();

            public override object GetValue(object component)
            {
                return collection[_index];
            }
            public override bool IsReadOnly => false;

            /// <summary>
            /// The invariant culture keeps the name a plain digit string whatever the current
            /// culture is.
            /// </summary>
            public override string Name => _index.ToString(CultureInfo.InvariantCulture);
            /// <summary>
            /// Read from the current element each time, so the row type follows whatever was last
            /// stored in that slot; an empty slot is an object row.
            /// </summary>
            public override Type PropertyType => collection[_index]?.GetType() ?? typeof(object);

            public override void ResetValue(object component)
            {
            }
            public override bool ShouldSerializeValue(object component)
            {
                return true;
            }
            public override void SetValue(object component, object value)
            {
                // Writes straight into the shared list, so the new value is seen by the owning
                // object with no copy-back; under the IList contract a read-only list throws
                // NotSupportedException here.
                collection[_index] = value;
            }
        }

        /// <summary>
        /// Orders the descriptor rows by ascending Index.
        /// </summary>
        public class DescComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                var first = x as ExpandableCollectionPropertyDescriptor;
                var second = y as ExpandableCollectionPropertyDescriptor;

                // Both arguments are taken to be ExpandableCollectionPropertyDescriptor rows, and
                // GetProperties only ever puts such rows into the collection it sorts.
                return first.Index.CompareTo(second.Index);
            }
        }
    }
}
