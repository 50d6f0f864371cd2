/*
 * Converts a primary element between the application entity and its XML counterpart in both
 * directions, working in place on the two objects taken from the shared ParamsConvert. ToXmlObject
 * copies category, type and id, then builds the pipe, orifice, Joule-Thomson, proprietary sizing
 * and calibration sections from the entity, shifting several numeric indices on the way.
 * ToAppObject runs the reverse: it normalizes and checks the XML ids, fills the entity from the
 * flow repository, reads each section back, and finally recomputes derived diameters and
 * constants. The private Set/Get pairs and the nested utility class hold matching index shifts, so
 * a value written by one direction is read through the inverse mapping.
 */
using System;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;

namespace Velledex.Common.Convert
{

	public class PrimaryElementConverter : BaseConvert
	{
		/// <summary>
		/// Both objects come from ParamsConvert and are changed in place, so the caller sees the
		/// results through its own references and no new object is returned.
		/// </summary>
		private readonly PrimaryElement primaryElement;
		private readonly PrimaryElementXML primaryElementXml;
		private readonly PrimaryElementValidator primaryElementValidator;

		public PrimaryElementConverter(ParamsConvert paramsConvert)
			: base(paramsConvert)
		{
			this.primaryElement = paramsConvert.PrimaryElement;
			this.primaryElementXml = paramsConvert.PrimaryElementXML;
			// The validator is built from the same ParamsConvert, so it checks the same XML object
			// that ToAppObject later reads.
			primaryElementValidator = new PrimaryElementValidator(paramsConvert);
		}

		/// <summary>
		/// The order matters: SetCalibrationDataUnion fills the union first, and for the listed
		/// calibrated combinations SaveCalibrationValues then replaces it with the Reynolds table.
		/// </summary>
		public override void ToXmlObject()
		{
			primaryElementXml.CategoryId = primaryElement.Category;
			primaryElementXml.TypeId = primaryElement.Type;

			// For category 1, except types 9 and 12, the XML id is derived from the type rather
			// than copied. Types 4 and 5 give 2 and every other type gives 1, so for type 3 the id
			// is 1. On read, the entity id for these types comes from SensorSize instead.
			if (primaryElement.Category == 1 &&
				primaryElement.Type != 9 &&
				primaryElement.Type != 12)
			{
				primaryElementXml.Id = primaryElement.Type == 4 || primaryElement.Type == 5 ? 2 : 1;
			}
			else
				primaryElementXml.Id = primaryElement.Id;

			primaryElementXml.TypeName = primaryElement.TypeName;

			SetPipeInfo();
			SetOrificeSize();
			SetJt();

			SetProprietaryValues();
			SetCalibrationDataUnion();

			// The same four category/type combinations are tested in GetCalibrationValues, so the
			// write and read sides of the Reynolds table stay symmetric.
			if ((primaryElementXml.CategoryId == 2 && primaryElementXml.TypeId == 20 && primaryElementXml.Id == 2)
				|| (primaryElementXml.CategoryId == 1 && primaryElementXml.TypeId == 3)
				|| (primaryElementXml.CategoryId == 6 && primaryElementXml.TypeId == 4)
				|| (primaryElementXml.CategoryId == 4 && primaryElementXml.TypeId == 7)
				)
			{
				SaveCalibrationValues();
			}
		}

