namespace Velledex.EA.Entities
{
    /// <summary>
    /// One row of the fluid selection tree: a phase, a fluid type or a fluid. ParentId is the
    /// position of the parent row in the flat list, or a negative value for a root.
    /// </summary>
    public class TreeElement
    {
        public TreeElement(string name, int parentId, int fluidCategory, int fluidId,
                           string phase, string rightScreen, string bottomScreen, string defaultItem)
        {
            Name = name;
            ParentId = parentId;
            FluidCategory = fluidCategory;
            FluidId = fluidId;
            Phase = phase;
            RightScreen = rightScreen;
            BottomScreen = bottomScreen;
            DefaultItem = defaultItem;
        }

        public string Name { get; private set; }
        public int ParentId { get; private set; }
        public int FluidCategory { get; private set; }
        public int FluidId { get; private set; }
        public string Phase { get; private set; }
        public string RightScreen { get; private set; }
        public string BottomScreen { get; private set; }

        /// <summary>
        /// Comma-separated list of the unit standards this row is the default for.
        /// </summary>
        public string DefaultItem { get; private set; }
    }
}
