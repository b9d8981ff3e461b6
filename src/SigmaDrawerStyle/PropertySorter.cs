/*
 * Gives a property grid a reordered and relabelled property list for an object whose TypeConverter
 * is this class. GetProperties takes the object's own descriptors, notes its RulerDataStyle value,
 * and rebuilds each descriptor with a possibly renamed category. RulerNumber is forced read-only
 * when RulerDataStyle is 1 or 2. Categories are renamed only when more than one category lacks a
 * tab: tabs are stripped from the tabbed ones and zero-width spaces are prefixed to all of them.
 * The returned list follows PropertyOrderPair's sort of each property's PropertyOrderAttribute
 * value, with unmarked properties given 0.
 */
using System.ComponentModel;
using EltaVik.SigmaDrawerStyle;
namespace SigmaDrawerStyle
{
    public class PropertySorter : ExpandableObjectConverter
    {
        /// <summary>
        /// 全局类型与属性描述缓存
        /// </summary>
        public static Dictionary<System.Type, PropertyDescriptorCollection> GlobalPropertyDescriptor = new Dictionary<System.Type, PropertyDescriptorCollection>();

        /// <summary>
        /// Returning true makes the grid call GetProperties, so the value appears as an expandable
        /// node.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

        /// <summary>
        /// 重写 GetProperties 以按 PropertyOrderAttribute 排序。
        /// </summary>
        /// <param name="context">类型描述上下文</param>
        /// <param name="value">属性值对象</param>
        /// <param name="attributes">附加特性</param>
        /// <returns>排序后的 PropertyDescriptorCollection</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // 先取得原始属性描述
            PropertyDescriptorCollection tbPropertyDescriptors = TypeDescriptor.GetProperties(value, attributes);

            // 读取对象的 RulerDataStyle 属性值
            int iCutMethod = -1;
            // iCutMethod stays -1 when there is no RulerDataStyle property or its value is null.
            // Convert.ToInt32 also accepts an enum value.
            PropertyDescriptor tbPropertyDescriptor = tbPropertyDescriptors["RulerDataStyle"];
            if (tbPropertyDescriptor != null)
            {
                object objValue = tbPropertyDescriptor.GetValue(value);
                if (objValue != null)
                    iCutMethod = Convert.ToInt32(objValue);
            }

            // 生成带次序信息的描述，用于构建新的属性描述器列表
            List<PropertyOrderPair> tbOrderPairs = new List<PropertyOrderPair>();
            List<string> tbCategoryNames = new List<string>();
            List<string> tbGroupNames = new List<string>();
            List<string> tbPlainCategories = new List<string>();
            foreach (PropertyDescriptor tbPropertyDescriptorTmp in tbPropertyDescriptors)
            {
                var tbOrder = tbPropertyDescriptorTmp.Attributes[typeof(PropertyOrderAttribute)];
                // 分类带TAB表示子级分类，使用这些分类都得添加TAB（禁止在程序中添加不含TAB的分类）
                string tbCategory = tbPropertyDescriptorTmp.Category;
                if (tbOrder != null)
                {
                    PropertyOrderAttribute tbOrderAttribute = (PropertyOrderAttribute)tbOrder;
                    tbOrderPairs.Add(new PropertyOrderPair(tbPropertyDescriptorTmp.Name, tbOrderAttribute.Order, tbCategory));
                }
                else
                {
                    tbOrderPairs.Add(new PropertyOrderPair(tbPropertyDescriptorTmp.Name, 0, tbCategory));
                }
                // Each category is recorded once, in first-seen order; that order fixes the
                // plain-category indices used for padding.
                if (!tbCategoryNames.Contains(tbCategory))
                {
                    tbCategoryNames.Add(tbCategory);
                    // A category containing a tab counts as a sub-group. Every other category goes
                    // to tbPlainCategories.
                    if (tbCategory.IndexOf('\t') >= 0)
                        tbGroupNames.Add(tbCategory);
                    else
                        tbPlainCategories.Add(tbCategory);
                }
            }

