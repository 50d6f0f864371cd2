/*
 * Reads an XML configuration export into ConfigInfo with XmlSerializer, then has the XML service
 * map it onto a new Fluid and PrimaryElement, which are filled in place, and onto calculated fluid
 * properties, which are returned by ref. Import is the single path every test takes. The tests
 * build their input from one gas-through-orifice template, changing it by format arguments, string
 * replacement or a regex. They check either the mapped values or that the mapping throws
 * EAException.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Velledex.Common.SvcLogic;
using Velledex.EA.Entities;
using Velledex.EA.Entities.XML;
using Xunit;
using PrimaryElement = Velledex.EA.Entities.PrimaryElement;

namespace EA.Tests.FlowAppLogic
{
    /// <summary>
    /// File > Import XML: the export file read as ConfigInfo, then mapped by the XML service
    /// (BuiltInMapper) onto the fluid, the primary element and the calculated properties.
    /// </summary>
    public class XmlImportTests
    {
        /// <summary>
        /// A natural gas (AGA 8 gross method 1) through a flange tap orifice; {0} is the PEID, {1}
        /// the orifice material id.
        /// </summary>
        private const string GasThroughOrifice =
            "<ConfigInfo><Dev3051SMV>" +
            "<PrimaryElement><PEDescription PEID=\"{0}\" Name=\"Orifice\"/>" +
            "<PESizing Dimension=\"1\" PEMaterial=\"{1}\" ReferenceTemperature=\"68\"/>" +
            "<PipeSizing PipeDiameter=\"2.067\" PipeMaterial=\"3\" ReferenceTemperature=\"68\"/>" +
            "<JT UseJTFlag=\"true\"/></PrimaryElement>" +
            "<FluidSpec FluidID=\"2\" Phase=\"1\"><AGAGCM1 HeatingValue=\"1000\" RelativeDensity=\"0.6\">" +
            "<ListElement FluidID=\"13\" MolePercent=\"1\"/><ListElement FluidID=\"14\" MolePercent=\"0\"/>" +
            "<ListElement FluidID=\"9\" MolePercent=\"0\"/></AGAGCM1></FluidSpec>" +
            "<OperatingRange NominalPressure=\"500\" MinimumPressure=\"100\" MaximumPressure=\"1000\" " +
            "NominalTemperature=\"70\" MinimumTemperature=\"40\" MaximumTemperature=\"100\"/>" +
            "</Dev3051SMV></ConfigInfo>";

        private static CalculatedFluidProperties Import(string xml, Fluid f, PrimaryElement pe)
        {
            // The template holds no namespace, so it deserializes as written; the cast is needed
            // because Deserialize returns object.
            var ci = (ConfigInfo)new XmlSerializer(typeof(ConfigInfo)).Deserialize(new StringReader(xml));
            // Map receives this by ref and creates the properties, so the caller gets them only
            // through the return value.
            CalculatedFluidProperties cfp = null;
            // A new service instance is made on each call, so no mapping state carries over from
            // one test to the next.
            XMLServiceFactory.CreateInstance().Map(ci, f, ref cfp, pe);
            return cfp;
        }

        [Fact]
        public void ImportFillsFluidElementAndPropertiesAtTheNominalPoint()
        {
            var f = new Fluid();
            var pe = new PrimaryElement();

            // PEID 8 and orifice material 1 are filled into the template's {0} and {1}.
            CalculatedFluidProperties cfp = Import(string.Format(GasThroughOrifice, 8, 1), f, pe);

            Assert.Equal(FluidIDConst.AGA8GrossMethod1, f.ID);
            Assert.Equal(0.6, f.AgaGcmData.RelativeDensity, 6);
            // The expected order is minimum, nominal and maximum pressure, then the same for
            // temperature, matching the OperatingRange attributes 100/500/1000 and 40/70/100.
            Assert.Equal(new[] { 100.0, 500, 1000, 40, 70, 100 }, new[] { f.PressureRange.SystemMinimum, f.PressureRange.SystemNominal,
                f.PressureRange.SystemMaximum, f.TemperatureRange.SystemMinimum, f.TemperatureRange.SystemNominal, f.TemperatureRange.SystemMaximum });
            // PEID 8 maps to these three fields, compared as category, type and id.
            Assert.Equal(new[] { 2, 1, 1 }, new[] { pe.Category, pe.Type, pe.Id });
            Assert.Equal(1, pe.SystemOrificeDiameter);
            Assert.Equal(2.067, pe.SystemTubeDiameter, 6);
            Assert.Equal("304 SS", pe.OrificeMaterialName);
            Assert.Equal("Carbon Steel", pe.TubeMaterialName);
            Assert.True(pe.JouleThomsonSpecified);
            // The properties are calculated at the nominal pressure of 500, not at the minimum or
            // maximum.
            Assert.Equal(500, cfp.Pressure);
            // 144 p M / (1545.35 T) with M = 28.9625 * 0.6 is 1.53 lb/ft3 for an ideal gas; the
            // natural gas compressibility at 500 psia raises it.
            Assert.InRange(cfp.Density, 1.55, 1.75);
        }

        [Fact]
        public void ImportOfADatabaseLiquidTakesTheStaticPressureAndItsReferenceAtTheNominalPoint()
        {
            var f = new Fluid();
            // The template has no line breaks, so the greedy ".*" runs from FluidSpec to its
            // closing tag and takes the following OperatingRange with it. The result is a liquid
            // with a temperature-only range and no pressure attributes.
            string liquid = Regex.Replace(string.Format(GasThroughOrifice, 8, 1), "<FluidSpec.*</FluidSpec><OperatingRange [^>]*>",
                "<FluidSpec FluidID=\"18\" Phase=\"2\"/><OperatingRange NominalTemperature=\"70\" MinimumTemperature=\"40\" MaximumTemperature=\"100\"/>");

            CalculatedFluidProperties cfp = Import(liquid, f, new PrimaryElement());

            // With no pressure in the file, the mapper fills the pressure range itself; the
            // nominal 14.696 is the static pressure the test name refers to.
            Assert.Equal(new[] { 0.5, 14.696, 6170 }, new[] { f.PressureRange.SystemMinimum, f.PressureRange.SystemNominal, f.PressureRange.SystemMaximum });
            // The reference temperature equals the file's nominal temperature of 70.
            Assert.Equal(70, f.SystemReferenceTemperature);
            // Ethanol is 789 kg/m3 (49.3 lb/ft3) at 20 degC.
            Assert.InRange(cfp.Density, 49.0, 49.5);
        }

        [Fact]
        public void A405CTakesItsDiametersFromItsLineSizeAndLineSize7IsRejected()
        {
            // The first Format uses up {0} and {1}, and the {0} inside the inserted element is
            // added afterwards. It is left for the line size, filled by the later Format calls.
            string conditioning = string.Format(GasThroughOrifice, 52, 1).Replace("<JT ",
                "<ProprietarySizingInfo NominalLineSize=\"{0}\" NominalBeta=\"9\"/><JT ");
            var pe = new PrimaryElement();

            Import(string.Format(conditioning, 8), new Fluid(), pe);

            // Line size 8 yields these two diameters, even though the template's PESizing and
            // PipeSizing give 1 and 2.067.
            Assert.Equal(4, pe.OrificeLineSize);
            Assert.Equal(6.065, pe.CalculatedPipeDiameter, 3);
            Assert.Throws<EAException>(() => Import(string.Format(conditioning, 7), new Fluid(), new PrimaryElement()));
        }

        [Fact]
        public void AFileWithAnUnknownElementOrMaterialIsRejected()
        {
            // PEID 89 is not a known element.
            Assert.Throws<EAException>(() => Import(string.Format(GasThroughOrifice, 89, 1), new Fluid(), new PrimaryElement()));
            // Orifice material 9 is not a known material.
            Assert.Throws<EAException>(() => Import(string.Format(GasThroughOrifice, 8, 9), new Fluid(), new PrimaryElement()));
            // Dropping the JT element alone is also enough for the mapping to throw.
            Assert.Throws<EAException>(() => Import(string.Format(GasThroughOrifice, 8, 1).Replace("<JT UseJTFlag=\"true\"/>", ""), new Fluid(), new PrimaryElement()));
        }
    }
}
