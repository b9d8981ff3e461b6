/*
 * Routes property lookup for curve-style parts through the virtual ReOrderProperties, so a
 * subclass can change the order or set of rows a PropertyGrid shows. Every other
 * ICustomTypeDescriptor member is answered by TypeDescriptor for the object itself. TypeName and
 * Geo are hidden from the grid and left out of the XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using EltaVikDrawLib;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// Base of the curve-style parts. Whoever reads a part's properties through TypeDescriptor, a
    /// PropertyGrid or PropertySorter included, gets them through ReOrderProperties.
    /// </summary>
    public class CurveView : ICustomTypeDescriptor
    {
        /// <summary>
        /// The display name each part's constructor sets.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public string TypeName { get; set; }

        [Browsable(false)]
        [XmlIgnore]
        public EltaVikXY Geo { get; set; }

        /// <summary>
        /// The base returns the collection unchanged; a subclass overrides this to reorder or
        /// filter it.
        /// </summary>
        public virtual PropertyDescriptorCollection ReOrderProperties(PropertyDescriptorCollection properties)
        {
            return properties;
        }

        /// <summary>
        /// The true argument makes TypeDescriptor skip this object's own ICustomTypeDescriptor;
        /// without it, the call would come back here and recurse without end.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) => ReOrderProperties(TypeDescriptor.GetProperties(this, attributes, true));

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() => ReOrderProperties(TypeDescriptor.GetProperties(this, true));

        AttributeCollection ICustomTypeDescriptor.GetAttributes() => TypeDescriptor.GetAttributes(this, true);

        string ICustomTypeDescriptor.GetClassName() => TypeDescriptor.GetClassName(this, true);

        string ICustomTypeDescriptor.GetComponentName() => TypeDescriptor.GetComponentName(this, true);

        TypeConverter ICustomTypeDescriptor.GetConverter() => TypeDescriptor.GetConverter(this, true);

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(this, true);

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() => TypeDescriptor.GetEvents(this, true);

        /// <summary>
        /// Every property belongs to this object itself, so the grid reads and writes values
        /// directly on it.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) => this;
    }
}