            List<string> tbOrderedCategories = new List<string>();
            List<string> tbOrderedPlainCategories = new List<string>();
            // With at most one plain category nothing is renamed, and tabbed categories keep their
            // tabs.
            if (tbPlainCategories.Count > 1)
            {
                // U+200B has no width, so padded names look unchanged on screen but differ as
                // text.
                char tbAddChar = '\u200B';
                // Only group names are sorted; plain categories keep their first-seen order.
                tbGroupNames.Sort();
                for (int i = 0; i < tbGroupNames.Count; i++)
                {
                    var tbGroupName = tbGroupNames[i];
                    tbGroupName = tbGroupName.Trim('\t');
                    // The pad count is total categories minus index minus one. With 4 categories
                    // (2 groups and 2 plain), the sorted groups get 3 and 2 zero-width spaces and
                    // the plain ones below get 1 and 0.
                    tbGroupName = tbGroupName.PadLeft(tbGroupName.Length + tbCategoryNames.Count - i - 1, tbAddChar);
                    tbOrderedCategories.Add(tbGroupName);
                }
                for (int j = 0; j < tbPlainCategories.Count; j++)
                {
                    string tbPlainCategory = tbPlainCategories[j];
                    tbPlainCategory = tbPlainCategory.PadLeft(tbPlainCategory.Length + tbCategoryNames.Count - tbGroupNames.Count - j - 1, tbAddChar);
                    tbOrderedPlainCategories.Add(tbPlainCategory);
                }
            }

            List<PropertyDescriptor> orderedProperties = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor tbPropertyDescriptorTmp in tbPropertyDescriptors)
            {
                var tbCategory = tbPropertyDescriptorTmp.Category;
                if (tbPlainCategories.Count > 1)
                {
                    // The lookup uses the sorted group list, which has the same indices as
                    // tbOrderedCategories.
                    int tbIndex = tbGroupNames.IndexOf(tbCategory);
                    if (tbIndex >= 0)
                        tbCategory = tbOrderedCategories[tbIndex];
                    else
                    {
                        tbIndex = tbPlainCategories.IndexOf(tbCategory);
                        if (tbIndex >= 0)
                            tbCategory = tbOrderedPlainCategories[tbIndex];
                    }
                }
                // 创建新的属性描述符并替换 Category 值（CreateProperty 要求非 null 的特性数组）
                List<Attribute> tbNewAttributes = new List<Attribute>();
                // Copies every attribute but swaps in a CategoryAttribute carrying the possibly
                // renamed category.
                foreach (Attribute tbAttributeTmp in tbPropertyDescriptorTmp.Attributes)
                {
                    if (tbAttributeTmp is CategoryAttribute)
                        tbNewAttributes.Add(new CategoryAttribute(tbCategory));
                    else
                        tbNewAttributes.Add(tbAttributeTmp);
                }
                // A property that declares no category gets the renamed one all the same.
                if (!tbNewAttributes.Any(a => a is CategoryAttribute))
                    tbNewAttributes.Add(new CategoryAttribute(tbCategory));

                // 对 RulerNumber 字段，若为第一/二行格式，则禁止输入（置为只读）
                if (tbPropertyDescriptorTmp.Name == "RulerNumber" && (iCutMethod == 1 || iCutMethod == 2))
                {
                    // 先移除已有的 ReadOnlyAttribute（如果存在），再添加只读特性以确保设置为只读
                    tbNewAttributes.RemoveAll(a => a is ReadOnlyAttribute);
                    tbNewAttributes.Add(new ReadOnlyAttribute(true));
                }

                // CreateProperty builds a descriptor for the same component type and property that
                // reports the new attribute set.
                orderedProperties.Add(TypeDescriptor.CreateProperty(
                    tbPropertyDescriptorTmp.ComponentType,
                    tbPropertyDescriptorTmp,
                    tbNewAttributes.ToArray()));
            }

            // Sorted by PropertyOrderPair's own comparison; the names are then taken out in that
            // order.
            tbOrderPairs.Sort();
            int iNameCount = tbOrderPairs.Count;
            string[] ptbNames = new string[iNameCount];
            for (var i = 0; i < iNameCount; i++)
            {
                ptbNames[i] = tbOrderPairs[i].Name;
            }

            // 构造新的自定义排序后的描述器集合并应用名字顺序
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(orderedProperties.ToArray(), true);
            // Sort(string[]) arranges properties in the given name order. Every property's name is
            // in the array, so that order covers the whole list.
            return pdc.Sort(ptbNames);
        }
    }

    /// <summary>
    /// 属性顺序指示器
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;

        /// <summary>
        /// Any int is accepted and stored unchanged.
        /// </summary>
        public PropertyOrderAttribute(int order) => _order = order;

        public int Order { get => _order; }
    }
}