		/// <summary>
		/// Convert to Entities object
		/// </summary>
		public override void ToAppObject()
		{
			if (primaryElementXml is null)
				throw new ArgumentNullException("primaryElementXml");
			// The category 6 / type 6 pair is rewritten to 7 / 1 on the XML object itself, before
			// validation, so the validator and every later check see only the remapped ids.
			if (primaryElementXml.CategoryId == 6
				&& primaryElementXml.TypeId == 6)
			{
				primaryElementXml.CategoryId = 7;
				primaryElementXml.TypeId = 1;
			}

			primaryElementValidator.Validate();

			// For category 1 except type 12, the entity id comes from SensorSize, except for type
			// 9, which keeps the XML id. Because a zero or missing SensorSize has no id to map to,
			// it is rejected before the repository lookup.
			if (primaryElementXml.CategoryId == 1 &&
				primaryElementXml.TypeId != 12)
			{
				if (primaryElementXml.ProprietarySizingInfo == null || primaryElementXml.ProprietarySizingInfo.SensorSize == 0)
					throw new ConfigLogic.ConvertException("Annubar must have SensorSize value");

				primaryElement.Id = primaryElementXml.TypeId == 9 ? primaryElementXml.Id : primaryElementXml.ProprietarySizingInfo.SensorSize;
			}
			else if(primaryElementXml.CategoryId == 6 &&
				primaryElementXml.TypeId == 6)
			{
				primaryElementXml.CategoryId = 7;
				primaryElementXml.TypeId = 1;
			}
			else
				primaryElement.Id = primaryElementXml.Id;

			// For the 405C conditioning orifice, XML beta 11 is accepted only with XML line size
			// 4, and beta 12 only with any other line size. Together with the list check below,
			// the only accepted values are 7, 9, 11 and 12.
			if (primaryElementXml.CategoryId == 3 &&
				primaryElementXml.TypeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C &&
				primaryElementXml.ProprietarySizingInfo.NominalBetaSize == 11 &&
				primaryElementXml.ProprietarySizingInfo.NominalLineSize != 4)
				throw new ConfigLogic.ConvertException("Beta value is incorrect");

			if (primaryElementXml.CategoryId == 3 &&
				primaryElementXml.TypeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C &&
				primaryElementXml.ProprietarySizingInfo.NominalBetaSize == 12 &&
				primaryElementXml.ProprietarySizingInfo.NominalLineSize == 4)
				throw new ConfigLogic.ConvertException("Beta value is incorrect");

			if (primaryElementXml.CategoryId == 3 && 
				primaryElementXml.TypeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C && 
				primaryElementXml.ProprietarySizingInfo.NominalBetaSize != 12 && primaryElementXml.ProprietarySizingInfo.NominalBetaSize != 11 && 
				primaryElementXml.ProprietarySizingInfo.NominalBetaSize != 7 && primaryElementXml.ProprietarySizingInfo.NominalBetaSize != 9)
				throw new ConfigLogic.ConvertException("Beta value is not from list");

			// For category 1 type 9, only XML sensor sizes 2, 3 and 5 are accepted. These are the
			// values that SetProprietaryValues produces from application sizes 1, 2 and 3.
			if (primaryElementXml.CategoryId == 1 &&
				primaryElementXml.TypeId == 9 &&
				primaryElementXml.ProprietarySizingInfo.SensorSize != 2 && primaryElementXml.ProprietarySizingInfo.SensorSize != 3 && primaryElementXml.ProprietarySizingInfo.SensorSize != 5)
				throw new ConfigLogic.ConvertException("Incorrect LineSize for 585");

			// This must run before the section readers. It fills the entity from the repository
			// for the resolved category, type and id, and the later Get methods use its Category,
			// Type and material lists. The culture is fixed to en-US for this lookup.
			paramsConvert.IFlowAppSvc.GetPrimaryElement(primaryElement, primaryElementXml.CategoryId, primaryElementXml.TypeId, primaryElement.Id, paramsConvert.FlowRepository, new System.Globalization.CultureInfo("en-US"));

			//Set names
			primaryElement.Name = GetPrimaryElementName(primaryElement.Category, primaryElement.Names.Name, primaryElementXml.TypeName);

			// GetPipeInfo runs before GetAdditionalParameters, which divides by SystemTubeDiameter
			// for category 1 and recomputes diameters from the line and beta sizes set by the
			// proprietary readers.
			GetPipeInfo();
			GetOrificeSize();
			GetJt();
			// For category 3 type 3, XML id 1 selects the standard-beta table lookup and any other
			// id selects the custom-beta lookup. Every other combination uses the generic index
			// mapping.
			if (primaryElementXml.CategoryId == 3 && 
				primaryElementXml.TypeId == 3)
			{
				if (primaryElementXml.Id == 1)
					GetProprietaryValues9295StandardBeta();
				else
					GetProprietaryValues9295CustomBeta();
			}
			else
				GetProprietaryValues();

			GetCalibrationDataUnion();
			GetCalibrationValues();

			GetAdditionalParameters();
		}
		
		/// <summary>
		/// Category 1 gets an empty name, category 2 takes the name from the repository entity, and
		/// every other category keeps the type name from the XML.
		/// </summary>
		private static string GetPrimaryElementName(int peCategory, string peName, string configPeName)
		{
			switch (peCategory)
			{
				case 1:
					return string.Empty;
				case 2:
					return peName;
				default:
					return configPeName;
			}
		}

		private void SetPipeInfo()
		{
			// A fresh PipeSizing always replaces any existing one. A missing tube material is
			// written as an empty name with id 0.
			primaryElementXml.PipeSizing = new PipeSizing();

			primaryElementXml.PipeSizing.Diameter = primaryElement.SystemTubeDiameter;
			primaryElementXml.PipeSizing.PipeMaterial = primaryElement.TubeMaterial != null ? primaryElement.TubeMaterial.Name : "";
			primaryElementXml.PipeSizing.PipeMaterialId = primaryElement.TubeMaterial != null ? primaryElement.TubeMaterial.Id : 0;

			primaryElementXml.PipeSizing.PipeTemperature = primaryElement.SystemTubeTemperature;
		}

		private void GetPipeInfo()
		{
			// A missing PipeSizing section leaves all pipe values as the repository lookup set
			// them.
			if (primaryElementXml.PipeSizing == null)
				return;

			primaryElement.SystemTubeDiameter = primaryElementXml.PipeSizing.Diameter;
			// Only for category 2 types 22 and 7 and the 405C orifice is the read diameter also
			// stored as CalculatedPipeDiameter. GetAdditionalParameters may overwrite it later.
			if((primaryElementXml.CategoryId == 2 && (primaryElementXml.TypeId == 22 || primaryElementXml.TypeId == 7))
				|| (primaryElementXml.CategoryId == 3 && primaryElementXml.TypeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C))
				primaryElement.CalculatedPipeDiameter = primaryElementXml.PipeSizing.Diameter;

			// The material is matched by id against the entity's material list. The name is
			// cleared first so that an id with no match leaves no stale name, and then the
			// TubeMaterial check throws.
			primaryElement.TubeMaterialName = null;
			foreach (Material m in primaryElement.AllTubeMaterials)
			{
				if (m.Id == primaryElementXml.PipeSizing.PipeMaterialId)
				{
					primaryElement.TubeMaterialName = m.Name;
					break;
				}
			}
			if (primaryElement.TubeMaterial == null)
				throw new ConfigLogic.ConvertException("Invalid material name");
			primaryElement.SystemTubeTemperature = primaryElementXml.PipeSizing.PipeTemperature;
		}

