/*
 * Gives a property grid a symbol-only view of a DrawerPointStyle: the five 符号 properties plus
 * CanMoveCoordinate. Each getter and setter passes straight through to the wrapped style, so edits
 * land in its Symbol and text fields and nothing is stored here.
 */
using SigmaDrawerStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    [XmlRoot(ElementName = "HowToViewPoint")]
    [TypeConverter(typeof(PropertySorter))]
    public class DrawerPointStyleSymbol
    {
        [Browsable(false)]
        public DrawerPointStyle PointStyle { get; private set; } = null;

        private List<string> categorys = new List<string>()
        {
            "文本", "符号", "Z值", "杂项"
        };

        /// <summary>
        /// pointStyle is stored as given. Every property dereferences it, so with a null style any
        /// read or write throws NullReferenceException.
        /// </summary>
        public DrawerPointStyleSymbol(DrawerPointStyle pointStyle)
        {
            this.PointStyle = pointStyle;
        }

        [XmlIgnore]
        [Category("符号")]
        [DisplayName("名称")]
        [PropertyOrder(1)]
        [Editor("EltaVik.SigmaDrawerStyle.PropertyEditorSymbol, EltaVik.SigmaDrawerStyle", typeof(System.Drawing.Design.UITypeEditor))]
        public SymbolNameWrapper SymbolEditor
        {
            get
            {
                return PointStyle.SymbolEditor;
            }

            set
            {
                PointStyle.SymbolEditor = value;
            }
        }

        [XmlIgnore]
        [Category("符号")]
        [DisplayName("尺寸")]
        [PropertyOrder(2)]
        [TypeConverter(typeof(PropertySizeConvert))]
        public System.Drawing.SizeF SymbolSize
        {
            get
            {
                return PointStyle.SymbolSize;
            }
            set
            {
                PointStyle.SymbolSize = value;
            }
        }

        [XmlIgnore]
        [Category("符号")]
        [DisplayName("角度")]
        [PropertyOrder(3)]
        public double SymbolAngle
        {
            get
            {
                return PointStyle.SymbolAngle;
            }
            set
            {
                PointStyle.SymbolAngle = value;
            }
        }
        [XmlIgnore]
        [Browsable(true)]
        [Category("符号")]
        [DisplayName("符号背景")]
        [Description("统一显示符号背景色")]
        [ReadOnly(false)]
        [PropertyOrder(4)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable SymbolBackColor
        {
            // Returns the style's own wrapper, so the grid's in-place edits fire the handler
            // hooked in DrawerPointStyle's constructor and reach Symbol.BkColor.
            get
            {
                return PointStyle.SymbolBackColor;
            }
            set
            {
                PointStyle.SymbolBackColor = value;
            }
        }
        [XmlIgnore]
        [Browsable(true)]
        [Category("符号")]
        [DisplayName("符号前景")]
        [Description("统一显示符号前景色")]
        [ReadOnly(false)]
        [PropertyOrder(5)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable SymbolForeColor
        {
            get
            {
                return PointStyle.SymbolForeColor;
            }
            set
            {
                PointStyle.SymbolForeColor = value;
            }
        }

        /// <summary>
        /// Writes the lock bit of the wrapped style's label text.Style, not a symbol field.
        /// </summary>
        [XmlIgnore]
        [DisplayName("坐标可移动")]
        [TypeConverter(typeof(Converter.YesNoConverter))]
        public bool CanMoveCoordinate
        {
            get
            {
                return PointStyle.CanMoveCoordinate;
            }
            set
            {
                PointStyle.CanMoveCoordinate = value;
            }
        }
    }
}
