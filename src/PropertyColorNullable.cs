using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// A colour that may be switched off. Each change raises PropertyChanged with the member's name,
    /// which is how DrawerPointStyle writes it into the style.
    /// </summary>
    public class PropertyColorNullable : INotifyPropertyChanged
    {
        private bool haveColor;
        private Color colorValue;

        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("有颜色")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(Converter.YesNoConverter))]
        public bool HaveColor
        {
            get => haveColor;
            set
            {
                haveColor = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HaveColor)));
            }
        }

        [DisplayName("颜色")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(PropertyColorIndicatorConvert))]
        [Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
        public Color ColorValue
        {
            get => colorValue;
            set
            {
                colorValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ColorValue)));
            }
        }

        /// <summary>
        /// Shows 无 when there is no colour, else the colour's R, G, B, and expands to the two
        /// members.
        /// </summary>
        public class PropertyColorNullableConvert : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && value is PropertyColorNullable color)
                {
                    return color.HaveColor ? TextColorCellEditingControl.GetRgbFromColor(color.ColorValue) : "无";
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
