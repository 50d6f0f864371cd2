/*
 * Writes the primary PDF report to a temp file with PrimaryReport.Generate, reads it back with
 * iTextSharp and names each page by the footer found in its raw content stream. A page with no
 * footer that carries the report title is called the cover, and the test compares the ordered list
 * of names with the pages the configuration should produce. Test-calculation points are put into
 * the TestCalcReportParams singleton before generation, and its flag is reset afterwards. Because
 * that singleton and the device instance are shared, the tests run in a serialized collection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using iTextSharp.text.pdf;
using Velledex.EA.Entities;
using Velledex.Report.Pdf;
using Xunit;

namespace EA.Tests.ReportPdf
{
    /// <summary>
    /// PrimaryReport.Generate writes the PDF with the pages the configuration asks for. Each page
    /// is named by its footer (the cover page has none).
    /// </summary>
    [Collection("Transmitter")]
    public class PrimaryReportTests
    {
        private const string Cover = "cover";
        /// <summary>
        /// These five device configuration pages appear only when snap-on mode is off.
        /// </summary>
        private static readonly string[] DevicePages =
        {
            "Device Config. Page 1 - 1", "Device Config. Page 1 - 2", "Device Config. Page 1 - 3",
            "Device Config. Page 1 - 4", "Device Config. Page 1 - 5"
        };

        [Fact]
        public void SnapOnReportHoldsCoverFluidAndPrimaryElementPagesOnly()
        {
            var pages = Generate(FluidCategory.Air, true, 0);

            Assert.Equal(new[] { Cover, "Flow Config. Page 2 - 1", "Flow Config. Page 3 - 1" }, pages.Select(p => p.Footer));
        }

        [Fact]
        public void DevicePagesFollowTheCoverOutsideSnapOnMode()
        {
            var pages = Generate(FluidCategory.Air, false, 0);

            Assert.Equal(new[] { Cover }.Concat(DevicePages).Concat(new[] { "Flow Config. Page 2 - 1", "Flow Config. Page 3 - 1" }),
                pages.Select(p => p.Footer));
        }

        [Theory]
        [InlineData(FluidCategory.CustomGas, new[] { "Flow Config. Page 2 - 2", "Flow Config. Page 2 - 3" })]
        [InlineData(FluidCategory.GasDetail, new[] { "Flow Config. Page 2 - 2" })]
        public void CustomGasAndAgaDetailAddFluidPages(int category, string[] fluidPages)
        {
            // CustomGas adds two fluid pages and GasDetail one, all placed between the first fluid
            // page and the primary element page.
            var pages = Generate(category, true, 0);

            Assert.Equal(new[] { Cover, "Flow Config. Page 2 - 1" }.Concat(fluidPages).Concat(new[] { "Flow Config. Page 3 - 1" }),
                pages.Select(p => p.Footer));
        }

        /// <summary>
        /// One cover page per test-calculation point, then landscape result pages of four points each.
        /// </summary>
        [Theory]
        [InlineData(5, 2)]
        [InlineData(4, 1)]
        public void TestCalculationPointsAddCoverAndResultPages(int points, int resultPages)
        {
            // Skip(3) drops the cover, fluid and primary element pages of the snap-on Air report.
            // For example, 5 points give 5 cover pages and two result pages of at most four
            // points, numbered 4 - 1 to 4 - 7; 4 points give 4 + 1 pages.
            var pages = Generate(FluidCategory.Air, true, points).Skip(3).ToList();

            Assert.Equal(Enumerable.Range(1, points + resultPages).Select(i => "Test Calculation. Page 4 - " + i), pages.Select(p => p.Footer));
            // The per-point cover pages are portrait (rotation 0) and the result pages landscape
            // (90).
            Assert.All(pages.Take(points), p => Assert.Equal(0, p.Rotation));
            Assert.All(pages.Skip(points), p => Assert.Equal(90, p.Rotation));
            Assert.False(TestCalcReportParams.Instanse.AssignToGenerateReport);
        }

        [Fact]
        public void ReadOnlyFileIsRefused()
        {
            // GetTempFileName creates an empty file, so a length of 0 afterwards shows nothing was
            // written.
            string file = Path.GetTempFileName();
            File.SetAttributes(file, FileAttributes.ReadOnly);
            try
            {
                var ex = Assert.Throws<EAException>(() => PrimaryReport.Generate(file, Params(FluidCategory.Air, true)));
                Assert.Contains("File is read only.", ex.Message);
                Assert.Equal(0, new FileInfo(file).Length);
            }
            finally
            {
                // The attribute is cleared first so File.Delete can remove the file.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
        }

        private static ReportParams Params(int category, bool snapOn)
        {
            // Only the fluid category changes between tests; everything else in the parameters
            // stays fixed.
            var fluid = new Fluid("Air", FluidIDConst.DBGasAir) { Category = category };
            return new ReportParams(fluid, new PrimaryElement(), Device3051SMV.Instance, "1.0", DeviceState.Offline, snapOn)
            {
                InformationValues = new InformationValues("Client", "Project", "Unit", "Location", "2024-05-01", "FT-101", "Line 7"),
                DeviceHelpers = new DeviceHelpers()
            };
        }

        private static List<(string Footer, int Rotation)> Generate(int category, bool snapOn, int testCalcPoints)
        {
            for (int i = 0; i < testCalcPoints; i++)
            {
                // Every value of a point gets the same text, e.g. "1.5" for the first point and
                // "2.5" for the second, with unit "u".
                var values = TestCalcReportParams.Instanse.NewTestCalcValues();
                foreach (string key in values.Keys.ToList())
                    values[key] = new TestCalcValue((i + 1) + ".5", "u");
                TestCalcReportParams.Instanse.ListValues.Add(values);
                // The flag is set only inside the loop, so zero points leave it unset.
                TestCalcReportParams.Instanse.AssignToGenerateReport = true;
            }
            string file = Path.GetTempFileName();
            try
            {
                PrimaryReport.Generate(file, Params(category, snapOn));
                var reader = new PdfReader(file);
                var pages = new List<(string, int)>();
                for (int i = 1; i <= reader.NumberOfPages; i++)
                {
                    // Code page 1252 turns the PDF's literal strings in the content stream back
                    // into readable text.
                    string content = Encoding.GetEncoding(1252).GetString(reader.GetPageContent(i));
                    // This matches a footer written as a PDF literal such as "(Flow Config. Page 2
                    // - 1)"; Trim then drops the parentheses.
                    Match footer = Regex.Match(content, @"\(((Device|Flow) Config\.|Test Calculation\.) Page [0-9 -]+\)");
                    // An unrecognised page keeps its whole content as its name, so a failed
                    // comparison shows what that page holds.
                    string name = footer.Success ? footer.Value.Trim('(', ')') : content.Contains("(Calculation and Configuration Report)") ? Cover : content;
                    pages.Add((name, reader.GetPageRotation(i)));
                }
                // The reader is closed so the file is released before the finally block deletes
                // it.
                reader.Close();
                return pages;
            }
            finally
            {
                // This reset runs even when Generate throws, so later reports do not pick up
                // test-calculation pages.
                TestCalcReportParams.Instanse.AssignToGenerateReport = false;
                File.Delete(file);
            }
        }
    }
}