		private void SetOrificeSize()
		{
			PEOrificeSizing peOrificeSizing = new PEOrificeSizing();
			peOrificeSizing.OrificeMaterial = primaryElement.OrificeMaterial != null ? primaryElement.OrificeMaterial.Name : "";
			peOrificeSizing.OrificeMaterialId = primaryElement.OrificeMaterial != null ? primaryElement.OrificeMaterial.Id : 0;
			// The orifice diameter is written only when it is non-zero and the element is not one
			// whose bore is recomputed on read (405C, 1595, category 2 type 22). Otherwise
			// OrificeDiameterSpecified stays false.
			if (!Is1595Or405Cp() && primaryElement.SystemOrificeDiameter != 0)
			{
				peOrificeSizing.OrificeDiameter = primaryElement.SystemOrificeDiameter;
				peOrificeSizing.OrificeDiameterSpecified = true;
			}
			// The drain hole size is written only for category 2 type 20 with id 5 to 7, matching
			// the read condition in GetOrificeSize.
			if (primaryElement.Category == 2 && primaryElement.Type == 20 &&
				primaryElement.Id >= 5 && primaryElement.Id <= 7)
			{
				peOrificeSizing.Size = (float)primaryElement.DrainHoleDiameter;
				peOrificeSizing.SizeSpecified = true;
			}

			peOrificeSizing.ReferenceTemperature = (float) primaryElement.SystemOrificeTemperature;

			primaryElementXml.PEOrificeSizing = peOrificeSizing;
		}

		/// <summary>
		/// Returns true for category 3 types 405C and 1595 and for category 2 type 22; these are
		/// the elements whose bore GetAdditionalParameters calculates.
		/// </summary>
		private bool Is1595Or405Cp()
		{
			bool result = false;
			if (primaryElement.Category == 3)
			{
				if (primaryElement.Type == (int)PrimaryElementConditioningOrificeType.Conditioning405C ||
				primaryElement.Type == (int)PrimaryElementConditioningOrificeType.Conditioning1595
					)
					result = true;
			}
			else
			{
				if (primaryElement.Category == 2 && 
					primaryElement.Type == 22)
					result = true;
			}

			return result;
		}

		private void GetOrificeSize()
		{
			if (primaryElementXml.PEOrificeSizing == null)
				return;

			PEOrificeSizing peOrificeSizing = primaryElementXml.PEOrificeSizing;

			// Same lookup pattern as for the tube material: clear the name, match by id in
			// AllPeMaterials, then throw if no material resolved.
			primaryElement.OrificeMaterialName = null;
			foreach (Material m in primaryElement.AllPeMaterials)
			{
				if (m.Id == peOrificeSizing.OrificeMaterialId)
				{
					primaryElement.OrificeMaterialName = m.Name;
					break;
				}
			}
			if (primaryElement.OrificeMaterial == null)
				throw new ConfigLogic.ConvertException("Invalid orifice material name");
			// An unspecified diameter reads as 0. For 405C, 1595 and category 2 type 22 it is
			// replaced later by the calculated bore.
			primaryElement.SystemOrificeDiameter = peOrificeSizing.OrificeDiameterSpecified ? peOrificeSizing.OrificeDiameter : 0;
			primaryElement.SystemOrificeTemperature = ConfigLogic.HelperConverter.ToDouble(peOrificeSizing.ReferenceTemperature);

			// Operator precedence groups the last test as (Category 2 and Type 22). For categories
			// 1 and 3 and that pair, the reference temperature read from XML is discarded and
			// fixed at 68.
			if (primaryElement.Category == 1 || primaryElement.Category == 3 ||
	primaryElement.Category == 2 && primaryElement.Type == 22)
				primaryElement.SystemOrificeTemperature = 68;
			// Category 2 type 7 also forces the tube temperature to 68, overriding the value
			// GetPipeInfo just read.
			if (primaryElement.Category == 2 && primaryElement.Type == 7)
				primaryElement.SystemOrificeTemperature = primaryElement.SystemTubeTemperature = 68;
			if (primaryElement.Category == 2 && primaryElement.Type == 20
				&& primaryElement.Id >= 5 && primaryElement.Id <= 7)
				primaryElement.DrainHoleDiameter = peOrificeSizing.SizeSpecified ? ConfigLogic.HelperConverter.ToDouble(peOrificeSizing.Size) : 0;		}

		/// <summary>
		/// Runs last in ToAppObject because it relies on line size, beta index, id and tube
		/// diameter already set by the earlier readers.
		/// </summary>
		private void GetAdditionalParameters()
		{
			PrimaryElement primaryElement = this.primaryElement;
			switch (primaryElement.Category)
			{
				case 3:
					if (primaryElement.Type == (int)PrimaryElementConditioningOrificeType.Conditioning405C)
					{
						// For 405C, beta index 3 is passed as 2 to both calculations, so indices 2
						// and 3 give the same bore and pipe diameter.
						primaryElement.SystemOrificeDiameter = primaryElement.CalculateOrificeBoreDiameter405C(
							primaryElement.OrificeLineSize,
							primaryElement.NominalBetaSize == 3 ? 2 : primaryElement.NominalBetaSize);

						primaryElement.CalculatedPipeDiameter = primaryElement.CalculatePipeDiameter405C(
							primaryElement.OrificeLineSize,
							primaryElement.NominalBetaSize == 3 ? 2 : primaryElement.NominalBetaSize);
					}
					else if (primaryElement.Type == (int)PrimaryElementConditioningOrificeType.Conditioning1595)
					{
						primaryElement.SystemOrificeDiameter = primaryElement.CalculateOrificeBoreDiameter1595(
							primaryElement.OrificeLineSize,
							primaryElement.NominalBetaSize);
					}
					break;
				case 2:
					if (primaryElement.Type == 22)
						{
						primaryElement.SystemOrificeDiameter = primaryElement.CalculateOrificeDiameter405P(
							primaryElement.OrificeLineSize,
							primaryElement.NominalBetaSize);

						primaryElement.CalculatedPipeDiameter = primaryElement.CalculatePipeDiameter405P(
							primaryElement.OrificeLineSize,
							primaryElement.NominalBetaSize);
						}
					else if (primaryElement.Type == 7)
					{
						// For category 2 type 7, one calculated value from the pipe line size sets
						// both the system tube diameter and the calculated pipe diameter.
						primaryElement.SystemTubeDiameter = primaryElement.CalculatedPipeDiameter
							= primaryElement.CalculatePipeDiameter1195(primaryElement.PipeLineSize);
					}
					break;
				case 1:
					if (primaryElement.Type == 9)
					{
						primaryElement.CalculateSensorSizeValues585();

						// For category 1 types 9 and 12, id 1 takes K from the service. Id 2 keeps
						// the user-defined K read from the calibration union.
						if (primaryElement.Id == 1)
							primaryElement.ConstantK = paramsConvert.IFlowAppSvc.GetKValueForAnnubars(paramsConvert.Fluid, paramsConvert.PrimaryElement);
					}
					if (primaryElement.Type == 12)
					{
						if(primaryElement.Id == 1)
						primaryElement.ConstantK = paramsConvert.IFlowAppSvc.GetKValueForAnnubars(paramsConvert.Fluid, paramsConvert.PrimaryElement);
					}
					// BetaCorrected is 4·ProbeWidth/(π·D). For example, a probe width of 1 and a
					// diameter of 4 give 4/12.566 ≈ 0.318.
					primaryElement.BetaCorrected = ((4.0 * primaryElement.ProbeWidth) / (Math.PI * primaryElement.SystemTubeDiameter));
					break;
			}
		}

