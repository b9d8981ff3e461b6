namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// An import-parameter sheet: the number of columns of the file being imported, which its
    /// column drop-downs list, and the sheet as XML.
    /// </summary>
    public interface IPropertyFileImport
    {
        string ColumnLength { get; set; }

        string SerialXml();
    }

    public class PointInfoProperty
    {
        public string ColumnLength { get; set; }
    }

    public class LineClassInfoProperty
    {
        public string ColumnLength { get; set; }
    }

    public class LineClassInfoProperty123
    {
        public string ColumnLength { get; set; }
    }

    public class OffsetMethodProperty
    {
        public string ColumnLength { get; set; }
    }
}
