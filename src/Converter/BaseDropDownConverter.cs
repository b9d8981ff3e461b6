using System.ComponentModel;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>
    /// A drop-down of the standard values; no other value may be typed.
    /// </summary>
    public abstract class BaseDropDownConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
    }
}
