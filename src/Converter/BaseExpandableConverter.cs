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
        /// Marks every property of the value read-only before the grid builds its rows, so expanded
        /// child fields show but cannot be edited.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var readOnlyAttributeType = typeof(ReadOnlyAttribute);

            var propertyDescriptors = TypeDescriptor.GetProperties(value, attributes);

            for (var index = 0; index < propertyDescriptors.Count; index++)
            {
                var variable = propertyDescriptors[index];

                // The descriptor is itself described here, so its IsReadOnly member is reached by
                // name through its own property set.
                var szyProperties = TypeDescriptor.GetProperties(variable, attributes);
                var variableIsReadOnly = szyProperties["IsReadOnly"];

                variableIsReadOnly.SetValue(readOnlyAttributeType, true);
            }

            // Runs after the loop so the base call sees the descriptors already flagged.
            var properties = base.GetProperties(context, value, attributes);

            return properties;
        }
    }
}