		private void SetJt()
		{
			primaryElementXml.JT = new JT();
			// The Joule-Thomson flag is encoded as 1 or 0. GetJt accepts only these two values.
			primaryElementXml.JT.UseJTFlag = primaryElement.JouleThomsonSpecified ? 1 : 0;
		}

		private void GetJt()
		{
			if (primaryElementXml.JT != null)
			{
				// Values outside 0..1 are rejected. A missing JT section leaves the repository
				// value untouched.
				if (primaryElementXml.JT.UseJTFlag > 1 || primaryElementXml.JT.UseJTFlag < 0)
					throw new EA.Entities.ConfigFileException("Incorrect UseJTFlag");
				primaryElement.JouleThomsonSpecified = primaryElementXml.JT.UseJTFlag == 1;
			}
		}

		private void SetProprietaryValues()
		{
			ProprietarySizingInfo proprietarySizingInfo = new ProprietarySizingInfo();
			if (primaryElement.Category == 1 &&
				primaryElement.Type != 12)
			{
				// For type 9, the application sensor index is shifted with a gap. Application 0→1,
				// 1→2, 2→3, 3→5, and GetSensorSizeForApp undoes this (2→1, 3→2, 5→3).
				if (primaryElement.Type == 9)
					proprietarySizingInfo.SensorSize = primaryElement.SensorSize < 3 ? primaryElement.SensorSize + 1 : primaryElement.SensorSize + 2;
				else
					proprietarySizingInfo.SensorSize = primaryElement.SensorSize;
				proprietarySizingInfo.SensorSizeSpecified = true;
			}

			if(primaryElement.Category == 1 &&
				primaryElement.Type == 12)
			{
				// For category 1 type 12, the line index is shifted by 3 below 4 and by 4 from 4
				// up. For example, 3→6 and 4→8, and GetNominalLineSizeSizeForApp reverses both
				// (6→3, 8→4).
				proprietarySizingInfo.NominalLineSize = primaryElement.OrificeLineSize;
				proprietarySizingInfo.NominalLineSize = proprietarySizingInfo.NominalLineSize + (proprietarySizingInfo.NominalLineSize < 4 ? 3 : 4);
				proprietarySizingInfo.NominalLineSizeSpecified = true;
			}

			if (primaryElement.Category == 3 || 
				(primaryElement.Category == 2 && primaryElement.Type == 22) || (primaryElement.Category == 2 && primaryElement.Type == 7))
			{
				// Type 3 in this branch can only be category 3. It writes the XML enumeration of
				// the selected line size directly, and writes the schedule and standard beta only
				// when they are present.
				if (primaryElement.Type == 3)
				{
					proprietarySizingInfo.NominalLineSize = primaryElement.SelectedLineSize.XMLEnumeration;
					proprietarySizingInfo.NominalLineSizeSpecified = true;

					if (primaryElement.PipeSchedule != null)
					{
						proprietarySizingInfo.MeterSchedule = primaryElement.PipeSchedule.MeterSchedule;
						proprietarySizingInfo.MeterScheduleSpecified = true;
					}

					if (primaryElement.StandardBeta != null)
					{
						proprietarySizingInfo.NominalBetaSize = primaryElement.StandardBeta.BetaSize;
						proprietarySizingInfo.NominalBetaSizeSpecified = true;
					}
				}
				else
				{
					// Type 7 sizes by pipe line size and every other type by orifice line size.
					var lineSize = primaryElement.Type == 7
						? primaryElement.PipeLineSize
						: primaryElement.OrificeLineSize;

					// For category 2 type 22, an orifice line index of 7 or more is written one
					// higher (7→8). The reader lowers values of 8 or more by one, so the XML value
					// 7 is not produced here.
					if (primaryElement.Type == 22 &&
						primaryElement.OrificeLineSize >= 7) lineSize++;

					proprietarySizingInfo.NominalLineSize = PrimaryElementConverterUtils.GetNominalLineSizeSizeForXml(
						primaryElement.Category, primaryElement.Type, lineSize);
					proprietarySizingInfo.NominalLineSizeSpecified = true;

					if (primaryElement.Type != 7)
					{
						// The beta mapping receives the already shifted XML line size, because the
						// 405C rule compares it with XML line size 4.
						proprietarySizingInfo.NominalBetaSize = PrimaryElementConverterUtils.GetNominalBetaSizeForXml(primaryElement.Category, primaryElement.Type,
						primaryElement.NominalBetaSize, proprietarySizingInfo.NominalLineSize);
						proprietarySizingInfo.NominalBetaSizeSpecified = true;
					}
				}
			}
			proprietarySizingInfo.FlowCoefficientSpecified = false;

			// GOST wear data is written only for category 2 type 8. Each field is marked
			// specified, so all three are read back.
			if (primaryElement.Category == 2 && primaryElement.Type == 8)
			{
				GOSTWearInfo gostWear = new GOSTWearInfo();
				gostWear.PipeRoughness = primaryElement.PipeRoughness;
				gostWear.PipeRoughnessSpecified = true;
				gostWear.InitialRadius = primaryElement.InitialRadius;
				gostWear.InitialRadiusSpecified = true;
				gostWear.IntercontrolInterval = primaryElement.IntercontrolInterval;
				gostWear.IntercontrolIntervalSpecified = true;
				primaryElementXml.GOSTWearInfo = gostWear;
			}

			primaryElementXml.ProprietarySizingInfo = proprietarySizingInfo;
		}

