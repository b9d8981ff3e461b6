/*
 * Keeps one shared list of gradient colour templates and stores it as XML. The static getter reads
 * the file on first use, or builds the two default templates if there is no file. The result is
 * cached in a static field. Saving replaces that cache and then writes the whole list back.
 */
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    public partial class GradientColorManager
    {
        /// <summary>
        /// The saved templates live in this file beside the program.
        /// </summary>
        public static readonly string TemplateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GradientColorTemplates.xml");

        /// <summary>
        /// Built once and shared by LoadTemplate and SaveTemplate; the "ColorTemplates" root name
        /// must match between files written and files read.
        /// </summary>
        private static readonly XmlSerializer TemplateSerializer = new XmlSerializer(typeof(List<GradientColorTemplate>), new XmlRootAttribute("ColorTemplates"));

        /// <summary>
        /// Null until the getter first runs or SaveTemplate(list) sets it.
        /// </summary>
        private static List<GradientColorTemplate> templates;

        /// <summary>
        /// The saved template list, read from TemplateFile on first use, or the default templates
        /// when there is no such file.
        /// </summary>
        public static List<GradientColorTemplate> GradientColorTemplates
        {
            get
            {
                if (templates == null)
                {
                    // If LoadTemplate throws, nothing is assigned, so templates stays null and the
                    // next access tries again.
                    templates = File.Exists(TemplateFile) ? LoadTemplate(TemplateFile) : CreateDefaultTemplate();
                }
                return templates;
            }
        }

        /// <summary>
        /// CurveEffect's default colours.
        /// </summary>
        public static GradientColorTemplate DefaultColorTemplate
        {
            get
            {
                // Each access builds a new instance, so callers can change it without touching the
                // cached list.
                var template = new GradientColorTemplate { Name = "默认" };
                CreateMeshDefaultOld(template, 0, 100);
                return template;
            }
        }

        public static List<GradientColorTemplate> CreateDefaultTemplate()
        {
            var mesh = new GradientColorTemplate { Name = "默认渐变" };
            CreateMeshDefault(mesh, 0, 100);
            return new List<GradientColorTemplate> { mesh, DefaultColorTemplate };
        }

        /// <summary>
        /// Makes list the saved template list and writes it to TemplateFile.
        /// </summary>
        public static void SaveTemplate(List<GradientColorTemplate> list)
        {
            // The cache is replaced before writing, so a failed write still leaves the new list in
            // memory.
            templates = list;
            SaveTemplate(TemplateFile, list);
        }

        public static void SaveTemplate(string path, List<GradientColorTemplate> list)
        {
            // File.Create truncates any existing file, so the whole list is rewritten each time.
            using (var stream = File.Create(path))
            {
                TemplateSerializer.Serialize(stream, list);
            }
        }

        public static List<GradientColorTemplate> LoadTemplate(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (List<GradientColorTemplate>)TemplateSerializer.Deserialize(stream);
            }
        }

        private static void CreateMeshDefaultOld(GradientColorTemplate template, double z1, double z2)
        {
            template.SetZRange(z1, z2);

            // For 0..100, dis is 33.33, and the post-incremented nItem (0, 1, 2) places blue at 0,
            // green at 33.33 and yellow at 66.67.
            double dis = (z2 - z1) / 3d;
            int   nItem = 0;
            template.Items.Clear();

            template.AddColor(0, 0, 255, dis * nItem++ + z1);
            template.AddColor(0, 255, 0, dis * nItem++ + z1);
            template.AddColor(255, 255, 0, dis * nItem++ + z1);
            // Red uses z2 directly, so the top stop sits exactly at the range end.
            template.AddColor(255, 0, 0, z2);
        }
    }
}
