using System.Globalization;
using System.Xml;
using Velledex.Common;
using Velledex.EA.Utils;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Constants of the fluids calculated with the NIST14 equations: the critical point of the
    /// NIST14 coefficient set registered for the fluid (NistCalculationBase.Fluids) and the
    /// molecular weight the flow repository gives the fluid.
    /// </summary>
    public class Nist14Data
    {
        /// <summary>
        /// NIST14 constants of one fluid; critical pressure in bar, critical temperature in
        /// kelvin.
        /// </summary>
        public class Nist14Point
        {
            public double? MolecularWeight { get; set; }
            public double? CriticalPressure { get; set; }
            public double? CriticalTemperature { get; set; }
        }

        /// <summary>
        /// True when a NIST14 coefficient set is registered for the fluid id.
        /// </summary>
        public static bool Contains(int fid)
        {
            return NistCalculationBase.Fluids.ContainsKey(fid);
        }

        /// <summary>
        /// The constants of a fluid; values the data does not hold stay null.
        /// </summary>
        public Nist14Point GetContentByFid(int fid)
        {
            var point = new Nist14Point();
            NistCalculationBase data;
            if (NistCalculationBase.Fluids.TryGetValue(fid, out data))
            {
                point.CriticalPressure = data.pCritical;
                point.CriticalTemperature = data.tCritical;
            }

            XmlDocument doc = FlowRepositoryXml.Instance.XmlDocument;
            XmlNode node = doc == null ? null : doc.SelectSingleNode(string.Format(CultureInfo.InvariantCulture,
                "FlowRepository/Fluids/FluidProperties/FluidProperty[@Id='{0}']", fid));
            if (node != null && node.Attributes["MolecularWeight"] != null)
            {
                point.MolecularWeight = double.Parse(node.Attributes["MolecularWeight"].Value, CultureInfo.InvariantCulture);
            }
            return point;
        }
    }
}