		private void GetProprietaryValues()
		{
			// Each proprietary value is read only when its Specified flag is set. Anything absent
			// keeps the repository value.
			if (primaryElementXml.ProprietarySizingInfo != null)
			{
				if (primaryElementXml.ProprietarySizingInfo.SensorSizeSpecified)
				{
					int sensorSizeXml = primaryElementXml.ProprietarySizingInfo.SensorSize;
					if (primaryElementXml.CategoryId == 1 &&
						primaryElementXml.TypeId == 9 &&
						sensorSizeXml != 2 && sensorSizeXml != 3 && sensorSizeXml != 5)
						throw new EA.Entities.ConfigFileException("Incorrect value SensorSize");

					if (primaryElementXml.CategoryId == 1 &&
						primaryElementXml.TypeId == 1 && (sensorSizeXml < 0 || sensorSizeXml > 3))
						throw new EA.Entities.ConfigFileException("Incorrect value SensorSize");
					if (primaryElementXml.CategoryId == 1 &&
						primaryElementXml.TypeId == 4 && (sensorSizeXml < 0 || sensorSizeXml > 5))
						throw new EA.Entities.ConfigFileException("Incorrect value SensorSize");
					
					primaryElement.SensorSize = PrimaryElementConverterUtils.GetSensorSizeForApp(primaryElementXml.CategoryId, primaryElementXml.TypeId, sensorSizeXml);
					primaryElement.SensorName = primaryElement.GetSensorNameForAnnubar();
				}

				// The XML line index is mapped back first and then stored as the pipe line size
				// for type 7, or as the orifice line size for any other type.
				if (primaryElementXml.ProprietarySizingInfo.NominalLineSizeSpecified)
				{
					int lineSize = PrimaryElementConverterUtils.GetNominalLineSizeSizeForApp(primaryElementXml.CategoryId, primaryElementXml.TypeId, primaryElementXml.ProprietarySizingInfo.NominalLineSize);

					if (primaryElementXml.TypeId == 7)
					{
						primaryElement.PipeLineSize = lineSize;
					}
					else
					{
						primaryElement.OrificeLineSize = lineSize;
					}

					// This undoes the +1 shift for category 2 type 22. For example, XML 8 maps to
					// 8 and is lowered to application 7.
					if (primaryElementXml.TypeId == 22 &&
						primaryElement.OrificeLineSize >= 8) primaryElement.OrificeLineSize--;

					primaryElement.LineSizeName = primaryElement.GetLineSizeName();
				}

				if (primaryElementXml.ProprietarySizingInfo.NominalBetaSizeSpecified)
				{
					primaryElement.NominalBetaSize =
						PrimaryElementConverterUtils.GetNominalBetaSizeSizeForApp(primaryElementXml.CategoryId, primaryElementXml.TypeId, primaryElementXml.ProprietarySizingInfo.NominalBetaSize);
					// The beta name is the numeric beta for the new index, formatted to two
					// decimals, so it must be computed after NominalBetaSize is set.
					primaryElement.NominalBetaName = primaryElement.GetBetaByIndex().ToString("F2");
				}
			}

			if (primaryElementXml.GOSTWearInfo != null)
			{
				if (primaryElementXml.GOSTWearInfo.PipeRoughnessSpecified)
				{
					primaryElement.PipeRoughness = primaryElementXml.GOSTWearInfo.PipeRoughness;
				}
				if (primaryElementXml.GOSTWearInfo.InitialRadiusSpecified)
				{
					primaryElement.InitialRadius = primaryElementXml.GOSTWearInfo.InitialRadius;
				}
				if (primaryElementXml.GOSTWearInfo.IntercontrolIntervalSpecified)
				{
					primaryElement.IntercontrolInterval = primaryElementXml.GOSTWearInfo.IntercontrolInterval;
				}
			}
		}

		/// <summary>
		/// Method intended for obtaining Standard beta values for PE 9295
		/// </summary>
		private void GetProprietaryValues9295StandardBeta()
		{
			if (primaryElementXml.ProprietarySizingInfo != null)
			{
				// Standard beta needs all three table lookups to succeed: line size, then schedule
				// for that line size, then beta for line size and schedule. Any null result
				// throws.
				primaryElement.SelectedLineSize =
					LineSizesBuilder.GetLineSizeInfo(PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta,
						primaryElementXml.ProprietarySizingInfo.NominalLineSize);
				if (primaryElement.SelectedLineSize is null)
					throw new EA.Entities.ConfigFileException("Incorrect value Nominal Line Size");

				primaryElement.PipeSchedule =
					ScheduleBuilder.GetScheduleMeterInfo(PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta,
						primaryElementXml.ProprietarySizingInfo.NominalLineSize,
						primaryElementXml.ProprietarySizingInfo.MeterSchedule);
				if (primaryElement.PipeSchedule is null)
					throw new EA.Entities.ConfigFileException(
						"Incorrect value Meter Schedule Info");

				primaryElement.StandardBeta = Beta9295Builder.GetBetaSize(
					primaryElementXml.ProprietarySizingInfo.NominalLineSize,
					primaryElementXml.ProprietarySizingInfo.MeterSchedule,
					primaryElementXml.ProprietarySizingInfo.NominalBetaSize);
				if (primaryElement.StandardBeta is null)
					throw new EA.Entities.ConfigFileException("Incorrect value Beta Size");
			}
		}

