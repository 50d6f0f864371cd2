/*
 * Builds the flat, ordered rows that describe a fluid and its primary element, as TestValue
 * entries appended to a list the caller owns. Four static helpers each append a fixed run of
 * labeled rows: basic fluid and element data, GCM/physical-property values, molar composition, and
 * custom-gas reference and grid data. Three of them choose between real values and "<null>"
 * placeholders by the fluid's ID, so a section mostly keeps its labels and order even where its
 * data does not apply. Numbers are formatted with the caller's sF format string under the
 * invariant culture, while sFloat, sAs and sEn pass through as each row's third argument. The
 * helpers share no state but the list, so the order the caller invokes them in sets the order of
 * sections in the output.
 */
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.FlowPages
{
	public partial class SaveSendPageCtrl : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Appends the custom-fluid section: label-only rows, molecular weight, isentropic
		/// exponent, a units row, one reference row and then the grid rows. For fluid ID 16 the
		/// values come from the fluid's CustomGasData. For any other ID the same labels are written
		/// with "&lt;null&gt;" values and exactly 63 placeholder grid rows. Data rows hold four
		/// comma-separated fields in pressure, temperature, density, compressibility order,
		/// matching the label text written before them.
		/// </summary>
		private static void AddCustomGas(List<SaveSendPageCtrl.TestValue> allValues, string sF, string sFloat, Fluid f, string sAs)
		{
			// Both inner branches return after their grid rows, so the code after this block runs
			// only for IDs other than 16.
			if (f.ID == 16)
			{
				// Rows built with a null value, a null tag and the true flag carry only a label.
				allValues.Add(new SaveSendPageCtrl.TestValue("User-Entered Custom Fluid Information", null, null, true));
				allValues.Add(new SaveSendPageCtrl.TestValue("Custom Gas", null, null, true));
				allValues.Add(new SaveSendPageCtrl.TestValue("Molecular weight", f.MolecularWeight.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				// IsentropicExponent is read through .Value, so a fluid reaching this path must
				// have it set, or the read throws.
				allValues.Add(new SaveSendPageCtrl.TestValue("Isentropic exponent", f.IsentropicExponent.Value.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Density/Compressibility, Pressure Units, Temperature Units, Density Units, Compressibility Units", null, null, true));
				// The units row joins the current Pressure, Temperature and Density unit short
				// names and a literal "N/A" in the compressibility slot. Short names "a", "b" and
				// "c" give "a,b,c,N/A", four fields like the data rows. These names come from the
				// current unit selection, not from the fluid.
				allValues.Add(new SaveSendPageCtrl.TestValue("Units", Velledex.Common.Calc.Units.GetCurrentUnit("Pressure").ShortName + "," + Velledex.Common.Calc.Units.GetCurrentUnit("Temperature").ShortName + "," + Velledex.Common.Calc.Units.GetCurrentUnit("Density").ShortName + ",N/A", sAs));
				// Only the first ReferenceData entry is written. ReferenceData itself must be
				// non-null, since only its first element is checked.
				if (f.CustomGasData.ReferenceData[0] != null)
				{
					// The e18 format writes scientific notation with 18 digits after the decimal
					// point under the invariant culture. For example, 1.5 becomes
					// "1.500000000000000000e+000", with no locale-dependent separator.
					allValues.Add(new SaveSendPageCtrl.TestValue("Reference Values", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:e18},{1:e18},{2:e18},{3:e18}", new object[]
					{
						f.CustomGasData.ReferenceData[0].SystemPressure,
						f.CustomGasData.ReferenceData[0].SystemTemperature,
						f.CustomGasData.ReferenceData[0].Density,
						f.CustomGasData.ReferenceData[0].Compressibility
					}), sFloat));
				}
				else
				{
					// A null reference entry still produces the row, with four "<null>" fields, so
					// the field count stays the same.
					allValues.Add(new SaveSendPageCtrl.TestValue("Reference Values", "<null>,<null>,<null>,<null>", sFloat));
				}
				allValues.Add(new SaveSendPageCtrl.TestValue("User-Entered Grid Data, Pressure, Temperature, Density, Compressibility", null, null, true));
				// Without grid data a fixed 63 placeholder sets are written. With data, one set is
				// written per entry, so the set count then follows Data.Count rather than 63.
				if (f.CustomGasData.Data == null)
				{
					for (int i = 0; i < 63; i++)
					{
						// Set labels are 1-based: i = 0 gives "Set 1" and i = 62 gives "Set 63".
						allValues.Add(new SaveSendPageCtrl.TestValue(string.Format("Set {0:d}", i + 1), "<null>,<null>,<null>,<null>", sFloat));
					}
					return;
				}
				else
				{
					// Entries are written in list order with the same four-field e18 layout as the
					// reference row. An empty Data list writes no set rows at all.
					for (int j = 0; j < f.CustomGasData.Data.Count; j++)
					{
						allValues.Add(new SaveSendPageCtrl.TestValue(string.Format("Set {0:d}", j + 1), string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:e18},{1:e18},{2:e18},{3:e18}", new object[]
						{
							f.CustomGasData.Data[j].SystemPressure,
							f.CustomGasData.Data[j].SystemTemperature,
							f.CustomGasData.Data[j].Density,
							f.CustomGasData.Data[j].Compressibility
						}), sFloat));
					}
					return;
				}
			}
			// Fluids other than ID 16 get the same labels as the ID 16 path, with "<null>" in
			// every value slot. The units row here is also four "<null>" fields.
			allValues.Add(new SaveSendPageCtrl.TestValue("User-Entered Custom Fluid Information", null, null, true));
			allValues.Add(new SaveSendPageCtrl.TestValue("Custom Gas", null, null, true));
			allValues.Add(new SaveSendPageCtrl.TestValue("Molecular weight", "<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Isentropic exponent", "<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Density/Compressibility, Pressure Units, Temperature Units, Density Units, Compressibility Units", null, null, true));
			allValues.Add(new SaveSendPageCtrl.TestValue("Units", "<null>,<null>,<null>,<null>", sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Reference Values", "<null>,<null>,<null>,<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("User-Entered Grid Data, Pressure, Temperature, Density, Compressibility", null, null, true));
			// This path always writes 63 placeholder sets, labeled "Set 1" through "Set 63".
			for (int k = 0; k < 63; k++)
			{
				allValues.Add(new SaveSendPageCtrl.TestValue(string.Format("Set {0:d}", k + 1), "<null>,<null>,<null>,<null>", sFloat));
			}
		}

		/// <summary>
		/// Appends the GCM/physical-property section: a label row followed by six values read from
		/// the fluid's AgaGcmData, in fixed order. Fluid IDs 2, 3 and 5 get real values. Any other
		/// ID gets the same seven rows with "&lt;null&gt;" values, so this section's row count is
		/// constant.
		/// </summary>
		private static void AddGcmPhysicalProperty(List<SaveSendPageCtrl.TestValue> allValues, string sF, string sFloat, Fluid f)
		{
			// AgaGcmData is read only for these three IDs, so it needs to be set only for them.
			if (f.ID == 2 || f.ID == 3 || f.ID == 5)
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("GCM/Physical Property", null, null, true));
				// Each value is formatted with the caller's sF under the invariant culture, so the
				// decimal separator is a period whatever the user's locale.
				allValues.Add(new SaveSendPageCtrl.TestValue("Real Gas Relative Density", f.AgaGcmData.RelativeDensity.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Mole % CO2", f.AgaGcmData.MolePercentCo2.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Heating Value", f.AgaGcmData.HeatingValue.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Mole % CO", f.AgaGcmData.MolePercentCo.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Mole % H2", f.AgaGcmData.MolePercentH2.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Mole % N2", f.AgaGcmData.MolePercentN2.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				return;
			}
			// The placeholder rows mirror the labels and order of the branch above one-for-one.
			allValues.Add(new SaveSendPageCtrl.TestValue("GCM/Physical Property", null, null, true));
			allValues.Add(new SaveSendPageCtrl.TestValue("Real Gas Relative Density", "<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Mole % CO2", "<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Heating Value", "<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Mole % CO", "<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Mole % H2", "<null>", sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Mole % N2", "<null>", sFloat));
		}

		/// <summary>
		/// Appends the AGA/molar section: two label rows, then 21 component rows whose content is
		/// looked up in the fluid's CompositionData by a fixed numeric component ID. Fluid IDs 1
		/// and 4 read real content. Other IDs get the two label rows and 21 "&lt;null&gt;" rows
		/// with the same labels in the same order.
		/// </summary>
		private static void AddAgaMolar(List<SaveSendPageCtrl.TestValue> allValues, string sF, string sFloat, Fluid f)
		{
			if (f.ID == 1 || f.ID == 4)
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("AGA/Molar", null, null, true));
				allValues.Add(new SaveSendPageCtrl.TestValue("DCM/Molar Components, Mole %", null, null, true));
				// When fluid 1 or 4 has no CompositionData, the method ends after the two label
				// rows and writes no component rows. The section is then 21 rows shorter than in
				// the other cases.
				if (f.CompositionData != null)
				{
					// Each label is tied to the ID passed to GetContentById, and the label is all
					// that identifies the component in the output. The label text and the ID must
					// therefore change together.
					allValues.Add(new SaveSendPageCtrl.TestValue("Methane", f.CompositionData.GetContentById(19).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Nitrogen", f.CompositionData.GetContentById(10).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Carbon Dioxide", f.CompositionData.GetContentById(13).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Ethane", f.CompositionData.GetContentById(20).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Propane", f.CompositionData.GetContentById(21).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Water", f.CompositionData.GetContentById(17).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Hydrogen Sulfide", f.CompositionData.GetContentById(134).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Hydrogen", f.CompositionData.GetContentById(9).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Carbon Monoxide", f.CompositionData.GetContentById(14).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Oxygen", f.CompositionData.GetContentById(11).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("i-Butane", f.CompositionData.GetContentById(76).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("n-Butane", f.CompositionData.GetContentById(22).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("i-Pentane", f.CompositionData.GetContentById(82).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("n-Pentane", f.CompositionData.GetContentById(24).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("n-Hexane", f.CompositionData.GetContentById(144).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("n-Heptane", f.CompositionData.GetContentById(28).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("n-Octane", f.CompositionData.GetContentById(111).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("n-Nonane", f.CompositionData.GetContentById(141).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("n-Decane", f.CompositionData.GetContentById(118).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Helium", f.CompositionData.GetContentById(137).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					allValues.Add(new SaveSendPageCtrl.TestValue("Argon", f.CompositionData.GetContentById(8).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
					return;
				}
			}
			else
			{
				// IDs other than 1 and 4 get the full placeholder run, in the same label order as
				// the real-value branch.
				allValues.Add(new SaveSendPageCtrl.TestValue("AGA/Molar", null, null, true));
				allValues.Add(new SaveSendPageCtrl.TestValue("DCM/Molar Components, Mole %", null, null, true));
				allValues.Add(new SaveSendPageCtrl.TestValue("Methane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Nitrogen", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Carbon Dioxide", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Ethane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Propane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Water", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Hydrogen Sulfide", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Hydrogen", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Carbon Monoxide", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Oxygen", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("i-Butane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("n-Butane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("i-Pentane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("n-Pentane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("n-Hexane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("n-Heptane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("n-Octane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("n-Nonane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("n-Decane", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Helium", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Argon", "<null>", sFloat));
				return;
			}
		}

		/// <summary>
		/// Appends the basic-information section: fluid ranges, reference conditions, identity and
		/// properties, then primary-element geometry, materials, Reynolds limits, reference
		/// temperatures and the names of the equations in use. Several rows pick their source by
		/// fluid ID, by the element's Category and Type, or by which of Rho and Z is set. Its only
		/// "&lt;null&gt;" placeholders are in the density/compressibility pair. The range, material
		/// and equation objects it dereferences must therefore be non-null.
		/// </summary>
		private static void AddBasicInformation(List<SaveSendPageCtrl.TestValue> allValues, PrimaryElement primaryElement, string sF, string sFloat, Fluid f, string sAs, string sEn)
		{
			allValues.Add(new SaveSendPageCtrl.TestValue("Basic Information", null, null, true));
			// The labels name psia and deg F, and the values come from the System-prefixed
			// properties. They are written as stored, with no unit conversion here.
			allValues.Add(new SaveSendPageCtrl.TestValue("P(min) - psia", f.PressureRange.SystemMinimum.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("P(max) - psia", f.PressureRange.SystemMaximum.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("P(nominal) - psia", f.PressureRange.SystemNominal.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("T(min) - deg F", f.TemperatureRange.SystemMinimum.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("T(max) - deg F", f.TemperatureRange.SystemMaximum.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("T(nominal) - deg F", f.TemperatureRange.SystemNominal.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("P(atm) - psia", f.SystemAtmosphericPressure.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("P(ref) - psia", f.SystemReferencePressure.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("T(ref) - deg F", f.SystemReferenceTemperature.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			// Name and Phase are written as-is under the sAs tag. Category and ID use the "d"
			// format, which writes an integral or enum value as its decimal number, e.g. 16 as
			// "16".
			allValues.Add(new SaveSendPageCtrl.TestValue("Fluid Name", f.Name, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Fluid Category", f.Category.ToString("d", System.Globalization.CultureInfo.InvariantCulture), sEn));
			allValues.Add(new SaveSendPageCtrl.TestValue("Fluid Phase", f.Phase, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Fluid ID", f.ID.ToString("d", System.Globalization.CultureInfo.InvariantCulture), sEn));
			allValues.Add(new SaveSendPageCtrl.TestValue("Molecular weight", f.MolecularWeight.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			// As in AddCustomGas, IsentropicExponent.Value requires a value for every fluid that
			// reaches this method.
			allValues.Add(new SaveSendPageCtrl.TestValue("Isentropic exponent", f.IsentropicExponent.Value.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			// When exactly one of Rho and Z is set, it chooses the reference value's source and
			// the flag: density gives flag "1" and compressibility gives "0". Both set or both
			// null give "<null>" in both rows.
			if (f.Rho != null && f.Z == null)
			{
				// Fluid ID 33 reads the user density of the first CustomLiquidTData reference
				// point, ID 16 that of the first CustomGasData reference entry, and any other ID
				// the fluid's Density.SystemValue. The ID 33 and 16 paths need that first entry to
				// be non-null.
				if (f.ID == 33)
				{
					allValues.Add(new SaveSendPageCtrl.TestValue("Reference density/compressibility", f.CustomLiquidTData.ReferencePoint[0].UserDensity.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				}
				else if (f.ID == 16)
				{
					allValues.Add(new SaveSendPageCtrl.TestValue("Reference density/compressibility", f.CustomGasData.ReferenceData[0].UserDensity.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				}
				else
				{
					allValues.Add(new SaveSendPageCtrl.TestValue("Reference density/compressibility", f.Density.SystemValue.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				}
				allValues.Add(new SaveSendPageCtrl.TestValue("Density/Compressibility", "1", sEn));
			}
			else if (f.Z != null && f.Rho == null)
			{
				// On the compressibility path, fluid ID 16 reads the first CustomGasData reference
				// entry's Compressibility, and other IDs read Compressibility.Value.
				if (f.ID == 16)
				{
					allValues.Add(new SaveSendPageCtrl.TestValue("Reference density/compressibility", f.CustomGasData.ReferenceData[0].Compressibility.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				}
				else
				{
					allValues.Add(new SaveSendPageCtrl.TestValue("Reference density/compressibility", f.Compressibility.Value.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
				}
				allValues.Add(new SaveSendPageCtrl.TestValue("Density/Compressibility", "0", sEn));
			}
			else
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Reference density/compressibility", "<null>", sFloat));
				allValues.Add(new SaveSendPageCtrl.TestValue("Density/Compressibility", "<null>", sEn));
			}
			allValues.Add(new SaveSendPageCtrl.TestValue("PE Description string", primaryElement.FullName, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Primary Type", primaryElement.Type.ToString("d"), sEn));
			// An Id of -1 is replaced by the element's SensorSize. The "Primary ID" row therefore
			// holds one of two different quantities, depending on that value.
			if (primaryElement.Id == -1)
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Primary ID", primaryElement.SensorSize.ToString("d"), sEn));
			}
			else
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Primary ID", primaryElement.Id.ToString("d"), sEn));
			}
			// For Category 3 with Type 1 the row is half of SystemOrificeDiameter, so 2.0 is
			// written as 1.0 in sF format. Every other element writes the diameter unchanged.
			if (primaryElement.Category == 3 && primaryElement.Type == 1)
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Primary Dimension", (primaryElement.SystemOrificeDiameter / 2.0).ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			}
			else
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Primary Dimension", primaryElement.SystemOrificeDiameter.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			}
			allValues.Add(new SaveSendPageCtrl.TestValue("Pipe Dimension", primaryElement.SystemTubeDiameter.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			// Category 3 with Type 1, 2 or 3 writes CalibrationFactor into this shared row. Every
			// other combination, including those types under other categories, writes BiasTerm.
			if (primaryElement.Category == 3 && (primaryElement.Type == 1 || primaryElement.Type == 2 || primaryElement.Type == 3))
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Bias term or Cal. Factor", primaryElement.CalibrationFactor.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			}
			else
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Bias term or Cal. Factor", primaryElement.BiasTerm.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			}
			// JouleThomsonSpecified is converted with its own ToString, with no format string or
			// culture.
			allValues.Add(new SaveSendPageCtrl.TestValue("JT Flag", primaryElement.JouleThomsonSpecified.ToString(), sEn));
			// Type 22 with an OrificeLineSize of 7 or more writes the size plus one, so 7 becomes
			// "8" while 6 stays "6". Otherwise, Category 3 Type 3 elements write
			// SelectedLineSize.XMLEnumeration, and the rest write OrificeLineSize unchanged.
			if (primaryElement.Type == 22 && primaryElement.OrificeLineSize >= 7)
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("PE Nominal Line Size", (primaryElement.OrificeLineSize + 1).ToString("d"), sEn));
			}
			else if (primaryElement.Category == 3 && primaryElement.Type == 3)
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("PE Nominal Line Size", primaryElement.SelectedLineSize.XMLEnumeration.ToString("d"), sEn));
			}
			else
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("PE Nominal Line Size", primaryElement.OrificeLineSize.ToString("d"), sEn));
			}
			// DrainHoleDiameter is passed to the row as is, not through ToString(sF, ...) like the
			// other numeric rows.
			allValues.Add(new SaveSendPageCtrl.TestValue("Vent hole ID", primaryElement.DrainHoleDiameter, sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("*beta Corrected", primaryElement.BetaCorrected.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			// Each material is written as two rows: its Id in "d" format, then its Name.
			allValues.Add(new SaveSendPageCtrl.TestValue("Primary Material", primaryElement.OrificeMaterial.Id.ToString("d"), sEn));
			allValues.Add(new SaveSendPageCtrl.TestValue("Primary Material Name", primaryElement.OrificeMaterial.Name, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Pipe Material", primaryElement.TubeMaterial.Id.ToString("d"), sEn));
			allValues.Add(new SaveSendPageCtrl.TestValue("Pipe Material Name", primaryElement.TubeMaterial.Name, sEn));
			// The Reynolds limits and the two reference temperatures use the same sF
			// invariant-culture formatting as the fluid values.
			allValues.Add(new SaveSendPageCtrl.TestValue("ReD (min)", primaryElement.MinimumReynoldsNumber.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("ReD (max)", primaryElement.MaximumReynoldsNumber.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Tref(Primary)", primaryElement.SystemOrificeTemperature.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			allValues.Add(new SaveSendPageCtrl.TestValue("Tref(Pipe)", primaryElement.SystemTubeTemperature.ToString(sF, System.Globalization.CultureInfo.InvariantCulture), sFloat));
			// The string comparison is ordinal and case-sensitive. Only a Phase of exactly
			// "LIQUID" gets the fixed "LiquidExpansionFactor" name. Any other text, including
			// null, uses the element's GasExpansion equation name.
			if (f.Phase == "LIQUID")
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Y1 Ref Eq", "LiquidExpansionFactor", sAs));
			}
			else
			{
				allValues.Add(new SaveSendPageCtrl.TestValue("Y1 Ref Eq", primaryElement.GasExpansion.EquationName, sAs));
			}
			// The last rows name the equations attached to the element and the fluid, read from
			// each holder's EquationName. DischargeCoefficient, Ed2, Density, Viscosity and
			// Enthalpy must therefore all be non-null.
			allValues.Add(new SaveSendPageCtrl.TestValue("Cd Ref Eq", primaryElement.DischargeCoefficient.EquationName, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Ed Ref Eq", primaryElement.Ed2.EquationName, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Density Ref Eq", f.Density.EquationName, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Viscosity Ref Eq(1/mu)", f.Viscosity.EquationName, sAs));
			allValues.Add(new SaveSendPageCtrl.TestValue("Enthalpy Ref Eq", f.Enthalpy.EquationName, sAs));
		}
	}
}
