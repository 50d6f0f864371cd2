using System.Collections.Generic;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// The fluid selection tree as a flat list in which a parent always comes before its
    /// children. FirstElement starts a walk and NextElement returns the following rows, then null.
    /// </summary>
    public class FluidTree
    {
        private readonly List<TreeElement> elements = new List<TreeElement>();
        private int current;

        public void AddElement(TreeElement element)
        {
            elements.Add(element);
        }

        /// <summary>
        /// Returns the first row, or null for an empty tree, and restarts the walk.
        /// </summary>
        public TreeElement FirstElement()
        {
            current = 0;
            return elements.Count > 0 ? elements[0] : null;
        }

        public TreeElement NextElement()
        {
            if (current + 1 >= elements.Count)
            {
                return null;
            }
            current++;
            return elements[current];
        }
    }
}
