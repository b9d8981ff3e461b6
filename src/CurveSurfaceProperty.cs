/*
 * Holds one surface choice, shown in the 体积 category, that defaults to 构造图 as the enum's zero
 * value; XmlIgnore keeps it out of XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
	public class CurveSurfaceProperty
	{
		public CurveSurfaceProperty()
		{
        }

        CurveSurfaceType curveSurfaceMethod;

        [XmlIgnore]
        [Category("体积")]
        [DisplayName("\t\t\t曲面选择")]
        public CurveSurfaceType SurfaceType
        {
            get => curveSurfaceMethod;
            set => curveSurfaceMethod = value;
        }

        public enum CurveSurfaceType
        {
            构造图, 等厚图
        }
    }
}