		/// <summary>
		/// Method intended for obtaining Custom beta values for PE 9295
		/// </summary>
		private void GetProprietaryValues9295CustomBeta()
		{
			if (primaryElementXml.ProprietarySizingInfo != null)
			{
				primaryElement.SelectedLineSize =
					LineSizesBuilder.GetLineSizeInfo(PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295CustomBeta,
						primaryElementXml.ProprietarySizingInfo.NominalLineSize);
				if (primaryElement.SelectedLineSize is null)
					throw new EA.Entities.ConfigFileException("Incorrect value Nominal Line Size");

				// For custom beta, a line size whose XML enumeration is 0 needs no schedule. Any
				// other line size must have a matching schedule.
				if (primaryElement.SelectedLineSize.XMLEnumeration != 0)
				{
					primaryElement.PipeSchedule =
						ScheduleBuilder.GetScheduleMeterInfo(PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295CustomBeta,
							primaryElementXml.ProprietarySizingInfo.NominalLineSize,
							primaryElementXml.ProprietarySizingInfo.MeterSchedule);
					if (primaryElement.PipeSchedule is null)
						throw new EA.Entities.ConfigFileException(
							"Incorrect value Meter Schedule Info");
				}
			}
		}

		private void SetCalibrationDataUnion()
		{
			CalibrationDataUnion calibrationDataUnion = null;
			// Precedence groups this as (category 2, type 7, id 4) or any category 3 or (category
			// 7, type 2). These write only the calibration factor.
			if(primaryElement.Category == 2 && primaryElement.Type == 7
				&& primaryElement.Id == 4 ||
				primaryElement.Category == 3 || primaryElement.Category == 7 
				&& primaryElement.Type == 2
				)
			{
				calibrationDataUnion = new CalibrationDataUnion();
				calibrationDataUnion.CalibrationFactor = (float)primaryElement.CalibrationFactor;
				calibrationDataUnion.CalibrationFactorSpecified = true;
			}
			else if (primaryElement.Category == 7 && primaryElement.Type == 1)
			{
				calibrationDataUnion = new CalibrationDataUnion();
				calibrationDataUnion.DischargeCoefficient = (float)primaryElement.DischargeCoeff;
				calibrationDataUnion.DischargeCoefficientSpecified = true;
			}
			else
			{
				// For category 1 types 9 and 12, the union records whether K is user-defined (id
				// 2). The constant is written, typed as K, only in that case.
				if (primaryElement.Category == 1 && (primaryElement.Type == 9 ||
					primaryElement.Type == 12))
				{
					calibrationDataUnion = new CalibrationDataUnion();
					calibrationDataUnion.UseUserDefinedKValue = primaryElement.Id == 2 ? 1 : 0;
					calibrationDataUnion.UseUserDefinedKValueSpecified = true;
					if (primaryElement.Id == 2)
					{
						calibrationDataUnion.Constant = (float)primaryElement.ConstantK;
						calibrationDataUnion.ConstantSpecified = true;
						calibrationDataUnion.ConstantType = 1; //K
						calibrationDataUnion.ConstantTypeSpecified = true;
					}
				}
				else
				{
					// In every remaining case, a union is written only if K or the flow
					// coefficient is positive. K is used only for category 1 type 2 with positive
					// K, and every other case writes the flow coefficient.
					if (primaryElement.ConstantK > 0 || primaryElement.FlowCoefficient > 0)
					{
						calibrationDataUnion = new CalibrationDataUnion();
						if (primaryElement.Category == 1 && primaryElement.Type == 2 && primaryElement.ConstantK > 0)
							calibrationDataUnion.Constant = (float)primaryElement.ConstantK;
						else
							calibrationDataUnion.Constant = (float)primaryElement.FlowCoefficient;

						/****************Constant Type EX*******************/
						switch (PrimaryElementHelpers.PeToolkitRepMap.GetToolkitId(new PeFlowRepositoryData(primaryElement.Category, primaryElement.Type, primaryElement.Id)))
						{
							case PrimaryElementHelpers.PrimaryElementID.ConicalVenturiTube:
							case PrimaryElementHelpers.PrimaryElementID.ConventionalVenturiTube:
							case PrimaryElementHelpers.PrimaryElementID.FroudePitotVenturiTube:
								calibrationDataUnion.ConstantType = 2; // EX
								break;
							default:
								calibrationDataUnion.ConstantType = 1; // K
								break;
						}

						calibrationDataUnion.ConstantSpecified = true;
						calibrationDataUnion.ConstantTypeSpecified = true;
					}
				}
			}
			// When no case applies, any union already on the XML object is left as it was.
			if (calibrationDataUnion != null)
				primaryElementXml.CalibrationDataUnion = calibrationDataUnion;
		}

