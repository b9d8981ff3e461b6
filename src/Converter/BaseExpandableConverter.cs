/*
 * Two expandable converters built on BaseConverter. One adds nothing of its own, and the other
 * takes the child properties the base produces and re-issues each one as read-only.
 */
using System;
using System.ComponentModel;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class BaseExpandableConverter : BaseConverter<ExpandableObjectConverter>
    {
      
    }

    public class BaseExpandableReadonlyConverter : BaseConverter<ExpandableObjectConverter>
    {
        /// <summary>
        /// Returns every property of the value wrapped as read-only, so expanded child fields show
        /// but cannot be edited.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var properties = base.GetProperties(context, value, attributes);

            var readOnlyProperties = new PropertyDescriptor[properties.Count];
            for (var index = 0; index < properties.Count; index++)
            {
                // CreateProperty copies the descriptor with ReadOnlyAttribute.Yes added, so the
                // copy reports IsReadOnly while keeping the original's name, type and accessors.
                readOnlyProperties[index] = TypeDescriptor.CreateProperty(properties[index].ComponentType, properties[index], ReadOnlyAttribute.Yes);
            }

            return new PropertyDescriptorCollection(readOnlyProperties);
        }
    }
}
