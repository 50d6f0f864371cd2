/*
 * Turns one XML node of the flow repository into a fixed record of a component's constants: the
 * constructor passes each numeric attribute through the static Read helper, which AggregateLimit
 * also calls for its content limits, and the private setters leave the values unchanged after
 * construction.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Characterization parameters of one natural gas component (AGA8 detail / ISO molar
    /// composition), read from a CharacterizationParameters/Parameter node of the flow repository.
    /// </summary>
    public class CharacterizationParameter
    {
        /// <summary>
        /// Reads the node's attributes with the given culture; an absent attribute reads as 0,
        /// an absent SoftContent as MaxContent.
        /// </summary>
        public CharacterizationParameter(XmlNode node, CultureInfo info)
        {
            // The ids are parsed as doubles and then cast, so a fractional value is truncated
            // toward zero (an attribute of "3.7" gives 3) rather than rejected.
            CID = (int)Read(node, "CID", info);
            FID = (int)Read(node, "FID", info);
            // Name is the one attribute read as raw text, so a missing Name gives an empty string
            // and not 0.
            Name = node.Attributes["Name"] == null ? string.Empty : node.Attributes["Name"].Value;
            MolarMass = Read(node, "MolarMass", info);
            Energy = Read(node, "Energy", info);
            Size = Read(node, "Size", info);
            Orientation = Read(node, "Orientation", info);
            Quadrupole = Read(node, "Quadrupole", info);
            HighTemp = Read(node, "HighTemp", info);
            Dipole = Read(node, "Dipole", info);
            Association = Read(node, "Association", info);
            CriticalTemperature = Read(node, "CriticalTemperature", info);
            CriticalPressure = Read(node, "CriticalPressure", info);
            CriticalVolume = Read(node, "CriticalVolume", info);
            CriticalZ = Read(node, "CriticalZ", info);
            IdealHeatCapA = Read(node, "IdealHeatCapA", info);
            IdealHeatCapB = Read(node, "IdealHeatCapB", info);
            IdealHeatCapC = Read(node, "IdealHeatCapC", info);
            IdealHeatCapD = Read(node, "IdealHeatCapD", info);
            IdealHeatCapE = Read(node, "IdealHeatCapE", info);
            IdealHeatingValue = Read(node, "IdealHeatingValue", info);
            // An absent MinContent and MaxContent both read as 0, which collapses the allowed
            // range to 0..0.
            MinContent = Read(node, "MinContent", info);
            MaxContent = Read(node, "MaxContent", info);
            // SoftContent must be read after MaxContent: its fallback copies MaxContent, and
            // moving this line up would copy the still unset 0 instead.
            SoftContent = node.Attributes["SoftContent"] == null ? MaxContent : Read(node, "SoftContent", info);
        }

        /// <summary>
        /// CID is the component id that AggregateLimit.Elems refers to.
        /// </summary>
        public int CID { get; private set; }
        public int FID { get; private set; }
        public string Name { get; private set; }
        public double MolarMass { get; private set; }
        public double Energy { get; private set; }
        public double Size { get; private set; }
        public double Orientation { get; private set; }
        public double Quadrupole { get; private set; }
        public double HighTemp { get; private set; }
        public double Dipole { get; private set; }
        public double Association { get; private set; }
        public double CriticalTemperature { get; private set; }
        public double CriticalPressure { get; private set; }
        public double CriticalVolume { get; private set; }
        public double CriticalZ { get; private set; }
        public double IdealHeatCapA { get; private set; }
        public double IdealHeatCapB { get; private set; }
        public double IdealHeatCapC { get; private set; }
        public double IdealHeatCapD { get; private set; }
        public double IdealHeatCapE { get; private set; }
        public double IdealHeatingValue { get; private set; }

        /// <summary>
        /// Allowed content range of the component, in mole percent.
        /// </summary>
        public double MinContent { get; private set; }
        public double MaxContent { get; private set; }

        /// <summary>
        /// Content above which a warning is given while still below MaxContent.
        /// </summary>
        public double SoftContent { get; private set; }

        /// <summary>
        /// Internal so AggregateLimit can reuse it; the culture passed in by the caller decides how
        /// decimal separators in the attribute text are read, and text that does not parse as a
        /// number throws instead of falling back to 0.
        /// </summary>
        internal static double Read(XmlNode node, string name, IFormatProvider info)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? 0 : double.Parse(attribute.Value, info);
        }
    }
}