		private void GetCalibrationDataUnion()
		{
			// With no union in the XML, the elements that write only a calibration factor get a
			// factor of 1, and all other values stay as loaded.
			if (primaryElementXml.CalibrationDataUnion is null)
			{
				if (primaryElementXml.CategoryId == 2 && primaryElementXml.TypeId == 7
				&& primaryElementXml.Id == 4 ||
				primaryElementXml.CategoryId == 3)
					primaryElement.CalibrationFactor = 1;
				return;
			}

			// The calibration factor is copied from the union whether or not it was marked
			// specified.
			primaryElement.CalibrationFactor = ConfigLogic.HelperConverter.ToDouble(primaryElementXml.CalibrationDataUnion.CalibrationFactor);
			if (primaryElement.Category == 1 && (primaryElement.Type == 9 ||
				 primaryElement.Type == 12))
			{
				// For category 1 types 9 and 12, K is read only when both the user-defined flag
				// and the constant were present.
				if (primaryElementXml.CalibrationDataUnion.UseUserDefinedKValueSpecified &&
					primaryElementXml.CalibrationDataUnion.ConstantSpecified)
					primaryElement.ConstantK = ConfigLogic.HelperConverter.ToDouble(primaryElementXml.CalibrationDataUnion.Constant);
			}
			else if (primaryElementXml.CalibrationDataUnion.ConstantSpecified)
			{
				// This mirrors the writer: a constant read for category 1 type 2 becomes K, and
				// for every other element it becomes the flow coefficient.
				if (primaryElement.Category == 1 && primaryElement.Type == 2)
					primaryElement.ConstantK = ConfigLogic.HelperConverter.ToDouble(primaryElementXml.CalibrationDataUnion.Constant);
				else
					primaryElement.FlowCoefficient = ConfigLogic.HelperConverter.ToDouble(primaryElementXml.CalibrationDataUnion.Constant);
			}
			else if (primaryElementXml.CategoryId == 7 && primaryElementXml.TypeId == 1)
			{
				// The discharge coefficient is stored in three entity fields, one of which keeps
				// the raw float.
				primaryElement.DischargeCoefficient.Cd = ConfigLogic.HelperConverter.ToDouble(primaryElementXml.CalibrationDataUnion.DischargeCoefficient);
				primaryElement.Cd = primaryElementXml.CalibrationDataUnion.DischargeCoefficient;
				primaryElement.DischargeCoeff = ConfigLogic.HelperConverter.ToDouble(primaryElementXml.CalibrationDataUnion.DischargeCoefficient);
			}
		}

		private void SaveCalibrationValues()
		{
			if(primaryElement.CalibrationData.Data == null)
				throw new ArgumentNullException("primaryElement.CalibrationData.Data", "We have calibrated PE, but we don't have data");

			CalibrationDataUnion calibrationValueList = null;
			calibrationValueList = new CalibrationDataUnion();
			// The array is sized to ActualSize, but points with a zero Reynolds number are
			// skipped, and num counts only the entries actually filled.
			calibrationValueList.reynoldsList = new ReynoldsList[primaryElement.CalibrationData.ActualSize];
			int num = 0;
			foreach (EA.Entities.CalibrationData.CalibrationPoint point in primaryElement.CalibrationData.Data)
			{
				if (point.PipeReynoldsNumber != 0.0)
				{
					calibrationValueList.reynoldsList[num] = new ReynoldsList();
					calibrationValueList.reynoldsList[num].RD = (float)point.PipeReynoldsNumber;
					calibrationValueList.reynoldsList[num].Value = (float)point.FlowCoefficient;
					num++;
				}
			}
			if (calibrationValueList != null)
				primaryElementXml.CalibrationDataUnion = calibrationValueList;
		}

		/// <summary>
		/// The condition repeats the one in ToXmlObject. A missing union leaves the entity's
		/// calibration data unchanged.
		/// </summary>
		private void GetCalibrationValues()
		{
			if ((primaryElementXml.CategoryId == 2 && primaryElementXml.TypeId == 20 && primaryElementXml.Id == 2)
				|| (primaryElementXml.CategoryId == 1 && primaryElementXml.TypeId == 3)
				|| (primaryElementXml.CategoryId == 6 && primaryElementXml.TypeId == 4)
				|| (primaryElementXml.CategoryId == 4 && primaryElementXml.TypeId == 7)
				)
			{
				if (primaryElementXml.CalibrationDataUnion == null)
					return;

				// A fresh CalibrationData replaces the old one, and XML entries are copied into
				// its Data array by position, starting at index 0.
				primaryElement.CalibrationData = new EA.Entities.CalibrationData();

				int reynNumber = 0;
				foreach (ReynoldsList p in primaryElementXml.CalibrationDataUnion.reynoldsList)
				{
					primaryElement.CalibrationData.Data[reynNumber].PipeReynoldsNumber = ConfigLogic.HelperConverter.ToDouble(p.RD);
					primaryElement.CalibrationData.Data[reynNumber].FlowCoefficient = ConfigLogic.HelperConverter.ToDouble(p.Value);
					reynNumber++;
				}
			}
		}

		/// <summary>
		/// Index mappings between application values and XML enumerations for line size, beta and
		/// sensor size. The ForXml and ForApp methods are meant as inverse pairs, and the ForApp
		/// methods throw ConfigFileException on values outside their accepted ranges.
		/// </summary>
		public static class PrimaryElementConverterUtils
		{
			internal static int GetNominalBetaSizeForXml(int categoryId, int typeId, int nominalBetaSize, int lineSize)
			{
				int resultApp = -1;
				if (categoryId == 2)
				{
					if (typeId == 22)
					{
						// For category 2 type 22, application 3→12, 2→9 and 1→7. Any other value
						// gives 13, which GetNominalBetaSizeSizeForApp does not accept.
						resultApp = nominalBetaSize == 3 ? 12 :
										nominalBetaSize == 2 ? 9 :
										 nominalBetaSize == 1 ? 7 :
										  13;
					}
				}
				else if (categoryId == 3)
				{
					if (typeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C)
					{
						resultApp = nominalBetaSize == 3 ? 11 :
										nominalBetaSize == 2 ? 9 :
										 nominalBetaSize == 1 ? 7 :
										  12;

						// For 405C, beta index 3 becomes 11 only at XML line size 4 and 12
						// otherwise. For example, index 3 at line size 5 is written as 12 and read
						// back as 4, matching the checks in ToAppObject.
						if (nominalBetaSize == 3 && lineSize != 4)
							resultApp = 12;
					}
					else if (typeId == (int)PrimaryElementConditioningOrificeType.Conditioning1595)
					{
						// For 1595, the beta index is shifted by 2, so 1→3 and 12→14. The reader
						// accepts 3..14.
						resultApp = nominalBetaSize + 2;
					}
					else
						throw new ArgumentException("Uncorrect argument typeId for category ConditioningOrifice");
				}
				return resultApp;
			}

