namespace SigmaDrawerStyle
{
    /// <summary>
    /// A row's name with its PropertyOrder and category; pairs compare by Order, which is how
    /// PropertySorter orders its rows.
    /// </summary>
    public class PropertyOrderPair : IComparable<PropertyOrderPair>
    {
        public PropertyOrderPair(string name, int order, string category)
        {
            Name = name;
            Order = order;
            Category = category;
        }

        public string Name { get; }

        public int Order { get; }

        public string Category { get; }

        public int CompareTo(PropertyOrderPair other)
        {
            return Order.CompareTo(other.Order);
        }
    }
}
