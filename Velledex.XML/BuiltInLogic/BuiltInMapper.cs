/*
 * Maps a parsed device configuration (ConfigInfo.Dev3051SMV) onto a Fluid and a PrimaryElement,
 * checking the input and filling in derived or default values along the way. The four-argument Map
 * drives the whole path. It validates the XML, maps the fluid, maps the element and computes extra
 * values for category 1 elements. It then gets the calculated fluid properties and, when the
 * nominal checks pass, runs the full property calculation and possibly the operating range. The
 * fluid must be mapped before the element, because the fluid mapping stores the fluid in a field
 * that the element mapping reads for a default discharge coefficient. Element mapping is keyed by
 * PEID, which selects a PeKeys row and a set of per-ID checks and size conversions; failures
 * mostly surface as EAException.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using Velledex.Common.Calc;
using Velledex.Common.ReferenceEquations;
using Velledex.Common.SvcLogic;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.Entities.XML;
using static Velledex.EA.FlowAppLogic.OperatingRanger;
using Velledex.EA.Utils;
using PrimaryElement = Velledex.EA.Entities.PrimaryElement;

namespace Velledex.XML.BuiltInLogic
{
	public class BuiltInMapper : IXMLService
	{
		#region Variable

		/// <summary>
		/// Indexed by PEID: row n holds the category id, the type id and the third key that Map
		/// passes to GetPrimaryElement as useDefinedK. The 89 rows cover PEIDs 0 to 88, the range
		/// ValidatePrimaryElement accepts, and rows of -1 carry no category or type. For example
		/// PEID 52 reads {3, 1, -1}, the only row with category 3 and type 1, so it alone takes the
		/// 405C checks in Map; rows 50 and 51 are the only ones with category 2 and type 22.
		/// </summary>
		private static readonly int[,] PeKeys = new int[,]
		{
			{-1, -1, -1},
			{1, 1, -1},
			{1, 2, -1},
			{1, 3, -1},
			{1, 4, -1},
			{1, 5, -1},
			{1, 6, -1},
			{1, 7, -1},
			{2, 1, 1},
			{2, 1, 2},
			{2, 1, 3},
			{2, 1, 4},
			{2, 1, 5},
			{2, 2, 1},
			{2, 2, 2},
			{2, 2, 3},
			{2, 2, 4},
			{2, 2, 5},
			{2, 3, 1},
			{2, 3, 2},
			{2, 3, 3},
			{2, 20, 2},
			{2, 20, 4},
			{2, 4, 1},
			{2, 4, 2},
			{2, 4, 3},
			{2, 4, 4},
			{2, 4, 5},
			{2, 5, 1},
			{2, 5, 2},
			{2, 5, 3},
			{2, 5, 4},
			{2, 5, 5},
			{2, 6, 1},
			{2, 6, 2},
			{2, 7, 1},
			{2, 7, 3},
			{2, 7, 4},
			{2, 19, 1},
			{2, 19, 2},
			{2, 20, 1},
			{2, 20, 2},
			{2, 20, 3},
			{2, 20, 5},
			{2, 20, 6},
			{2, 20, 7},
			{2, 21, 4},
			{2, 21, 5},
			{2, 21, 6},
			{2, 21, 7},
			{2, 22, 1},
			{2, 22, 2},
			{3, 1, -1},
			{3, 2, 1},
			{3, 2, 2},
			{3, 2, 3},
			{5, 6, -1},
			{4, 2, -1},
			{4, 6, -1},
			{4, 4, -1},
			{4, 5, -1},
			{4, 3, -1},
			{4, 7, -1},
			{4, 8, -1},
			{5, 1, -1},
			{5, 2, -1},
			{5, 3, -1},
			{5, 4, -1},
			{5, 5, -1},
			{6, 1, -1},
			{6, 2, -1},
			{6, 3, -1},
			{6, 4, -1},
			{6, 5, -1},
			{7, 1, -1},
			{7, 2, -1},
			{2, 7, 2},
			{4, 1, -1},
			{1, 9, 1},
			{0, 0, 0},
			{1, 11, 1},
			{1, 12, 1},
			{-1, -1, -1},
			{-1, -1, -1},
			{-1, -1, -1},
			{-1, -1, -1},
			{-1, -1, -1},
			{3, 3, 1},
			{3, 3, 2}
		};

		/// <summary>
		/// Indexed by the XML Phase number: 0 gives an empty string, 1 GAS, 2 LIQUID and 3 STEAM. A
		/// Phase outside 0 to 3 makes the lookup in Map(ConfigInfo, Fluid) throw
		/// IndexOutOfRangeException.
		/// </summary>
		private static readonly string[] Phases = new[]
		                                          	{
		                                          		"",
														"GAS",
		                                          		"LIQUID",
		                                          		"STEAM"
		                                          	};

		#endregion

		#region Property

		/// <summary>
		/// Set to true by the four-argument Map when the XML gave none of the four minimum and
		/// maximum bounds and the operating range was then computed; nothing in this class sets it
		/// back to false.
		/// </summary>
		public bool ResultOpeningFile
		{
			get { return resultFileOpening; }
			set { resultFileOpening = value; }
		}

		/// <summary>
		/// Copied to pe.DischargeCoeff when the XML has no CalibrationDataUnion; for category 7,
		/// type 1 elements Map first overwrites it with a value computed from the mapped fluid.
		/// </summary>
		public double DischargeCoeffValue
		{
			get { return dischargeCoeff; }
			set { dischargeCoeff = value; }
		}

		#endregion

		#region Variable

		/// <summary>
		/// The fluid last mapped by Map(ConfigInfo, Fluid), stored only after the repository lookup
		/// succeeds; Map(ConfigInfo, PrimaryElement) reads it for the category 7, type 1 discharge
		/// coefficient, so the fluid must be mapped first.
		/// </summary>
		private Fluid fluid;
		private bool resultFileOpening;
		private double dischargeCoeff;

		#endregion

		#region Method


		/// <summary>
		/// Builds the element in a fixed order: per-ID checks on the XML, GetPrimaryElement from
		/// the PeKeys row, name, materials, diameters and temperatures, calibration data, zero
		/// defaults, then line size and beta conversions. Later steps overwrite earlier ones, so
		/// moving a step changes the result; for example the fixed orifice temperature of 68
		/// replaces the XML value read just before it.
		/// </summary>
		public void Map(ConfigInfo ci, PrimaryElement pe)
		{
			var flowAppSvc = ServiceFactory.CreateInstance();
			var cultureInfo = new CultureInfo("en-US");
			XmlDocument xmlDocument = FlowRepositoryXml.Instance.XmlDocument;
			var xmlPE = ci.Dev3051SMV.PrimaryElement;
			// int.Parse throws FormatException for a non-numeric PEID, and indexing PeKeys with a
			// value outside 0 to 88 throws IndexOutOfRangeException.
			int peId = int.Parse(xmlPE.PEDescription.PEID);

			// Only useDefinedK can change after this point; categoryId and typeId go to
			// GetPrimaryElement exactly as read from the row.
			var categoryId = PeKeys[peId, 0];
			var typeId = PeKeys[peId, 1];
			var useDefinedK = PeKeys[peId, 2];

			// Every category 1 row except PEID 81 needs a PESize, and its number replaces the
			// table's third key: PEID 3, row {1, 3, -1}, with PESize "2" passes useDefinedK = 2.
			// PEID 78 also lands here, but its value is overwritten again below.
			if (categoryId == 1 && peId != 81)
			{
				if (xmlPE.ProprietarySizingInfo == null || string.IsNullOrEmpty(xmlPE.ProprietarySizingInfo.PESize))
				{
					throw new EAException("Annubar must have SensorSize value");
				}
				useDefinedK = int.Parse(xmlPE.ProprietarySizingInfo.PESize);
			}


			// 405C checks, reached only by PEID 52. Allowed betas are 7, 9, 11 and 12 and line
			// sizes 4, 5, 6, 8, 9, 10 and 11; beta 11 is valid only with line size 4, and line
			// size 4 refuses beta 12. The comparisons are on strings, so a value written with a
			// leading zero such as "04" is refused.
			if (categoryId == 3 && typeId == 1)
			{
				if (xmlPE.ProprietarySizingInfo.NominalBeta == "11" && xmlPE.ProprietarySizingInfo.NominalLineSize != "4")
				{
					throw new EAException("Wrong Beta value in 405C");
				}
				if (xmlPE.ProprietarySizingInfo.NominalBeta != "7" && xmlPE.ProprietarySizingInfo.NominalBeta != "9" &&
					xmlPE.ProprietarySizingInfo.NominalBeta != "11" && xmlPE.ProprietarySizingInfo.NominalBeta != "12")
				{
					throw new EAException("Wrong Beta value in 405C");
				}
				if (xmlPE.ProprietarySizingInfo.NominalLineSize != "4" && xmlPE.ProprietarySizingInfo.NominalLineSize != "5"
					&& xmlPE.ProprietarySizingInfo.NominalLineSize != "6"
					&& xmlPE.ProprietarySizingInfo.NominalLineSize != "8" && xmlPE.ProprietarySizingInfo.NominalLineSize != "9"
					&& xmlPE.ProprietarySizingInfo.NominalLineSize != "10" && xmlPE.ProprietarySizingInfo.NominalLineSize != "11")
				{
					throw new EAException("Wrong NominalLineSize value in 405C");
				}

				if (xmlPE.ProprietarySizingInfo.NominalLineSize == "4" &&
					xmlPE.ProprietarySizingInfo.NominalBeta != "7" &&
					xmlPE.ProprietarySizingInfo.NominalBeta != "9" && xmlPE.ProprietarySizingInfo.NominalBeta != "11")
				{
					throw new EAException("Wrong Beta or NominalLineSize value in 405C");
				}
			}
			// 405P checks, reached only by PEIDs 50 and 51: beta must be 7, 9 or 12 and line size
			// a whole number from 1 to 11, again compared as strings.
			if (categoryId == 2 && typeId == 22)
			{
				if (xmlPE.ProprietarySizingInfo.NominalBeta != "7" && xmlPE.ProprietarySizingInfo.NominalBeta != "9" &&
					xmlPE.ProprietarySizingInfo.NominalBeta != "12")
				{
					throw new EAException("Wrong Beta value in 405P");
				}
				if (xmlPE.ProprietarySizingInfo.NominalLineSize != "1" && xmlPE.ProprietarySizingInfo.NominalLineSize != "2" &&
					xmlPE.ProprietarySizingInfo.NominalLineSize != "3" && xmlPE.ProprietarySizingInfo.NominalLineSize != "4" &&
					xmlPE.ProprietarySizingInfo.NominalLineSize != "5" && xmlPE.ProprietarySizingInfo.NominalLineSize != "6" &&
					xmlPE.ProprietarySizingInfo.NominalLineSize != "7" && xmlPE.ProprietarySizingInfo.NominalLineSize != "8" &&
					xmlPE.ProprietarySizingInfo.NominalLineSize != "9" && xmlPE.ProprietarySizingInfo.NominalLineSize != "10" &&
					xmlPE.ProprietarySizingInfo.NominalLineSize != "11")
				{
					throw new EAException("Wrong NominalLineSize value in 405P");
				}
			}
			// PEIDs 78 and 81 ignore both the table's third key and the PESize: useDefinedK is 1,
			// or 2 when a CalibrationDataUnion is present and asks for a user-defined K value.
			if (peId == 78 || peId == 81)
			{
				useDefinedK = 1;
			}
			if (peId == 78 || peId == 81)
			{
				if (xmlPE.CalibrationDataUnion != null)
				{
					useDefinedK = xmlPE.CalibrationDataUnion.UseUserDefinedKValue ? 2 : 1;
				}
			}

			// PEID 78 accepts only PESize 2, 3 or 5; the SensorSize step further down relies on
			// this when it maps those three values to 1, 2 and 3.
			if (peId == 78 && xmlPE.ProprietarySizingInfo.PESize != "2" && xmlPE.ProprietarySizingInfo.PESize != "3" && xmlPE.ProprietarySizingInfo.PESize != "5")
			{
				throw new EAException("Wrong PESize in 585");
			}
			// The 9295 inputs are checked before GetPrimaryElement runs, while their sizes are
			// taken from the builder tables only after it.
			if (peId == 87)
			{
				Validate9295StandardBeta(ci, pe);
			}

			if (peId == 88)
			{
				Validate9295CustomBeta(ci, pe);
			}

			// Fills pe from the shared repository XmlDocument using the three keys; the steps
			// below read pe.Category, pe.Type, pe.Id and the material lists as they stand after
			// this call.
			flowAppSvc.GetPrimaryElement(pe, categoryId, typeId, useDefinedK, xmlDocument, cultureInfo);
			SetPrimaryElementName(pe, xmlPE.PEDescription.Name);
			// Without a JT element JouleThomsonSpecified keeps the value pe already had;
			// ValidatePrimaryElement requires JT only for PEIDs 8 to 12 and 18 to 20.
			if (xmlPE.JT != null)
			{
				pe.JouleThomsonSpecified = xmlPE.JT.UseJTFlag;
			}

			// The orifice material is required: when PEMaterial is missing or no entry in
			// pe.AllPeMaterials has that Id, orificeMaterial stays null and the check below
			// throws. The first matching Id wins.
			Material orificeMaterial = null;
			if (xmlPE.PESizing.PEMaterial != null)
			{
				foreach (Material material in pe.AllPeMaterials)
				{
					// PEMaterial is parsed again on each comparison, so a non-numeric value throws
					// FormatException at the first material.
					if (material.Id == int.Parse(xmlPE.PESizing.PEMaterial))
					{
						orificeMaterial = material;
						break;
					}
				}
			}
			if (orificeMaterial == null)
			{
				throw new EAException(String.Format("Program was unable to find a material with ID of {0} in the list", xmlPE.PESizing.PEMaterial));
			}
			pe.OrificeMaterialName = orificeMaterial.Name;


			// Diameters come from three places: PEID 87 takes both from the schedule and standard
			// beta tables, PEID 88 takes them from the schedule or XML and then range-checks the
			// pair, and every other PEID copies the XML Dimension and PipeDiameter.
			if (peId == 87)
			{
				SetDataFor9295StandardBeta(ci, pe);

			}
			else if (peId == 88)
			{
				SetDataFor9295CustomBeta(ci, pe);
				ValidateSizeAndBeta9295CustomBeta(ci, pe);
			}
			else
			{
				pe.SystemOrificeDiameter = ToDouble(xmlPE.PESizing.Dimension);
				pe.SystemTubeDiameter = ToDouble(xmlPE.PipeSizing.PipeDiameter);
			}


			// Unlike the orifice material, the tube material is optional: a missing PipeMaterial
			// leaves TubeMaterialName as GetPrimaryElement left it, but an Id that matches nothing
			// in pe.AllTubeMaterials throws.
			Material tubeMaterial = null;
			if (xmlPE.PipeSizing.PipeMaterial != null)
			{
				foreach (Material material in pe.AllTubeMaterials)
				{
					if (material.Id == int.Parse(xmlPE.PipeSizing.PipeMaterial))
					{
						tubeMaterial = material;
						break;
					}
				}
				if (tubeMaterial == null)
				{
					throw new EAException(String.Format("Program was unable to find a material with ID of {0} in the list", xmlPE.PipeSizing.PipeMaterial));
				}
			}

			if (tubeMaterial != null)
			{
				pe.TubeMaterialName = tubeMaterial.Name;
			}

			// Category 4 elements take the orifice material name for the tube as well, overriding
			// any PipeMaterial match above.
			if (pe.Category == 4)
			{
				pe.TubeMaterialName = orificeMaterial.Name;
			}

			pe.SystemOrificeTemperature = ToDouble(xmlPE.PESizing.ReferenceTemperature);
			pe.SystemTubeTemperature = ToDouble(xmlPE.PipeSizing.ReferenceTemperature);

			// Only category 2, type 20 elements whose pe.Id is 5, 6 or 7 take a drain hole
			// diameter, read from PESizing.Size.
			if (pe.Category == 2 && (pe.Type == 20) &&
				(pe.Id >= 5 && pe.Id <= 7))
			{
				pe.DrainHoleDiameter = ToDouble(xmlPE.PESizing.Size);
			}

			// For category 4 the tube temperature copies the orifice temperature just read from
			// XML; the copy happens before the fixed value set below.
			if (pe.Category == 4)
			{
				pe.SystemTubeTemperature = pe.SystemOrificeTemperature;
			}

			// Elements for which IsAnnubar or IsConditioningOrifice holds, and PEIDs 50 and 51,
			// get an orifice reference temperature of 68 in place of the XML ReferenceTemperature;
			// the tube temperature is left as it is.
			if (PrimaryElementHelpers.PrimaryElementCategory.IsAnnubar((PrimaryElementHelpers.PrimaryElementID)peId) ||
				PrimaryElementHelpers.PrimaryElementCategory.IsConditioningOrifice((PrimaryElementHelpers.PrimaryElementID)peId) ||
				peId == 50 ||
				peId == 51)
			{
				pe.SystemOrificeTemperature = 68;
			}


			// With a CalibrationDataUnion each value is taken only when present: Constant when
			// ConstantSpecified, CalibrationFactor and DischargeCoefficient only when above 0, so
			// 0 or a negative value keeps the element's current value.
			if (xmlPE.CalibrationDataUnion != null)
			{
				if (xmlPE.CalibrationDataUnion.ConstantSpecified)
				{
					// One Constant feeds both ConstantK and FlowCoefficient.
					pe.ConstantK = ToDouble(xmlPE.CalibrationDataUnion.Constant);
					pe.FlowCoefficient = ToDouble(xmlPE.CalibrationDataUnion.Constant);
				}
				if (xmlPE.CalibrationDataUnion.CalibrationFactor > 0)
				{
					pe.CalibrationFactor = ToDouble(xmlPE.CalibrationDataUnion.CalibrationFactor);
				}
				if (xmlPE.CalibrationDataUnion.DischargeCoefficient > 0)
				{
					pe.DischargeCoeff = xmlPE.CalibrationDataUnion.DischargeCoefficient;
				}
				// For PEID 81 a zero Constant becomes a ConstantK of 0.6; this runs after the copy
				// above, so it also replaces a specified 0.
				if (peId == 81 && xmlPE.CalibrationDataUnion.Constant == 0)
				{
					pe.ConstantK = 0.6;
				}
				// Reynolds points are written into the Data slots of a fresh CalibrationData by
				// position, with Counter numbered from 1; Data[i] is indexed and never added to,
				// so the slots must already exist. NumberOfPoints is then taken from Data.Count.
				if (xmlPE.CalibrationDataUnion.ReynoldsList != null)
				{
					pe.CalibrationData = new CalibrationData();

					int i = 0;
					foreach (ReynoldsList item in xmlPE.CalibrationDataUnion.ReynoldsList)
					{
						pe.CalibrationData.Data[i].Counter = i + 1;
						pe.CalibrationData.Data[i].PipeReynoldsNumber = item.RD;
						pe.CalibrationData.Data[i].FlowCoefficient = item.Value;
						i++;
					}
					pe.CalibrationData.NumberOfPoints = pe.CalibrationData.Data.Count;
				}
			}
			else
			{
				// Without a CalibrationDataUnion, category 7, type 1 elements compute their
				// discharge coefficient from the mapped fluid and the element through
				// PeDefaultValues.GetCd and keep it in DischargeCoeffValue; every other element
				// takes DischargeCoeffValue as it was set before the call.
				if (xmlPE.CalibrationDataUnion == null && pe.Category == 7
					&& pe.Type == 1)
				{
					Velledex.Common.FluidParams fp = flowAppSvc.GetFluidParamsByFluidEntity(fluid);
					Velledex.Common.PrimaryElementParams peParams = flowAppSvc.GetPrimaryElementParamsByPrimaryElementEntity(pe);
					DischargeCoeffValue = PeDefaultValues.GetCd(fp, peParams);
				}
				pe.DischargeCoeff = DischargeCoeffValue;
			}
			// Runs after the calibration data so that only coefficients still at 0 receive a
			// default.
			IsNeedSetToDefault(pe, int.Parse(xmlPE.PEDescription.PEID));
			// SensorSize is the PESize number, except for PEID 78, whose PESize 2, 3 and 5 become
			// 1, 2 and 3; PESize "5" gives SensorSize 3.
			if (xmlPE.ProprietarySizingInfo != null && xmlPE.ProprietarySizingInfo.PESize != null)
			{
				pe.SensorSize = int.Parse(xmlPE.ProprietarySizingInfo.PESize);
				if (peId == 78)
				{
					switch (int.Parse(xmlPE.ProprietarySizingInfo.PESize))
					{
						case 2:
							pe.SensorSize = 1;
							break;
						case 3:
							pe.SensorSize = 2;
							break;
						case 5:
							pe.SensorSize = 3;
							break;
					}
				}
			}

			if (xmlPE.ProprietarySizingInfo != null)
			{
				// 405C (PEID 52): both nominal values are required. The XML PipeDiameter is stored
				// first and replaced by CalculatePipeDiameter405C once the line size and beta
				// indices are known.
				if (int.Parse(xmlPE.PEDescription.PEID) == 52)
				{
					if (xmlPE.ProprietarySizingInfo.NominalLineSize == null || xmlPE.ProprietarySizingInfo.NominalBeta == null)
					{
						throw new EAException(String.Format("405C PE must have a Nominal line size and a Nominal beta"));
					}
					pe.CalculatedPipeDiameter = xmlPE.PipeSizing.PipeDiameter;
					// The codes 4 to 6 become line size indices 1 to 3 and the codes 8 to 11
					// become 4 to 7, so code 7 is skipped: for example 9 - 4 = 5. Code 7 is
					// refused by the checks at the top.
					switch (int.Parse(xmlPE.ProprietarySizingInfo.NominalLineSize))
					{
						case 4:
						case 5:
						case 6:
							pe.OrificeLineSize = int.Parse(xmlPE.ProprietarySizingInfo.NominalLineSize) - 3;
							break;
						case 8:
						case 9:
						case 10:
						case 11:
							pe.OrificeLineSize = int.Parse(xmlPE.ProprietarySizingInfo.NominalLineSize) - 4;
							break;
						default:
							pe.OrificeLineSize = 0;
							break;
					}

					// Beta codes 7, 9, 11 and 12 become indices 1 to 4; anything else gives 0,
					// though the checks at the top refuse other codes.
					switch (int.Parse(xmlPE.ProprietarySizingInfo.NominalBeta))
					{
						case 7:
							pe.NominalBetaSize = 1;
							break;
						case 9:
							pe.NominalBetaSize = 2;
							break;
						case 11:
							pe.NominalBetaSize = 3;
							break;
						case 12:
							pe.NominalBetaSize = 4;
							break;
						default:
							pe.NominalBetaSize = 0;
							break;
					}

					// Both diameters are computed from the two indices and so replace the XML
					// Dimension copied earlier; the beta name is formatted with two decimals.
					pe.SystemOrificeDiameter = pe.CalculateOrificeBoreDiameter405C(pe.OrificeLineSize, pe.NominalBetaSize);
					pe.CalculatedPipeDiameter = pe.CalculatePipeDiameter405C(pe.OrificeLineSize, pe.NominalBetaSize);
					pe.NominalBetaName = pe.GetBetaByIndex().ToString("F2");
					pe.LineSizeName = pe.GetLineSizeName();
				}
				// 405P (PEIDs 50 and 51): line sizes above 6 drop by one, so 8 becomes 7 and 11
				// becomes 10, and beta codes 7, 9 and 12 become indices 1 to 3.
				if (int.Parse(xmlPE.PEDescription.PEID) == 50 ||
					int.Parse(xmlPE.PEDescription.PEID) == 51)
				{
					pe.OrificeLineSize = int.Parse(xmlPE.ProprietarySizingInfo.NominalLineSize);
					if (pe.OrificeLineSize > 6)
					{
						pe.OrificeLineSize--;
					}
					switch (int.Parse(xmlPE.ProprietarySizingInfo.NominalBeta))
					{
						case 7:
							pe.NominalBetaSize = 1;
							break;
						case 9:
							pe.NominalBetaSize = 2;
							break;
						case 12:
							pe.NominalBetaSize = 3;
							break;
						default:
							pe.NominalBetaSize = 0;
							break;
					}
					pe.SystemOrificeDiameter = pe.CalculateOrificeDiameter405P(pe.OrificeLineSize, pe.NominalBetaSize);
					pe.CalculatedPipeDiameter = pe.CalculatePipeDiameter405P(pe.OrificeLineSize, pe.NominalBetaSize);
					pe.NominalBetaName = pe.GetBetaByIndex().ToString("F2");
					pe.LineSizeName = pe.GetLineSizeName();
				}

				// 1595 (PEIDs 53 to 55): line sizes below 7 lose 3 and the rest lose 4, so 5 gives
				// 2 and 9 gives 5. The beta index is the code minus 2, so 12 gives 10, and codes
				// above 13 are refused. Only the orifice bore is recomputed here, not the pipe
				// diameter.
				if (int.Parse(xmlPE.PEDescription.PEID) == 53 ||
					int.Parse(xmlPE.PEDescription.PEID) == 54 ||
					int.Parse(xmlPE.PEDescription.PEID) == 55)
				{
					var nominalLineSize = int.Parse(xmlPE.ProprietarySizingInfo.NominalLineSize);
					pe.OrificeLineSize = nominalLineSize - ((nominalLineSize < 7) ? 3 : 4);
					pe.NominalBetaSize = int.Parse(xmlPE.ProprietarySizingInfo.NominalBeta) - 2;

					if (pe.NominalBetaSize > 11)
					{
						throw new EAException("1595 Conditioning Orifice don't have NominalBetaSize more 13");
					}
					pe.NominalBetaName = pe.GetBetaByIndex().ToString("F2");
					pe.SystemOrificeDiameter = pe.CalculateOrificeBoreDiameter1595(pe.OrificeLineSize, pe.NominalBetaSize);
					pe.LineSizeName = pe.GetLineSizeName();
				}
				// 1195 (PEIDs 35, 36, 37 and 76): a NominalLineSize of at most 3 is required, and
				// the computed pipe diameter replaces both CalculatedPipeDiameter and the
				// SystemTubeDiameter copied from XML earlier.
				if (int.Parse(xmlPE.PEDescription.PEID) == 35 ||
					int.Parse(xmlPE.PEDescription.PEID) == 36 ||
					int.Parse(xmlPE.PEDescription.PEID) == 37 ||
					int.Parse(xmlPE.PEDescription.PEID) == 76)
				{
					if (xmlPE.ProprietarySizingInfo.NominalLineSize != null)
					{
						pe.PipeLineSize = int.Parse(xmlPE.ProprietarySizingInfo.NominalLineSize);
						if (pe.PipeLineSize > 3)
						{
							throw new EAException("1195 Integral Orifice don't have NominalLineSize more 3");
						}
						pe.SystemTubeDiameter = pe.CalculatedPipeDiameter = pe.CalculatePipeDiameter1195(pe.PipeLineSize);
					}
					else throw new EAException("For 1195 Orifice Plate don't have NominalLineSize value");
				}
				// PEID 81 uses the same line size conversion as 1595, so 10 gives 6; its diameters
				// stay as copied from XML.
				if (int.Parse(xmlPE.PEDescription.PEID) == 81)
				{
					var nominalLineSize = int.Parse(xmlPE.ProprietarySizingInfo.NominalLineSize);
					pe.OrificeLineSize = nominalLineSize - ((nominalLineSize < 7) ? 3 : 4);
				}
			}
		}

		/// <summary>
		/// Range checks on the 9295 custom beta sizes once they are set: tube diameter above 0 and
		/// at most 12.5, orifice diameter at least 0.1 and at most 0.828 of the tube, and Beta from
		/// 0.005 to 0.828. For a tube of 10 the orifice may be 0.1 to 8.28. The upper bounds use
		/// Calculator.LessOrEqualD rather than a plain comparison.
		/// </summary>
		private void ValidateSizeAndBeta9295CustomBeta(ConfigInfo ci, PrimaryElement pe)
		{
			if (pe.SystemTubeDiameter > 12.5 || pe.SystemTubeDiameter <= 0)
			{
				throw new EAException("Conditioning Orifice 9295 Custom Beta primary element has wrong Tube diameter");
			}

			if (pe.SystemOrificeDiameter < 0.1 || !Calculator.LessOrEqualD(pe.SystemOrificeDiameter, (pe.SystemTubeDiameter * 0.828)))
			{
				throw new EAException("Conditioning Orifice 9295 Custom Beta has the wrong Equivalent Orifice size");
			}

			if (pe.Beta < 0.005 || !Calculator.LessOrEqualD(pe.Beta, 0.828))
			{
				throw new EAException("Conditioning Orifice 9295 Custom Beta has the wrong beta.");
			}
		}

		/// <summary>
		/// Sets a default ConstantK, FlowCoefficient or CalibrationFactor when none was given
		/// </summary>
		/// <param name="pe"></param>
		/// <param name="peId"></param>
		private void IsNeedSetToDefault(PrimaryElement pe, int peId)
		{
			// Each case fills a value only when it is exactly 0, so a coefficient the XML supplied
			// is kept. For PEID 68 a zero FlowCoefficient becomes 0.950; PEIDs 64 to 67 and any
			// PEID without a case are left as they are.
			switch (peId)
			{
				case 2:
					if (pe.ConstantK == 0)
					{
						pe.ConstantK = 0.6;
					}
					break;
				case 5:
					if (pe.FlowCoefficient == 0)
					{
						pe.FlowCoefficient = 0.6;
					}
					break;
				case 37:
				case 52:
				case 53:
				case 54:
				case 55:
					if (pe.CalibrationFactor == 0)
					{
						pe.CalibrationFactor = 1;
					}
					break;


				case 12:
				case 17:
				case 22:
				case 27:
				case 32:
				case 42:
					if (pe.FlowCoefficient == 0)
					{
						pe.FlowCoefficient = 0.6;
					}
					break;
				case 68:
					if (pe.FlowCoefficient == 0)
					{
						pe.FlowCoefficient = 0.950;
					}
					break;
				case 69:
				case 70:
				case 71:
					if (pe.FlowCoefficient == 0)
					{
						pe.FlowCoefficient = 0.6;
					}
					break;
				case 63:
					if (pe.FlowCoefficient == 0)
					{
						pe.FlowCoefficient = 0.985;
					}
					break;
				case 64:
				case 65:
				case 66:
				case 67:
					//Do nothing
					break;
			}
		}

		private void SetPrimaryElementName(PrimaryElement pe, string xmlPeName)
		{
			// Category 1 elements get an empty name and category 2 the name from pe.Names; only
			// the other categories use the PEDescription name from XML.
			switch (pe.Category)
			{
				case 1:
					pe.Name = String.Empty;
					break;
				case 2:
					pe.Name = pe.Names.Name;
					break;
				default:
					pe.Name = xmlPeName;
					break;
			}
		}

		/// <summary>
		/// Only category 1 elements change: type 9 recomputes its sensor size values, and pe.Id 1
		/// of type 9 or 12 gets ConstantK from the service, which uses the fluid, so the fluid must
		/// already be mapped.
		/// </summary>
		public void CalculateAdditionalParameters(Fluid f, PrimaryElement pe)
		{
			var demoSvc = ServiceFactory.CreateInstance();
			// Calculate CalibratedFactor (Constant K) for Annubars
			if (pe.Category == 1)
			{
				if (pe.Type == 9)
				{
					pe.CalculateSensorSizeValues585();
				}
				if (pe.Id == 1)
				{
					if (pe.Type == 9 || (pe.Type == 12))
					{
						pe.ConstantK = demoSvc.GetKValueForAnnubars(f, pe);
					}
				}
				// With ProbeWidth 0.5 and a tube diameter of 4 this is 2 / 12.566, about 0.159; a
				// tube diameter of 0 yields an infinite or NaN double rather than an exception.
				pe.BetaCorrected = (4.0 * pe.ProbeWidth) / ((Math.PI) * pe.SystemTubeDiameter);
			}
		}


		/// <summary>
		/// A missing NominalLineSize, MeterSchedule or NominalBeta becomes -1 through ?? and so
		/// fails its range check. Line size must be 4 to 11 but not 7, schedule 3 to 6 and beta 7,
		/// 9, 11 or 12; both materials must be given and carry the same number.
		/// </summary>
		public void Validate9295StandardBeta(ConfigInfo ci, PrimaryElement pe)
		{
			var xmlPRimaryElement = ci.Dev3051SMV.PrimaryElement;
			//Nominal line size validate
			if (int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") > 11 ||
				int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") < 4 ||
				int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") == 7)
			{
				throw new EAException("Wrong NominalLineSize value in 9295 Standard Beta");
			}
			//MeterSchedule validate
			if (int.Parse(xmlPRimaryElement.ProprietarySizingInfo.MeterSchedule ?? "-1") > 6 ||
				int.Parse(xmlPRimaryElement.ProprietarySizingInfo.MeterSchedule ?? "-1") < 3)
			{
				throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
			}
			//NominalBeta validate
			switch (int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalBeta ?? "-1"))
			{
				// 07 and 09 are ordinary decimal literals in C#, equal to 7 and 9.
				case 07:
				case 09:
				case 11:
				case 12:
					break;
				default:
					throw new EAException("Wrong Nominal Beta value in 9295 Standard Beta");
			}

			if (xmlPRimaryElement.PESizing == null || xmlPRimaryElement.PipeSizing == null || (xmlPRimaryElement.PESizing.PEMaterial == null) || (xmlPRimaryElement.PipeSizing.PipeMaterial == null))
			{
				throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta must be specified.");
			}
			// The materials are compared as numbers, so "05" and "5" count as the same.
			if (int.Parse(xmlPRimaryElement.PESizing.PEMaterial) != (int.Parse(xmlPRimaryElement.PipeSizing.PipeMaterial)))
			{
				throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta should be the same.");
			}
		}

		/// <summary>
		/// Same checks as the standard variant, except that a NominalLineSize of 0 is also accepted
		/// and then skips the MeterSchedule check. Beta is not checked here but by
		/// ValidateSizeAndBeta9295CustomBeta once the sizes are set.
		/// </summary>
		public void Validate9295CustomBeta(ConfigInfo ci, PrimaryElement pe)
		{
			var xmlPRimaryElement = ci.Dev3051SMV.PrimaryElement;
			//Nominal line size validate
			if (int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") > 11 ||
				(int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") < 4 && int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") != 0) ||

				int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") == 7)
			{
				throw new EAException("Wrong NominalLineSize value in 9295 Standard Beta");
			}


			if (int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize ?? "-1") != 0)
			{
				//MeterSchedule validate
				if ((int.Parse(xmlPRimaryElement.ProprietarySizingInfo.MeterSchedule ?? "0")) > 6 ||
					int.Parse(xmlPRimaryElement.ProprietarySizingInfo.MeterSchedule ?? "0") < 3)
				{
					throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
				}
			}

			if (xmlPRimaryElement.PESizing == null || xmlPRimaryElement.PipeSizing == null || (xmlPRimaryElement.PESizing.PEMaterial == null) || (xmlPRimaryElement.PipeSizing.PipeMaterial == null))
			{
				throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta must be specified.");
			}
			if (int.Parse(xmlPRimaryElement.PESizing.PEMaterial) != (int.Parse(xmlPRimaryElement.PipeSizing.PipeMaterial)))
			{
				throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta should be the same.");
			}
		}

		/// <summary>
		/// Looks up the line size, then the schedule for that line size, then the standard beta for
		/// line size, schedule and beta. The tube diameter comes from the schedule's
		/// SystemMeterTube and the orifice from the beta's SystemEquivalentOrificeBore, so the XML
		/// Dimension and PipeDiameter play no part; a null schedule or beta lookup throws.
		/// </summary>
		public void SetDataFor9295StandardBeta(ConfigInfo ci, PrimaryElement pe)
		{
			var xmlPRimaryElement = ci.Dev3051SMV.PrimaryElement;

			// LineSize
			pe.SelectedLineSize = LineSizesBuilder.GetLineSizeInfo((PrimaryElementHelpers.PrimaryElementID)int.Parse(xmlPRimaryElement.PEDescription.PEID), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize));
			// MeterSchedule
			pe.PipeSchedule = ScheduleBuilder.GetScheduleMeterInfo((PrimaryElementHelpers.PrimaryElementID)int.Parse(xmlPRimaryElement.PEDescription.PEID), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.MeterSchedule));
			if (pe.PipeSchedule == null)
			{
				throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
			}
			pe.SystemTubeDiameter = pe.PipeSchedule.SystemMeterTube;
			//StandardBeta
			pe.StandardBeta = Beta9295Builder.GetBetaSize(int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.MeterSchedule), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalBeta));
			if (pe.StandardBeta == null)
			{
				throw new EAException("Wrong Standard Beta value in 9295 Standard Beta");
			}
			pe.SystemOrificeDiameter = pe.StandardBeta.SystemEquivalentOrificeBore;

		}

		/// <summary>
		/// The tube diameter comes from the schedule table when the looked-up line size has a
		/// non-zero XMLEnumeration and from the XML PipeDiameter otherwise; the orifice diameter
		/// always comes from the XML Dimension.
		/// </summary>
		public void SetDataFor9295CustomBeta(ConfigInfo ci, PrimaryElement pe)
		{
			var xmlPRimaryElement = ci.Dev3051SMV.PrimaryElement;

			// LineSize
			pe.SelectedLineSize = LineSizesBuilder.GetLineSizeInfo((PrimaryElementHelpers.PrimaryElementID)int.Parse(xmlPRimaryElement.PEDescription.PEID), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize));
			if (pe.SelectedLineSize.XMLEnumeration != 0)
			{
				// MeterSchedule
				pe.PipeSchedule = ScheduleBuilder.GetScheduleMeterInfo((PrimaryElementHelpers.PrimaryElementID)int.Parse(xmlPRimaryElement.PEDescription.PEID), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.NominalLineSize), int.Parse(xmlPRimaryElement.ProprietarySizingInfo.MeterSchedule));
				if (pe.PipeSchedule == null)
				{
					throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
				}
				pe.SystemTubeDiameter = pe.PipeSchedule.SystemMeterTube;
			}
			else
			{
				pe.SystemTubeDiameter = ToDouble(xmlPRimaryElement.PipeSizing.PipeDiameter);
			}

			pe.SystemOrificeDiameter = ToDouble(xmlPRimaryElement.PESizing.Dimension);
		}

		/// <summary>
		/// Loads the fluid by id and phase from the repository, then overlays the XML: reference
		/// values, range bounds, fixed ranges for some categories, derived ranges for ids 36 and
		/// 94, and any composition, custom liquid or custom gas tables. Later steps overwrite
		/// earlier ones; for example the XML reference pressure and temperature are replaced by the
		/// nominal values for steam and database liquid categories.
		/// </summary>
		public void Map(ConfigInfo ci, Fluid f)
		{
			var flowAppSvc = ServiceFactory.CreateInstance();
			var cultureInfo = new CultureInfo("en-US");
			XmlDocument xmlDocument = FlowRepositoryXml.Instance.XmlDocument;

			var fluidSpec = ci.Dev3051SMV.FluidSpec;

			// A missing Phase defaults to "3", the STEAM entry of Phases, and fluid ids 35, 36 and
			// 94 are always forced to it, which is why ValidateFluid lets those three omit Phase.
			// The change is written into the XML object itself.
			if (ci.Dev3051SMV.FluidSpec.Phase == null)
			{
				ci.Dev3051SMV.FluidSpec.Phase = "3";
			}

			var fluidId = int.Parse(fluidSpec.FluidID);

			if (fluidId == 35 || fluidId == 36 || fluidId == 94)
			{
				ci.Dev3051SMV.FluidSpec.Phase = "3";
			}
			try
			{
				flowAppSvc.GetFluidById(f, Phases[int.Parse(ci.Dev3051SMV.FluidSpec.Phase)], int.Parse(fluidSpec.FluidID), -1, xmlDocument, cultureInfo);
				fluid = f;
			}
			catch (Exception ex)
			{
				// Only a FluidNotFoundException is turned into an EAException; any other failure
				// is rethrown as it is.
				if (ex.InnerException is FluidNotFoundException)
				{
					throw new EAException(ex.InnerException.Message);
				}
				throw;
			}

			// Reference pressure, temperature and atmospheric pressure override the loaded values
			// only when non-zero, so 0 keeps the repository value; density and the range bounds
			// use their Specified flags instead.
			if (fluidSpec.ReferencePressure != 0)
			{
				f.SystemReferencePressure = ToDouble(fluidSpec.ReferencePressure);
			}
			if (fluidSpec.ReferenceTemperature != 0)
			{
				f.SystemReferenceTemperature = ToDouble(fluidSpec.ReferenceTemperature);
			}
			if (fluidSpec.AtmosphericPressure != 0)
			{
				f.SystemAtmosphericPressure = ToDouble(fluidSpec.AtmosphericPressure);
			}
			if (fluidSpec.ReferenceDensitySpecified)
			{
				f.Density.SystemValue = ToDouble(fluidSpec.ReferenceDensity);
			}

			var xmlOperatingRange = ci.Dev3051SMV.OperatingRange;
			if (xmlOperatingRange.MaximumPressureSpecified)
			{
				f.PressureRange.SystemMaximum = ToDouble(xmlOperatingRange.MaximumPressure);
			}
			if (xmlOperatingRange.MinimumPressureSpecified)
			{
				f.PressureRange.SystemMinimum = ToDouble(xmlOperatingRange.MinimumPressure);
			}
			if (xmlOperatingRange.NominalPressureSpecified)
			{
				f.PressureRange.SystemNominal = ToDouble(xmlOperatingRange.NominalPressure);
			}

			if (xmlOperatingRange.MaximumTemperatureSpecified)
			{
				f.TemperatureRange.SystemMaximum = ToDouble(xmlOperatingRange.MaximumTemperature);
			}
			if (xmlOperatingRange.MinimumTemperatureSpecified)
			{
				f.TemperatureRange.SystemMinimum = ToDouble(xmlOperatingRange.MinimumTemperature);
			}
			if (xmlOperatingRange.NominalTemperatureSpecified)
			{
				f.TemperatureRange.SystemNominal = ToDouble(xmlOperatingRange.NominalTemperature);
			}

			// Categories 17 and 13 get a fixed pressure range of 0.50 to 6170 with nominal 14.696,
			// replacing any XML bounds, and must have a nominal temperature.
			if (f.Category == 17 || f.Category == 13)
			{
				f.PressureRange.SystemNominal = 14.696;
				f.PressureRange.SystemMinimum = 0.50;
				f.PressureRange.SystemMaximum = 6170;
				if (!xmlOperatingRange.NominalTemperatureSpecified)
				{
					throw new EAException("Can't find element Nom Temperature");
				}
			}

			// Category 9 gets fixed temperature and pressure ranges; the pressure maximum drops
			// from 6170 to 800 when the nominal is below 800, so nominal 500 gives 0.50 to 800 and
			// nominal 1000 gives 0.50 to 6170.
			if (f.Category == 9)
			{
				f.TemperatureRange.SystemMinimum = -100;
				f.TemperatureRange.SystemMaximum = 1562;
				f.PressureRange.SystemMinimum = 0.50;
				f.PressureRange.SystemMaximum = 6170;
				if (f.PressureRange.SystemNominal < 800)
				{
					f.PressureRange.SystemMaximum = 800;
				}
			}
			//Check ideal gas
			if (fluidId == 145)
			{
				// Fluid id 145 must carry an IdealGas element with non-zero molecular weight,
				// compressibility and viscosity.
				if (ci.Dev3051SMV.IdealGas == null) throw new EAException("Can't find element IdealGas");
				if (ci.Dev3051SMV.IdealGas.MolecularWeight == 0) throw new EAException("Can't find element MolecularWeight for IdealGas");
				if (ci.Dev3051SMV.IdealGas.Compressibility == 0) throw new EAException("Can't find element Compressibility  for IdealGas");
				if (ci.Dev3051SMV.IdealGas.Viscosity == 0) throw new EAException("Can't find element Viscosity  for IdealGas");
			}

			var idealGas = ci.Dev3051SMV.IdealGas;
			// Category 9 takes molecular weight, compressibility and viscosity from the IdealGas
			// element.
			if (f.Category == 9)
			{
				f.MolecularWeight = idealGas.MolecularWeight;
				f.Compressibility.Value = idealGas.Compressibility;
				f.Viscosity.SystemValue = idealGas.Viscosity;
			}

			// if fluid id Water or Steam
			if (FluidCategory.IsSteam(f.Category) || (f.Phase == "LIQUID"))
			{
				// Steam categories and the liquid phase get a density of 1, replacing any
				// ReferenceDensity read above.
				f.Density.SystemValue = 1;
				// Range derivation applies only to non-liquid phases of ids 36 and 94; id 35 is
				// skipped.
				if (f.Phase != "LIQUID" && f.ID != 35)
				{
					var flowAppService = ServiceFactory.CreateInstance();
					if (f.ID == 36)
					{
						// For id 36 each temperature bound is computed from the matching pressure
						// bound; the presence check for the nominal pressure comes after the
						// calculation.
						var waterTemperature = new SteamWater97Tsat(flowAppService.GetFluidParamsByFluidEntity(f), null);
						f.TemperatureRange.SystemNominal =
							waterTemperature.Calculate(f.PressureRange.SystemNominal);
						f.TemperatureRange.SystemMinimum =
							waterTemperature.Calculate(f.PressureRange.SystemMinimum);
						f.TemperatureRange.SystemMaximum =
							waterTemperature.Calculate(f.PressureRange.SystemMaximum);
						if (!xmlOperatingRange.NominalPressureSpecified)
						{
							throw new EAException("Can't find element Nom Pressure");
						}
					}
					else if (f.ID == 94)
					{
						// For id 94 it runs the other way: each pressure bound is computed from
						// the matching temperature bound with Psat.
						var steamWater97 = new SteamWater97();
						f.PressureRange.SystemNominal = steamWater97.Psat(f.TemperatureRange.SystemNominal);
						f.PressureRange.SystemMinimum = steamWater97.Psat(f.TemperatureRange.SystemMinimum);
						f.PressureRange.SystemMaximum = steamWater97.Psat(f.TemperatureRange.SystemMaximum);
						if (!xmlOperatingRange.NominalTemperatureSpecified)
						{
							throw new EAException("Can't find element Nom Temperature");
						}
					}
				}
			}

			// f. Set reference P & T
			if (FluidCategory.IsSteam(f.Category) || FluidCategory.IsDbLiquid(f.Category))
			{
				// Steam and database liquid categories use the nominal pressure and temperature as
				// reference values, overriding the XML ReferencePressure and ReferenceTemperature;
				// for ids 36 and 94 these are the nominals just derived.
				f.SystemReferencePressure = f.PressureRange.SystemNominal;
				f.SystemReferenceTemperature = f.TemperatureRange.SystemNominal;
			}


			if (fluidSpec.AGADCM != null)
			{
				// The composition table is rebuilt from AGADCM entries with a non-zero
				// MolePercent, and zero entries are dropped. Each entry's component id, molar mass
				// and ideal heating value come from the first Aga8Dcm parameter whose FID equals
				// the entry's FluidID.
				f.CompositionData = new CompositionData();

				var compositionLists = fluidSpec.AGADCM;
				for (int i = 0; i < compositionLists.Length; i++)
				{
					var li = compositionLists[i];
					if (li.MolePercent != 0)
					{
						var myPoint = new CompositionData.CompositionPoint();
						var myFieldOne = f.Aga8Dcm.Params.Find(chp => chp.FID == int.Parse(li.FluidID));
						myPoint.Id = myFieldOne.CID;
						myPoint.Fid = int.Parse(li.FluidID);
						myPoint.Content = ToDouble(li.MolePercent);
						myPoint.MolecularWeight = myFieldOne.MolarMass;
						myPoint.IdealHeatingValue = myFieldOne.IdealHeatingValue;
						f.CompositionData.Data.Add(myPoint);
					}
				}
			}

			// AGAGCM1 takes precedence when both are present. The entries with FluidID 13, 14 and
			// 9 feed MolePercentCo2, MolePercentCo and MolePercentH2; only AGAGCM2 supplies
			// MolePercentN2, from FluidID 10, and only AGAGCM1's HeatingValue sets both Enthalpy
			// and AgaGcmData.HeatingValue.
			if (fluidSpec.AGAGCM1 != null || fluidSpec.AGAGCM2 != null)
			{
				ListElement listCo2 = null;
				ListElement listCo = null;
				ListElement listH2 = null;
				if (fluidSpec.AGAGCM1 != null)
				{
					f.Enthalpy.SystemValue = ToDouble(fluidSpec.AGAGCM1.HeatingValue);
					f.AgaGcmData.RelativeDensity = ToDouble(fluidSpec.AGAGCM1.RelativeDensity);
					listCo2 = Array.Find(fluidSpec.AGAGCM1.ListElement, el => int.Parse(el.FluidID) == 13);
					listCo = Array.Find(fluidSpec.AGAGCM1.ListElement, el => int.Parse(el.FluidID) == 14);
					listH2 = Array.Find(fluidSpec.AGAGCM1.ListElement, el => int.Parse(el.FluidID) == 9);

					f.AgaGcmData.HeatingValue = ToDouble(fluidSpec.AGAGCM1.HeatingValue);
				}
				else if (fluidSpec.AGAGCM2 != null)
				{
					f.AgaGcmData.RelativeDensity = ToDouble(fluidSpec.AGAGCM2.RelativeDensity);
					listCo2 = Array.Find(fluidSpec.AGAGCM2.ListElement, el => int.Parse(el.FluidID) == 13);
					listCo = Array.Find(fluidSpec.AGAGCM2.ListElement, el => int.Parse(el.FluidID) == 14);
					listH2 = Array.Find(fluidSpec.AGAGCM2.ListElement, el => int.Parse(el.FluidID) == 9);
					var listN2 = Array.Find(fluidSpec.AGAGCM2.ListElement, el => int.Parse(el.FluidID) == 10);
					f.AgaGcmData.MolePercentN2 = listN2.MolePercent;
				}
				f.AgaGcmData.MolePercentCo2 = ToDouble(listCo2.MolePercent);
				f.AgaGcmData.MolePercentCo = ToDouble(listCo.MolePercent);
				f.AgaGcmData.MolePercentH2 = ToDouble(listH2.MolePercent);
			}


			if (fluidSpec.CustomLiquidT != null)
			{
				if (!String.IsNullOrEmpty(fluidSpec.Name))
				{
					f.Name = fluidSpec.Name;
				}
				else
				{
					f.Name = "Custom Liquid [Density(T)]";
				}
				// Reference point 0 pairs the custom liquid's ReferenceDensity with the fluid's
				// ReferenceTemperature, and the same density becomes the fluid density.
				f.CustomLiquidTData.ReferencePoint[0].SystemDensity = ToDouble(fluidSpec.CustomLiquidT.ReferenceDensity);
				f.CustomLiquidTData.ReferencePoint[0].SystemTemperature = ToDouble(fluidSpec.ReferenceTemperature);
				f.Density.SystemValue = fluidSpec.CustomLiquidT.ReferenceDensity;


				int cnt = 0;

				// Density and viscosity points replace any existing ones and are numbered from 0
				// in XML order; cnt is reset between the two lists.
				if (fluidSpec.CustomLiquidT.DensityList != null)
				{
					f.CustomLiquidTData.DensityPoints.Clear();
					foreach (DensityList li in fluidSpec.CustomLiquidT.DensityList)
					{
						var item = new LiquidDensityPoint(cnt++)
						{
							SystemDensity = ToDouble(li.DensityCompressibility),
							SystemTemperature = ToDouble(li.Temperature)
						};
						f.CustomLiquidTData.DensityPoints.Add(item);
					}
				}
				cnt = 0;
				if (fluidSpec.CustomLiquidT.ViscosityList != null)
				{
					f.CustomLiquidTData.ViscosityPoints.Clear();
					foreach (ViscosityList li in fluidSpec.CustomLiquidT.ViscosityList)
					{
						var item = new LiquidViscosityPoint(cnt++)
						{
							SystemTemperature = ToDouble(li.Temperature),
							SystemViscosity = ToDouble(li.Viscosity)
						};
						f.CustomLiquidTData.ViscosityPoints.Add(item);
					}
				}
			}


			if (fluidSpec.CustomGas != null)
			{
				if (!String.IsNullOrEmpty(fluidSpec.Name))
				{
					f.Name = fluidSpec.Name;
				}
				else
				{
					f.Name = "Custom Gas";
				}
				// Molecular weight is set before the reference point is built because
				// CompressibilityFromDensity takes it as an argument.
				var fluidFlowAppSvc = ServiceFactory.CreateInstance();
				f.CustomGasData = new CustomGasData();
				f.MolecularWeight = ToDouble(fluidSpec.CustomGas.MolecularWeight);
				f.IsentropicExponent.Value = ToDouble(fluidSpec.CustomGas.IsentropicExponent);
				//CreateReferenceData
				f.CustomGasData.ReferenceData = new BindingList<CustomGasPoint>();
				var refPoint = new CustomGasPoint(0);
				refPoint.SystemPressure = ToDouble(fluidSpec.ReferencePressure);
				refPoint.SystemTemperature = ToDouble(fluidSpec.ReferenceTemperature);

				// Mode 1 gives a density and derives compressibility from pressure, temperature,
				// density and molecular weight. Mode 2 gives a compressibility, stores it on the
				// fluid before the fluid params are read for DensityFromCompressibility, and
				// derives the density. Any other mode throws, so the point loop below only needs
				// to tell 1 from 2.
				if (fluidSpec.CustomGas.DensityOrCompressibility == 1) //1 Density
				{
					refPoint.Density = ToDouble(fluidSpec.CustomGas.ReferenceDensityCompressibility);
					refPoint.Compressibility = CompressibilityFromDensity.Calculate(refPoint.SystemPressure,
						refPoint.SystemTemperature,
						refPoint.Density,
						f.MolecularWeight);
					f.Density.SystemValue = refPoint.Density;
				}
				else if (fluidSpec.CustomGas.DensityOrCompressibility == 2) //2 Compressibility
				{
					refPoint.Compressibility = ToDouble(fluidSpec.CustomGas.ReferenceDensityCompressibility);
					f.Compressibility.Value = refPoint.Compressibility;
					var calc = new DensityFromCompressibility(fluidFlowAppSvc.GetFluidParamsByFluidEntity(f), null);
					refPoint.Density = calc.Calculate(refPoint.SystemPressure, refPoint.SystemTemperature);
					f.Density.SystemValue = refPoint.Density;
				}
				else
				{
					throw new EAException("The value DensityOrCompressibility must be 1 or 2");
				}
				f.CustomGasData.ReferenceData.Add(refPoint);

				//CreataData
				int cnt = 0;
				// Each density point derives its missing value the same way; in mode 2 the fluid's
				// compressibility is switched to the point's value for the calculation and
				// restored afterwards, so the fluid keeps the reference value.
				if (fluidSpec.CustomGas.DensityList != null)
				{
					f.CustomGasData.Data = new BindingList<CustomGasPoint>();
					foreach (DensityList li in fluidSpec.CustomGas.DensityList)
					{
						var item = new CustomGasPoint(cnt++)
						{
							SystemPressure = ToDouble(li.Pressure),
							SystemTemperature = ToDouble(li.Temperature)
						};
						if (fluidSpec.CustomGas.DensityOrCompressibility == 1) //1 Density
						{
							item.Density = ToDouble(li.DensityCompressibility);
							item.Compressibility = CompressibilityFromDensity.Calculate(item.SystemPressure, item.SystemTemperature,
																			 item.Density, f.MolecularWeight);
						}
						else //2 Compressibility
						{
							item.Compressibility = ToDouble(li.DensityCompressibility);
							var saveCompressibility = f.Compressibility.Value;
							f.Compressibility.Value = item.Compressibility;
							var calc = new DensityFromCompressibility(fluidFlowAppSvc.GetFluidParamsByFluidEntity(f), null);
							item.Density = calc.Calculate(item.SystemPressure, item.SystemTemperature);
							f.Compressibility.Value = saveCompressibility;
						}

						f.CustomGasData.Data.Add(item);
					}
				}
				//CreateViscosityData
				cnt = 0;

				// Viscosity points are numbered from 0 through Counter, in XML order.
				if (fluidSpec.CustomGas.ViscosityList != null)
				{
					f.CustomGasData.ViscosityData = new BindingList<ViscosityPoint>();
					foreach (ViscosityList li in fluidSpec.CustomGas.ViscosityList)
					{
						var item = new ViscosityPoint()
						{
							Counter = cnt++,
							Temperature = ToDouble(li.Temperature),
							Viscosity = ToDouble(li.Viscosity)
						};
						f.CustomGasData.ViscosityData.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Calculates the operating range for the fluid
		/// </summary>
		/// <param name="f"></param>
		private void GetOperatingRange(Fluid f)
		{
			// Categories 6, 7, 8, 11, 15 and 18 to 20 use CalculateOperatingRange; 1, 12, 16 and
			// 17 use the shared ranges call, with category 1 also adjusted; 2 to 5 use it too,
			// then validate the natural gas composition and adjust. Any other category leaves the
			// fluid unchanged.
			var fluidSvc = ServiceFactory.CreateInstance();
			ReturnCode returnCode;

			switch (f.Category)
			{
				case 6:
				case 7:
				case 8:
				case 11:
				case 15:
				case 18:
				case 19:
				case 20:
					fluidSvc.CalculateOperatingRange(f);
					break;
				case 1:
				case 12:
				case 16:
				case 17:
					fluidSvc.GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater(
						f,
						out returnCode);
					if (f.Category == 1)
					{
						fluidSvc.GetAdjustedOperatingRange(f);
					}
					break;
				case 2:
				case 3:
				case 4:
				case 5:
					fluidSvc.GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater(f,
																				out   returnCode);
					fluidSvc.ValidateNaturalGasComposition(f,
						out returnCode);
					fluidSvc.GetAdjustedOperatingRange(f);
					break;
			}
		}

		/// <summary>
		/// Validates before mapping, and maps the fluid before the element, because the element's
		/// discharge coefficient reads the stored fluid. The full property calculation runs only
		/// when the nominal checks pass; otherwise cfp keeps the GetCalculatedFluidProps result and
		/// no exception is raised.
		/// </summary>
		public void Map(ConfigInfo ci, Fluid f, ref CalculatedFluidProperties cfp, PrimaryElement pe)
		{
			var xmlRange = ci.Dev3051SMV.OperatingRange;

			// To detect with XML file version we are dealing with
			var isMaxMinNull = !xmlRange.MaximumTemperatureSpecified
							&& !xmlRange.MaximumPressureSpecified
							&& !xmlRange.MinimumPressureSpecified
							&& !xmlRange.MinimumTemperatureSpecified;

			// With some but not all four bounds given, both flags are false, so the categories
			// below skip both fix-up pairs and the operating range is not computed.
			var isNormalRange = xmlRange.MaximumTemperatureSpecified
							&& xmlRange.MaximumPressureSpecified
							&& xmlRange.MinimumPressureSpecified
							&& xmlRange.MinimumTemperatureSpecified;

			// Xml validation
			ValidateInputData(ci);

			// Mapping Upstream Fluid properties
			Map(ci, f);

			// Mapping Primary Element properties
			Map(ci, pe);

			// Calculate additional parameters
			CalculateAdditionalParameters(f, pe);

			cfp = new CalculatedFluidProperties();
			var fluidSvc = ServiceFactory.CreateInstance();
			cfp = fluidSvc.GetCalculatedFluidProps(f);

			// Categories 6, 7, 8, 18, 19 and 20 fix the nominal values when no bounds were given
			// and use the older fix-ups when all four were; categories 11 and 15 only fix the
			// nominal temperature.
			if ((f.Category == 8) ||
				(f.Category == 19) ||
				(f.Category == 6) ||
				(f.Category == 18) ||
				(f.Category == 20) ||
				(f.Category == 7))
			{
				if (isMaxMinNull)
				{
					// These run before CheckPnom and CheckTnom, which read the nominal values
					// afterwards.
					fluidSvc.CheckAndFixPressureNom(f);
					fluidSvc.CheckAndFixTemperatureNom(f);
				}
				else if (isNormalRange)
				{
					fluidSvc.CheckAndFixPressureForVersionBeforeNist14(f);
					fluidSvc.CheckAndFixTemperatureForVersionBeforeNist14(f);
				}
			}
			else if ((f.Category == 11) || (f.Category == 15))
			{
				fluidSvc.CheckAndFixTnomForVersionBefore63(f, f.TemperatureRange.SystemNominal);
			}

			var checkPnomResult = fluidSvc.CheckPnom(f, f.PressureRange.SystemNominal);
			var checkTnomResult = fluidSvc.CheckTnom(f, f.TemperatureRange.SystemNominal);
			// && binds tighter than ||, so this reads: both nominals valid, or the category is 9,
			// 10, 13 or 14 and either check ended with an Information message. A category 13 fluid
			// whose Pnom check is invalid with an Information message still gets its properties
			// calculated.
			if (!checkPnomResult.PnomValidation.Invalid && !checkTnomResult.TnomValidation.Invalid ||
				((new[] { 9, 10, 14, 13 }).Contains(f.Category) &&
					((checkPnomResult.PnomValidation.DialogMessageType == CheckRangeResult.MessageType.Information) ||
						(checkTnomResult.TnomValidation.DialogMessageType == CheckRangeResult.MessageType.Information))))
			{
				cfp = fluidSvc.CalculateFluidProps(f, pe, cfp);
				fluidSvc.GetRefFluidProps(f, pe);
				// Only when no bounds were in the XML is the operating range computed and
				// ResultOpeningFile raised.
				if (isMaxMinNull)
				{
					ResultOpeningFile = true;
					GetOperatingRange(f);
				}
			}
		}

		/// <summary>
		/// Checks run top-down and stop at the first failure: ConfigInfo, Dev3051SMV, FluidSpec
		/// with its fluid checks, then PrimaryElement with its element checks.
		/// </summary>
		private void ValidateInputData(ConfigInfo ci)
		{
			//Validate Document
			if (ci == null) throw new EAException("Can't find element ConfigInfo");
			// Validate Dev3051SMV
			if (ci.Dev3051SMV == null) throw new EAException("Can't find element Dev3051SMV");

			//Validate Fluid
			if (ci.Dev3051SMV.FluidSpec != null)
			{
				ValidateFluid(ci);
			}
			else
			{
				throw new EAException("Can't find element FluidSpec");
			}

			//Validate Primary Elements
			if (ci.Dev3051SMV.PrimaryElement != null)
			{
				ValidatePrimaryElement(ci);
			}
			else
			{
				throw new EAException("Can't find element PrimaryElement");
			}
		}


		/// <summary>
		/// Fluid id 16 needs CustomGas with mode 1 or 2, non-zero values and exactly 63 density and
		/// 5 viscosity points; 1 and 4 need AGADCM; 2 and 5 need AGAGCM1; 3 needs AGAGCM2; 33 needs
		/// CustomLiquidT with exactly 7 density and 5 viscosity points.
		/// </summary>
		private void ValidateFluid(ConfigInfo ci)
		{
			//FluidSpec element validation.
			int fluidId = 0;
			if (!String.IsNullOrEmpty(ci.Dev3051SMV.FluidSpec.FluidID))
			{
				// TryParse leaves fluidId at 0 for a non-numeric id, so none of the id-specific
				// checks below apply and the later int.Parse in Map(ConfigInfo, Fluid) throws
				// FormatException.
				Int32.TryParse(ci.Dev3051SMV.FluidSpec.FluidID, out fluidId);
			}
			else
			{
				throw new EAException("The value FluidId not found");
			}

			// Ids 35, 36 and 94 may omit Phase because Map(ConfigInfo, Fluid) forces it to "3" for
			// them.
			if (String.IsNullOrEmpty(ci.Dev3051SMV.FluidSpec.Phase) &&
				fluidId != 36 &&
				fluidId != 94 &&
				fluidId != 35
				)
			{
				throw new EAException("The value Phase not found");
			}

			//custom Gas validation
			if (fluidId == 16)
			{
				if (ci.Dev3051SMV.FluidSpec.CustomGas == null) throw new EAException("Can't find element CustomGas");
				if ((ci.Dev3051SMV.FluidSpec.CustomGas.DensityOrCompressibility != 1) &&
					(ci.Dev3051SMV.FluidSpec.CustomGas.DensityOrCompressibility != 2))
				{
					throw new EAException("The DensityOrCompressibility value must be 1 or 2");
				}
				if (ci.Dev3051SMV.FluidSpec.CustomGas.MolecularWeight == 0) throw new EAException("The MolecularWeight value isn't found");
				if (ci.Dev3051SMV.FluidSpec.CustomGas.ReferenceDensityCompressibility == 0) throw new EAException("The ReferenceDensityCompressibility value isn't found");
				if (ci.Dev3051SMV.FluidSpec.CustomGas.IsentropicExponent == 0) throw new EAException("The IsentropicExponent value isn't found");
				if (ci.Dev3051SMV.FluidSpec.CustomGas.DensityList == null) throw new EAException("Can't find element DensityList for custom gas");
				if (ci.Dev3051SMV.FluidSpec.CustomGas.DensityList.Length != 63)
				{
					throw new EAException("There must be 63 DensityList elements in the list");
				}
				if (ci.Dev3051SMV.FluidSpec.CustomGas.ViscosityList == null) throw new EAException("Can't find element ViscosityList for custom gas");
				if (ci.Dev3051SMV.FluidSpec.CustomGas.ViscosityList.Length != 5)
				{
					throw new EAException("There must be 5 ViscosityList elements in the list");
				}
			}

			//AGADCM validation
			if (fluidId == 1 || fluidId == 4)
			{
				if (ci.Dev3051SMV.FluidSpec.AGADCM == null) throw new EAException("Can't find element AGADCM");
			}

			//AGAGCM1 validation
			if (fluidId == 2 ||
				fluidId == 5)
			{
				if (ci.Dev3051SMV.FluidSpec.AGAGCM1 == null) throw new EAException("Can't find element AGAGCM1");
				if (ci.Dev3051SMV.FluidSpec.AGAGCM1.HeatingValue == 0) throw new EAException("The HeatingValue value isn't found");
				if (ci.Dev3051SMV.FluidSpec.AGAGCM1.RelativeDensity == 0) throw new EAException("The RelativeDensity value isn't found");
				if (ci.Dev3051SMV.FluidSpec.AGAGCM1.ListElement == null) throw new EAException("Can't find element ListElement");
			}
			//AGAGCM2 validation
			if (fluidId == 3)
			{
				if (ci.Dev3051SMV.FluidSpec.AGAGCM2 == null) throw new EAException("Can't find element AGAGCM2");
				if (ci.Dev3051SMV.FluidSpec.AGAGCM2.RelativeDensity == 0) throw new EAException("The RelativeDensity value isn't found");
				if (ci.Dev3051SMV.FluidSpec.AGAGCM2.ListElement == null) throw new EAException("Can't find element ListElement");
			}

			//CustomLiquidT validation
			if (fluidId == 33)
			{
				if (ci.Dev3051SMV.FluidSpec.CustomLiquidT == null) throw new EAException("Can't find element CustomLiquidT");
				if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.ReferenceDensity == 0) throw new EAException("The RelativeDensity value isn't found");
				if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.DensityList == null) throw new EAException("Can't find element DensityList for custom liquid");
				if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.DensityList.Length != 7)
				{
					throw new EAException("There must be 7 DensityList elements in the list");
				}
				if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.ViscosityList == null) throw new EAException("Can't find element ViscosityList for custom liquid");
				if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.ViscosityList.Length != 5)
				{
					throw new EAException("There must be 5 ViscosityList elements in the list");
				}
			}
		}

		private void ValidatePrimaryElement(ConfigInfo ci)
		{
			//primary elements validation.
			if (ci.Dev3051SMV.PrimaryElement.PEDescription != null)
			{
				if (!String.IsNullOrEmpty(ci.Dev3051SMV.PrimaryElement.PEDescription.PEID))
				{
					int peId = -1;
					// TryParse sets peId to 0 for a non-numeric PEID, which then passes the range
					// check; the 0 to 88 range matches the 89 rows of PeKeys.
					Int32.TryParse(ci.Dev3051SMV.PrimaryElement.PEDescription.PEID, out peId);
					if (peId < 0 || peId > 88)
					{
						throw new EAException("The PEID value must be between 0 and 88");
					}

					// JT is required for ASME and ISO 5167 orifices
					if ((peId >= 8 && peId <= 12) ||
						(peId >= 18 && peId < 21))
					{
						if (ci.Dev3051SMV.PrimaryElement.JT == null)
						{
							throw new EAException("The JT value didn't find for ASME orifice and ISO 5167 orifice");
						}
					}
				}
				else
				{
					throw new EAException("The PEID value didn't found");
				}
			}
			else
			{
				throw new EAException("Can't find element PEDescription");
			}
		}
		/// <summary>
		/// Goes through decimal so the float's short decimal form is kept: 0.1f cast straight to
		/// double gives 0.100000001490116, through decimal it gives 0.1. NaN, infinity or a
		/// magnitude beyond the decimal range throws OverflowException.
		/// </summary>
		private static double ToDouble(float value)
		{
			return (double)(decimal)value;
		}
		#endregion

	}
}