			public static int GetNominalBetaSizeSizeForApp(int categoryId, int typeId, int nominalBetaSizeXml)
			{
				int resultApp = -1;
				if (categoryId == 2)
				{
					if (typeId == 22)
					{
						resultApp = nominalBetaSizeXml == 12 ? 3 :
										nominalBetaSizeXml == 9 ? 2 :
										 nominalBetaSizeXml == 7 ? 1 : -1;
					}
				}
				else if (categoryId == 3)
				{
					if (typeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C)
					{
						resultApp = nominalBetaSizeXml == 12 ? 4 :
										nominalBetaSizeXml == 11 ? 3 :
										 nominalBetaSizeXml == 9 ? 2 :
										  nominalBetaSizeXml == 7 ? 1 : -1;
					}
					else if (typeId == (int)PrimaryElementConditioningOrificeType.Conditioning1595)
					{
						if (nominalBetaSizeXml > 2 && nominalBetaSizeXml < 15)
							resultApp = nominalBetaSizeXml - 2;
					}
					else
						throw new ArgumentException("Incorrect argument typeId for category ConditioningOrifice");
				}


				// The -1 default remains for unlisted values and for categories other than 2 and
				// 3, so all of them end in ConfigFileException.
				if (resultApp < 0)
					throw new EA.Entities.ConfigFileException("Incorrect value NominalBeta");
				return resultApp;
			}

			internal static int GetNominalLineSizeSizeForXml(int categoryId, int typeId, int nominalLineSizeApp)
			{
				int result = -1;
				if (categoryId == 2)
				{
					if (typeId == 22)
					{
						result = nominalLineSizeApp;
					}
					if (typeId == 7)
					{
						result = nominalLineSizeApp;
					}
				}
				else if (categoryId == 3)
				{
					if (typeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C || typeId == (int)PrimaryElementConditioningOrificeType.Conditioning1595)
					{
						// For category 3, line indices below 4 add 3 and the rest add 4. For
						// example, 3→6 and 4→8, which GetNominalLineSizeSizeForApp maps back to 3
						// and 4.
						result = nominalLineSizeApp + (nominalLineSizeApp < 4 ? 3 : 4);
					}
					else
						throw new ArgumentException("Uncorrect argument typeId for category ConditioningOrifice");
				}
				return result;
			}

			public static int GetNominalLineSizeSizeForApp(int categoryId, int typeId, int nominalLineSizeXml)
			{
				int resultApp = -1;
				if (categoryId == 3)
				{
					if (typeId == (int)PrimaryElementConditioningOrificeType.Conditioning405C)
					{
						// 405C accepts XML 4..11 and 1595 accepts 4..16. Values below 7 subtract 3
						// and the rest subtract 4, so XML 6 and 7 both give 3.
						if (nominalLineSizeXml > 3 && nominalLineSizeXml < 12)
							resultApp = nominalLineSizeXml - (nominalLineSizeXml < 7 ? 3 : 4);
					}
					else if (typeId == (int)PrimaryElementConditioningOrificeType.Conditioning1595)
					{
						if (nominalLineSizeXml > 3 && nominalLineSizeXml < 17)
							resultApp = nominalLineSizeXml - (nominalLineSizeXml < 7 ? 3 : 4);
					}
					else
						throw new ArgumentException("Uncorrect argument typeId for category ConditioningOrifice");
				}
				else if (categoryId == 2)
				{
					if (typeId == 22)
					{
						// Category 2 type 22 passes 1..11 through unchanged. The type 22 −1
						// adjustment is applied later by the caller.
						if (nominalLineSizeXml > 0 && nominalLineSizeXml < 12)
							resultApp = nominalLineSizeXml;
					}
					if (typeId == 7)
					{
						if (nominalLineSizeXml > 0 && nominalLineSizeXml < 4)
							resultApp = nominalLineSizeXml;
					}
				}
				else if (categoryId == 1)
				{
					if (typeId == 12)
					{
						if (nominalLineSizeXml > 3 && nominalLineSizeXml < 12)
							resultApp = nominalLineSizeXml >= 8 ? nominalLineSizeXml - 4 :
									nominalLineSizeXml - 3;
					}
				}

				if (resultApp < 0)
					throw new EA.Entities.ConfigFileException("Incorrect value NominalLineSize");
				return resultApp;

			}

			/// <summary>
			/// Category 1 types other than 9 pass through unchanged. For any other element, values
			/// of 4 or less subtract 1 and larger values subtract 2, so 5 gives 3.
			/// </summary>
			public static int GetSensorSizeForApp(int CategoryId, int TypeId, int sensorSizeXml)
			{
				if (CategoryId == 1 &&
					TypeId != 9)
				{
					return sensorSizeXml;
				}

				if (sensorSizeXml <= 4)
					return sensorSizeXml - 1;

				return sensorSizeXml - 2;
			}
		}

		/// <summary>
		/// The numeric values are the type ids compared against TypeId in category 3, cast to int
		/// wherever they are used.
		/// </summary>
		private enum PrimaryElementConditioningOrificeType
		{
			Conditioning405C = 1,
			Conditioning1595 = 2
		}
	}
}
