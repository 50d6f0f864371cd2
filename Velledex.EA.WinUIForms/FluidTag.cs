/*
 * Holds a tag keyed by id, category and phase, plus two screen strings and the standards it is a
 * default for. Equality compares only the key fields, so the screens and defaults never affect it.
 */
using System;

namespace Velledex.EA.WinUIForms
{
    class FluidTag : IEquatable<FluidTag>
    {
        public int Id;
        public int Category;
        public string Phase;
        public string RightScreen;
        public string BottomScreen;
        public string[] Defaults;

        public FluidTag(int id, int category, string phase)
            : this(id, category, phase, string.Empty, string.Empty, new string[0])
        { }

        public FluidTag(int id, int category, string phase, string rightScreen, string bottomScreen, string[] defaults)
        {
            Id = id;
            Category = category;
            Phase = phase;
            RightScreen = rightScreen;
            BottomScreen = bottomScreen;
            Defaults = defaults;
        }

        /// <summary>
        /// A zero id or category, or a null or empty phase, makes the tag count as empty.
        /// </summary>
        public bool IsEmpty { get { return Id == 0 || Category == 0 || string.IsNullOrEmpty(Phase); } }

        public bool IsDefaultFor(string standard)
        {
            // An empty array, whose upper bound is -1, is a default for no standard.
            if (Defaults.GetUpperBound(0) == -1) return false;
            foreach (var d in Defaults)
            {
                // The match is exact and case-sensitive.
                if (d == standard) return true;
            }
            return false;
        }

        public bool Equals(FluidTag other)
        {
            // The phase comparison is ordinal and case-sensitive, so "A" and "a" differ.
            return Id == other.Id && Category == other.Category && Phase.Equals(other.Phase);
        }
    }
}
