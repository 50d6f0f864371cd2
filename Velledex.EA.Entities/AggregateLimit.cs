using System;
using System.Globalization;
using System.Xml;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Limit on the summed content of a group of components (for example the butanes), read
    /// from an AggregateLimits/AggregateLimit node of the flow repository.
    /// </summary>
    public class AggregateLimit
    {
        public AggregateLimit(XmlNode node, CultureInfo info)
        {
            Name = node.Attributes["Name"] == null ? string.Empty : node.Attributes["Name"].Value;
            string[] ids = node.Attributes["Elems"].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Elems = new int[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                Elems[i] = int.Parse(ids[i].Trim(), info);
            }
            MinContent = CharacterizationParameter.Read(node, "MinContent", info);
            MaxContent = CharacterizationParameter.Read(node, "MaxContent", info);
        }

        public string Name { get; private set; }

        /// <summary>
        /// Component ids (CID) of the group.
        /// </summary>
        public int[] Elems { get; private set; }

        public double MinContent { get; private set; }
        public double MaxContent { get; private set; }
    }
}
