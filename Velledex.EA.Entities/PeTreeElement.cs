namespace Velledex.EA.Entities
{
    /// <summary>
    /// One row of the primary element selection tree: a category, a type or an element, with
    /// -1 for the ids below its level. ParentId is the position of the parent row in the flat
    /// list, or a negative value for a root.
    /// </summary>
    public class PeTreeElement
    {
        public PeTreeElement(string name, int parentId, int category, int type, int element,
                             string screen, string defaultItem)
        {
            Name = name;
            ParentId = parentId;
            Category = category;
            Type = type;
            Element = element;
            Screen = screen;
            DefaultItem = defaultItem;
        }

        public string Name { get; private set; }
        public int ParentId { get; private set; }
        public int Category { get; private set; }
        public int Type { get; private set; }
        public int Element { get; private set; }
        public string Screen { get; private set; }

        /// <summary>
        /// Comma-separated list of the unit standards this row is the default for.
        /// </summary>
        public string DefaultItem { get; private set; }
    }
}
