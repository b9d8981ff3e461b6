/*
 * A plain TypeConverter specialisation of BaseConverter with no members of its own.
 */
using System.ComponentModel;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class BaseTypeConverter : BaseConverter<TypeConverter>
    {
    
    }
}
