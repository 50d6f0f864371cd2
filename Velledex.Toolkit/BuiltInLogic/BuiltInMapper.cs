/*
 * Turns a toolkit ConfigInfo request into a primary element and a fluid, then runs the flow
 * calculations on them. The three-argument Map validates the request, fills the Fluid, fills the
 * PrimaryElement, derives extra element values, and then asks the service from ServiceFactory for
 * calculated fluid properties and reference comparisons. Element mapping looks the toolkit PEID up
 * in a static table to get the category, type and type id for the service, then applies per-PEID
 * checks, overrides and sizing conversions. Fluid mapping picks a phase name from a second table,
 * loads the fluid from the service, and overlays operating ranges, gas composition and custom
 * fluid data. Explicit checks reject bad input with EAException, while int.Parse lets non-numeric
 * strings fail with FormatException.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using Velledex.Common.ReferenceEquations;
using Velledex.Common.SvcLogic;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.Entities.Toolkit;
using Velledex.EA.Utils;
using Velledex.Common;
using PrimaryElement = Velledex.EA.Entities.PrimaryElement;

namespace Velledex.Toolkit.BuiltInLogic
{
    /// <summary>
    /// Class for map data from toolkit
    /// </summary>
    public class BuiltInMapper : IToolkitService
    {
        #region Maps
        /// <summary>
        /// Indexed directly by the parsed PEID, so it has 89 rows for ids 0 through 88, matching
        /// the range ValidatePrimaryElement enforces. Each row holds the category, type and type
        /// id, in that column order, that Map passes to GetPrimaryElement. For example, PEID 52
        /// reads as category 3, type 1, type id -1. Map can replace the type id column, as it does
        /// for category 1 rows. An id outside 0..88 throws IndexOutOfRangeException when Map is
        /// called without validation.
        /// </summary>
        private static readonly int[,] PeKeys = new[,]

            {
                {-1, -1, -1}, // 0
                {1, 1, -1}, // 1
                {1, 2, -1}, // 2
                {1, 3, -1}, // 3
                {1, 4, -1}, // 4
                {1, 5, -1}, // 5
                {1, 6, -1}, // 6
                {1, 7, -1}, // 7
                {2, 1, 1}, // 8
                {2, 1, 2}, // 9
                {2, 1, 3}, // 10
                {2, 1, 4}, // 11
                {2, 1, 5}, // 12
                {2, 2, 1}, // 13
                {2, 2, 2}, // 14
                {2, 2, 3}, // 15
                {2, 2, 4}, // 16
                {2, 2, 5}, // 17
                {2, 3, 1}, // 18
                {2, 3, 2}, // 19
                {2, 3, 3}, // 20
                {2, 20, 2}, // 21
                {2, 20, 4}, // 22
                {2, 4, 1}, // 23
                {2, 4, 2}, // 24
                {2, 4, 3}, // 25
                {2, 4, 4}, // 26
                {2, 4, 5}, // 27
                {2, 5, 1}, // 28
                {2, 5, 2}, // 29
                {2, 5, 3}, // 30
                {2, 5, 4}, // 31
                {2, 5, 5}, // 32
                {2, 6, 1}, // 33
                {2, 6, 2}, // 34
                {2, 7, 1}, // 35
                {2, 7, 3}, // 36
                {2, 7, 4}, // 37
                {2, 19, 1}, // 38
                {2, 19, 2}, // 39
                {2, 20, 1}, // 40
                {2, 20, 2}, // 41
                {2, 20, 3}, // 42
                {2, 20, 5}, // 43
                {2, 20, 6}, // 44
                {2, 20, 7}, // 45
                {2, 21, 4}, // 46
                {2, 21, 5}, // 47
                {2, 21, 6}, // 48
                {2, 21, 7}, // 49
                {2, 22, 1}, // 50
                {2, 22, 2}, // 51
                {3, 1, -1}, // 52
                {3, 2, 1}, // 53
                {3, 2, 2}, // 54
                {3, 2, 3}, // 55
                {5, 6, -1}, // 56
                {4, 2, -1}, // 57
                {4, 6, -1}, // 58
                {4, 4, -1}, // 59
                {4, 5, -1}, // 60
                {4, 3, -1}, // 61
                {4, 7, -1}, // 62
                {4, 8, -1}, // 63
                {5, 1, -1}, // 64
                {5, 2, -1}, // 65
                {5, 3, -1}, // 66
                {5, 4, -1}, // 67
                {5, 5, -1}, // 68
                {6, 1, -1}, // 69
                {6, 2, -1}, // 70
                {6, 3, -1}, // 71
                {6, 4, -1}, // 72
                {6, 5, -1}, // 73
                {6, 6, -1}, // 74
                {6, 7, -1}, // 75
                {2, 7, 2}, // 76
                {4, 1, -1}, // 77
                {1, 9, 1}, // 78
                {0, 0, 0}, // 79
                {1, 11, 1}, // 80
                {1, 12, 1}, // 81
                {-1, -1, -1}, // 82
                {-1, -1, -1}, // 83
                {-1, -1, -1}, // 84
                {-1, -1, -1}, // 85
                {-1, -1, -1}, // 86
                {3, 3, 1}, // 87
                {3, 3, 2}, // 88
            };

        /// <summary>
        /// Indexed by the parsed toolkit Phase string, so "1" yields GAS, "2" LIQUID and "3" STEAM,
        /// which is the value Map writes when it forces steam. A phase outside 0..3 throws
        /// IndexOutOfRangeException in Map.
        /// </summary>
        private static readonly string[] Phases =
            {
                string.Empty, 
                "GAS",
                "LIQUID",
                "STEAM"
            };
        #endregion Maps
        #region Implementation of IToolkitService

        /// <summary>
        /// Maps from toolkit object <see cref="ConfigInfo"/> to <paramref name="pe"/>
        /// </summary>
        /// <param name="ci">Toolkit object with data</param>
        /// <param name="pe">PrimaryElement</param>
        public void Map(ConfigInfo ci, PrimaryElement pe)
        {
            // A new service instance is created on each call, and the other public methods do the
            // same, so the mapper holds no fields between calls.
            var djs = ServiceFactory.CreateInstance();
            // A fixed en-US culture is passed to the service together with the repository XML
            // document, rather than the current thread culture.
            var culture = new CultureInfo("en-US");

            var doc = FlowRepositoryXml.Instance.XmlDocument;

            // All element input is read from this node. ValidateInputData checks that it exists
            // only when Map is reached through the three-argument overload.
            var toolkitPE = ci.Dev3051SMV.PrimaryElement;

            // int.Parse throws FormatException for a non-numeric PEID, and the table lookups below
            // throw IndexOutOfRangeException for negative values or values above 88.
            int peId = int.Parse(toolkitPE.PEDescription.PEID);

            // The typeId read here is only a starting value: the category 1 branch, the PEID 78/81
            // override and the calibration flag below can each replace it before the service call.
            int category = PeKeys[peId, 0];
            int type = PeKeys[peId, 1];
            int typeId = PeKeys[peId, 2];

            // Category 1 rows are PEIDs 1 to 7, 78, 80 and 81. All of them except 81 take the type
            // id from the sensor size, so a category 1 element without a PESize is refused here.
            // Example: PEID 3 with PESize "2" calls the service with category 1, type 3, type id
            // 2.
            if (category == 1 && peId != 81)
            {
                if (toolkitPE.ProprietarySizingInfo == null ||
                    string.IsNullOrEmpty(toolkitPE.ProprietarySizingInfo.PESize))
                {
                    throw new EAException("Annubar must have SensorSize value");
                }

                // A non-numeric PESize throws FormatException here, before any later PESize check
                // runs.
                typeId = int.Parse(toolkitPE.ProprietarySizingInfo.PESize);
            }
            else if (category == 3 && type == 1)
            {
                // For 405C, beta 11 is accepted only with nominal line size 4. The checks further
                // down limit beta to 7, 9, 11 or 12 and line size to 4 through 11 without 7, and
                // line size 4 rejects beta 12.
                if (toolkitPE.ProprietarySizingInfo.NominalBeta == "11" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "4")
                {
                    throw new EAException("Wrong Beta value in 405C");
                }

                if (toolkitPE.ProprietarySizingInfo.NominalBeta != "7" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "9" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "11" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "12")
                {
                    throw new EAException("Wrong Beta value in 405C");
                }

                if (toolkitPE.ProprietarySizingInfo.NominalLineSize != "4" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "5" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "6" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "8" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "9" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "10" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "11")
                {
                    throw new EAException("Wrong NominalLineSize value in 405C");
                }

                if (toolkitPE.ProprietarySizingInfo.NominalLineSize == "4" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "7" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "9" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "11")
                {
                    throw new EAException("Wrong Beta or NominalLineSize value in 405C");
                }
            }
            else if (category == 2 && type == 22)
            {
                // Reached for the rows with category 2 and type 22, which are PEIDs 50 and 51, the
                // ids sized later as 405P. Beta must be 7, 9 or 12 and line size 1 to 11. The
                // comparisons are on raw strings, so "07" is refused.
                if (toolkitPE.ProprietarySizingInfo.NominalBeta != "7" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "9" &&
                    toolkitPE.ProprietarySizingInfo.NominalBeta != "12")
                {
                    throw new EAException("Wrong Beta value in 405P");
                }

                if (toolkitPE.ProprietarySizingInfo.NominalLineSize != "1" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "2" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "3" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "4" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "5" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "6" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "7" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "8" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "9"&&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "10" &&
                    toolkitPE.ProprietarySizingInfo.NominalLineSize != "11")
                {
                    throw new EAException("Wrong NominalLineSize value in 405P");
                }
            }
            // For PEIDs 78 and 81 the type id is reset to 1, discarding the sensor size taken
            // above for PEID 78. The next block switches it to 2 when the calibration data asks
            // for a user-defined K value; without calibration data it stays 1.
            if (peId == 78 || peId == 81)
            {
                typeId = 1;
            }

            if (peId == 78 || peId == 81)
            {
                if (toolkitPE.CalibrationDataUnion != null)
                {
                    typeId = toolkitPE.CalibrationDataUnion.UseUserDefinedKValue ? 2 : 1;
                }
            }

            // PEID 78 accepts only sensor sizes 2, 3 and 5, the three values that the sensor size
            // switch further down renumbers to 1, 2 and 3. ProprietarySizingInfo must exist for
            // this id, since the category 1 branch above has already read it.
            if(peId==78 && (toolkitPE.ProprietarySizingInfo.PESize != "2" && toolkitPE.ProprietarySizingInfo.PESize != "3" && toolkitPE.ProprietarySizingInfo.PESize != "5"))
                throw new EAException("Wrong PESize in 585");

            // The 9295 checks run before GetPrimaryElement, so bad line size, schedule, beta or
            // material input is refused without calling the service. PEIDs 87 and 88 are the
            // category 3, type 3 rows of the table.
            if (peId == 87)
            {
                Validate9295StandardBeta(ci, pe);
            }
            else if (peId == 88)
            {
                Validate9295CustomBeta(ci, pe);
            }
            
            // Geting data for <see cref="PrimaryElement"/> element from server.
            djs.GetPrimaryElement(pe, category, type, typeId, doc, culture);
            // SetPrimaryElementName switches on pe.Category, so it comes after the service call
            // that receives pe.
            SetPrimaryElementName(pe, toolkitPE.PEDescription.Name);
            // The JT flag is copied only when a JT node exists. ValidatePrimaryElement requires
            // that node for PEIDs 8 to 12 and 18 to 20.
            if (toolkitPE.JT != null)
            {
                pe.JouleThomsonSpecified = toolkitPE.JT.UseJTFlag;
            }

            // find material for primary element and set material name
            Material optionMaterial = null;
            // The toolkit material id is matched against the element's materials by integer value,
            // so "05" and "5" match, and the first match wins. If PEMaterial is absent or no id
            // matches, optionMaterial stays null and the check below throws.
            if (toolkitPE.PESizing.PEMaterial != null)
            {
                foreach (var material in pe.AllPeMaterials)
                {
                    if (material.Id == int.Parse(toolkitPE.PESizing.PEMaterial))
                    {
                        optionMaterial = material;
                        break;
                    }
                }    
            }

            if (optionMaterial == null)
            {
                throw new EAException(string.Format("Program was unable to find a material with ID of {0} in the list", toolkitPE.PESizing.PEMaterial));
            }
            pe.OrificeMaterialName = optionMaterial.Name;

            // For PEIDs 87 and 88, tube and orifice diameters come from the 9295 helpers. PEID 88
            // is then range-checked on those diameters, so SetDataFor9295CustomBeta must run
            // before the validation.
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
                // All other PEIDs copy both diameters straight from the toolkit. The proprietary
                // sizing section later recalculates some of them for the 405C, 405P, 1595 and 1195
                // ids.
                pe.SystemOrificeDiameter = ToDouble(toolkitPE.PESizing.Dimension);
                pe.SystemTubeDiameter = ToDouble(toolkitPE.PipeSizing.PipeDiameter);                
            }

            // find material for tube and set selected tube material if we have info in xml
            Material materialTubeOption = null;
            // Unlike the orifice material, an absent or unmatched tube material is tolerated, and
            // TubeMaterialName is then left unchanged.
            if (toolkitPE.PipeSizing.PipeMaterial != null)
            {
                foreach(var material in pe.AllTubeMaterials)
                {
                    if (material.Id == int.Parse(toolkitPE.PipeSizing.PipeMaterial))
                    {
                        materialTubeOption = material;
                        break;
                    }
                }
            }

            if (materialTubeOption != null)
            {
                pe.TubeMaterialName = materialTubeOption.Name;
            }
            // Category 4 elements use the orifice material for the tube, replacing any tube match
            // found above.
            if (pe.Category == 4)
            {
                pe.TubeMaterialName = optionMaterial.Name;
            }
            // Both temperatures are set here, before the category 4 copy and the fixed override
            // below, which depend on these values being in place.
            pe.SystemOrificeTemperature = ToDouble(toolkitPE.PESizing.ReferenceTemperature);
            pe.SystemTubeTemperature = ToDouble(toolkitPE.PipeSizing.ReferenceTemperature);
            // The drain hole diameter is read from PESizing.Size only for category 2, type 20
            // elements whose pe.Id is 5 to 7.
            if(pe.Category==2 && pe.Type==20 && (pe.Id >= 5 && pe.Id <= 7))
            {
                pe.DrainHoleDiameter = ToDouble(toolkitPE.PESizing.Size);
            }

            if (pe.Category == 4)// For Nozzle Tube temperature must be equal to orifice
            {
                pe.SystemTubeTemperature = pe.SystemOrificeTemperature;
            }

            // Annubar and conditioning orifice ids, plus PEIDs 50 and 51, get a fixed orifice
            // temperature of 68 in place of the toolkit value. The category 4 copy above has
            // already run by this point, so a tube temperature copied there keeps the toolkit
            // value.
            if (PrimaryElementCategory.IsAnnubar((PrimaryElementID)peId)
                || PrimaryElementCategory.IsConditioningOrifice((PrimaryElementID)peId) 
                || peId == 50 
                || peId == 51)
            {
                pe.SystemOrificeTemperature = 68;
            }

            
            #region Calibration section
            // Calibration data is optional. Without it, the coefficients left at zero are filled
            // by IsNeedSetToDefault below.
            if (toolkitPE.CalibrationDataUnion != null)
            {
                // A specified constant fills both ConstantK and FlowCoefficient, so
                // IsNeedSetToDefault will not replace either one for the ids it covers, unless the
                // constant is 0.
                if (toolkitPE.CalibrationDataUnion.ConstantSpecified)
                {
                    pe.ConstantK = ToDouble(toolkitPE.CalibrationDataUnion.Constant);
                    pe.FlowCoefficient = ToDouble(toolkitPE.CalibrationDataUnion.Constant);
                    
                }

                // Factors of zero or below are ignored and the existing factor stays. A factor
                // still at zero is later set to 1.0 for the ids IsNeedSetToDefault lists.
                if (toolkitPE.CalibrationDataUnion.CalibrationFactor > 0)
                {
                    pe.CalibrationFactor = ToDouble(toolkitPE.CalibrationDataUnion.CalibrationFactor);
                }

                // PEID 81 with a zero constant gets ConstantK 0.6. This runs after the constant
                // copy, so a specified constant of 0 is replaced as well.
                if (peId == 81 && toolkitPE.CalibrationDataUnion.Constant == 0)
                {
                    pe.ConstantK = 0.6;
                }
                // Each Reynolds entry is written into the next slot of a fresh CalibrationData
                // with a 1-based Counter. For example, the third entry lands in Data[2] with
                // Counter 3. The list therefore cannot be longer than the Data collection the new
                // object provides.
                if (toolkitPE.CalibrationDataUnion.ReynoldsList != null)
                {
                    pe.CalibrationData = new CalibrationData();
                    var i = 0;
                    foreach (var item in toolkitPE.CalibrationDataUnion.ReynoldsList)
                    {
                        pe.CalibrationData.Data[i].Counter = i + 1;
                        pe.CalibrationData.Data[i].PipeReynoldsNumber = item.RD;
                        pe.CalibrationData.Data[i].FlowCoefficient = item.Value;
                        i++;
                    }

                    pe.CalibrationData.NumberOfPoints = pe.CalibrationData.Data.Count;
                }
            }
            
            #endregion Calibration section

            #region Set default values
            // Defaults are applied after the calibration section so that they only fill values
            // still at zero. Example: PEID 2 without a calibration constant ends with ConstantK
            // 0.6.
            IsNeedSetToDefault(pe, int.Parse(toolkitPE.PEDescription.PEID));
            #endregion Set default values

            #region Proprietary Sizing Info section
            // SensorSize takes PESize as a number for any element that has one, not only for
            // category 1.
            if (toolkitPE.ProprietarySizingInfo != null && toolkitPE.ProprietarySizingInfo.PESize != null)
            {
                pe.SensorSize = int.Parse(toolkitPE.ProprietarySizingInfo.PESize);
                if (peId == 78)
                {
                    // PEID 78 stores its sensor size as a position: 2, 3 and 5 become 1, 2 and 3.
                    // Other values would keep the raw number, but the PESize check near the top of
                    // Map already refuses them.
                    switch (int.Parse(toolkitPE.ProprietarySizingInfo.PESize))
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

            // Each id-specific block below reparses PEID and reads NominalLineSize or NominalBeta
            // with int.Parse. An absent value there throws ArgumentNullException unless a block
            // checks it first.
            if (toolkitPE.ProprietarySizingInfo != null)
            {
                // for 405C
                if (int.Parse(toolkitPE.PEDescription.PEID) == 52)
                {
                    // 405C needs both nominal values. After this check, both are converted into
                    // indexes that drive the bore and pipe diameter helpers.
                    if (toolkitPE.ProprietarySizingInfo.NominalLineSize == null ||
                    toolkitPE.ProprietarySizingInfo.NominalBeta == null)
                    {
                        throw new EAException(string.Format(
                            "405C PE must have a Nominal line size and a Nominal beta"));
                    }

                    pe.CalculatedPipeDiameter = toolkitPE.PipeSizing.PipeDiameter;
                    // Converts nominal line size to a 405C index: 4 to 6 become 1 to 3, and 8 to
                    // 11 become 4 to 7. Size 7 is refused by the validation above.
                    switch (int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize))
                    {
                        case 4:
                        case 5:
                        case 6:
                            pe.OrificeLineSize = int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize) - 3;
                            break;
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            pe.OrificeLineSize = int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize) - 4;
                            break;
                        default:
                            pe.OrificeLineSize = 0;
                            break;
                    }

                    // Beta values 7, 9, 11 and 12 become indexes 1 to 4. The index 0 is only
                    // reachable for values the validation at the top of Map refuses.
                    switch (int.Parse(toolkitPE.ProprietarySizingInfo.NominalBeta))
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

                    // Both diameters are computed from the two indexes just set, so the switches
                    // must come first. Example: line size 8 with beta 12 gives OrificeLineSize 4
                    // and NominalBetaSize 4. The names are then read back from pe, with beta
                    // formatted to two decimals.
                    pe.SystemOrificeDiameter = pe.CalculateOrificeBoreDiameter405C(pe.OrificeLineSize, pe.NominalBetaSize);
                    pe.CalculatedPipeDiameter = pe.CalculatePipeDiameter405C(pe.OrificeLineSize, pe.NominalBetaSize);
                    pe.NominalBetaName = pe.GetBetaByIndex().ToString("F2");
                    pe.LineSizeName = pe.GetLineSizeName();
                }
                
                // for 405P
                if (int.Parse(toolkitPE.PEDescription.PEID) == 50 || int.Parse(toolkitPE.PEDescription.PEID) == 51)
                {
                    // 405P (PEIDs 50 and 51) uses the nominal line size almost unchanged: sizes
                    // above 6 drop by one, so 8 becomes 7 and 11 becomes 10, while 1 to 6 are
                    // kept.
                    pe.OrificeLineSize = int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize);

                    if (pe.OrificeLineSize > 6)
                    {
                        pe.OrificeLineSize--;
                    }

                    // The 405P beta indexes differ from 405C: 7, 9 and 12 become 1, 2 and 3, since
                    // beta 11 is refused for these ids.
                    switch (int.Parse(toolkitPE.ProprietarySizingInfo.NominalBeta))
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

                    // The diameters derived from the indexes replace the toolkit orifice and pipe
                    // diameters copied earlier.
                    pe.SystemOrificeDiameter = pe.CalculateOrificeDiameter405P(pe.OrificeLineSize, pe.NominalBetaSize);
                    pe.CalculatedPipeDiameter = pe.CalculatePipeDiameter405P(pe.OrificeLineSize, pe.NominalBetaSize);
                    pe.NominalBetaName = pe.GetBetaByIndex().ToString("F2");
                    pe.LineSizeName = pe.GetLineSizeName();
                }

                // for 1595 Conditioning Orifice
                if (int.Parse(toolkitPE.PEDescription.PEID) == 53 ||
                    int.Parse(toolkitPE.PEDescription.PEID) == 54 ||
                    int.Parse(toolkitPE.PEDescription.PEID) == 55)
                {
                    // 1595 (PEIDs 53 to 55) maps line sizes below 7 by subtracting 3 and the
                    // others by subtracting 4, so 4 gives 1 and 8 gives 4. The beta index is beta
                    // minus 2, so 13 gives 11, the largest accepted, while 14 gives 12 and throws.
                    int nls = int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize);
                    pe.OrificeLineSize = nls - ((nls < 7) ? 3 : 4);
                    pe.NominalBetaSize = int.Parse(toolkitPE.ProprietarySizingInfo.NominalBeta) - 2;
                    if (pe.NominalBetaSize > 11)
                        throw new EAException("1595 Conditioning Orifice don't have NominalBetaSize more 13");
                    pe.NominalBetaName = pe.GetBetaByIndex().ToString("F2");
                    // For 1595 only the orifice bore is recalculated; the tube diameter keeps the
                    // toolkit value.
                    pe.SystemOrificeDiameter = pe.CalculateOrificeBoreDiameter1595(pe.OrificeLineSize, pe.NominalBetaSize);
                }

                // for 1195 Integral Orifice
                if (int.Parse(toolkitPE.PEDescription.PEID) == 35 ||
                    int.Parse(toolkitPE.PEDescription.PEID) == 36 ||
                    int.Parse(toolkitPE.PEDescription.PEID) == 37 ||
                    int.Parse(toolkitPE.PEDescription.PEID) == 76)
                {
                    // The 1195 ids (35, 36, 37 and 76) require a nominal line size, and it must be
                    // at most 3.
                    if (toolkitPE.ProprietarySizingInfo.NominalLineSize != null)
                    {
                        pe.PipeLineSize = int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize);
                        if (pe.PipeLineSize > 3)
                            throw new EAException("1195 Integral Orifice don't have NominalLineSize more 3");
                        // The chained assignment writes the calculated pipe diameter into both
                        // CalculatedPipeDiameter and SystemTubeDiameter, replacing the toolkit
                        // tube diameter set earlier.
                        pe.CalculatedPipeDiameter =
                            pe.SystemTubeDiameter = pe.CalculatePipeDiameter1195(pe.PipeLineSize);
                    }
                    else
                        throw new EAException("For 1195 Orifice Plate don't have NominalLineSize value");
                }
                // PEID 81 gets only the line size index, using the same formula as 1595; its
                // diameters stay as copied from the toolkit.
                if (int.Parse(toolkitPE.PEDescription.PEID) == 81)
                {
                    int nls = int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize);
                    pe.OrificeLineSize = nls - ((nls < 7) ? 3 : 4);
                }
            }

            

            #endregion Proprietary Sizing Info section
        }

        /// <summary>
        /// Range checks for PEID 88 on the diameters SetDataFor9295CustomBeta has just set. The
        /// tube must be above 0 and at most 12.5, the orifice from 0.1 up to 0.828 times the tube,
        /// and pe.Beta from 0.005 to 0.828. Example: a tube of 4 allows an orifice of up to 3.312.
        /// </summary>
        private void ValidateSizeAndBeta9295CustomBeta(ConfigInfo ci, PrimaryElement pe)
        {
            if (pe.SystemTubeDiameter > 12.5 || pe.SystemTubeDiameter <= 0)
                throw new EAException("Conditioning Orifice 9295 Custom Beta primary element has wrong Tube diameter");
            if (pe.SystemOrificeDiameter < 0.1 || pe.SystemOrificeDiameter > pe.SystemTubeDiameter*0.828)
                throw new EAException("Conditioning Orifice 9295 Custom Beta has the wrong Equivalent Orifice size");
            if (pe.Beta < 0.005 || pe.Beta > 0.828)
                throw new EAException("Conditioning Orifice 9295 Custom Beta has the wrong beta.");
        }

        /// <summary>
        /// Fills default coefficients per PEID only where the value is still exactly 0, so any
        /// non-zero value mapped earlier is kept. Ids not listed here are left unchanged.
        /// </summary>
        private void IsNeedSetToDefault(PrimaryElement pe, int peId)
        {
            switch(peId)
            {
                // PEID 2 defaults ConstantK to 0.6.
                case 2:
                    if (pe.ConstantK == 0)
                        pe.ConstantK = 0.6;

                    break;
                // These ids default CalibrationFactor to 1.0 when no positive factor was mapped.
                case 37:
                case 52:
                case 53:
                case 54:
                case 55:
                    if (pe.CalibrationFactor == 0)
                        pe.CalibrationFactor = 1.0;

                    break;
                // These ids default FlowCoefficient to 0.6.
                case 5:
                case 12:
                case 17:
                case 22:
                case 27:
                case 32:
                case 42:
                case 69:
                case 70:
                case 71:
                    if (pe.FlowCoefficient == 0)
                        pe.FlowCoefficient = 0.6;
                    
                    break;
                // PEIDs 63 and 68 use their own defaults of 0.985 and 0.95.
                case 63:
                    if (pe.FlowCoefficient == 0)
                        pe.FlowCoefficient = 0.985;

                    break;
                case 68:
                    if (pe.FlowCoefficient == 0)
                        pe.FlowCoefficient = 0.95;
                    
                    break;
            }
            
        }

        /// <summary>
        /// Category 1 elements get an empty name, category 2 elements take the name from pe.Names,
        /// and every other category takes the toolkit's PEDescription name.
        /// </summary>
        private void SetPrimaryElementName(PrimaryElement pe, string toolkitPeName)
        {
            switch (pe.Category)
            {
                case 1:
                    {
                        pe.Name = string.Empty;
                        break;
                    }
                case 2:
                    {
                        pe.Name = pe.Names.Name;
                        break;
                    }
                default:
                    {
                        pe.Name = toolkitPeName;
                        break;
                    }
            }
        }
        /// <summary>
        /// Calculate sum additional fields for <paramref name="pe"/> element
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <param name="pe">PrimaryElement</param>
        public void CalculateAdditionalParameters(Fluid f, PrimaryElement pe)
        {
            // Only category 1 elements get extra values here; for any other category the method
            // only creates the service.
            var djs = ServiceFactory.CreateInstance();
            if (pe.Category == 1)
            {
                // Type 9 elements, the type of table row 78, have their sensor size values
                // calculated before the K lookup and the beta below.
                if (pe.Type == 9)
                {
                    pe.CalculateSensorSizeValues585();
                }

                // The K value depends on the fluid, so f must be mapped before this method runs.
                // Only pe.Id 1 with type 9 or 12 asks the service for it, overwriting any
                // ConstantK taken from calibration data.
                if (pe.Id == 1)
                {
                    if (pe.Type == 9 || pe.Type == 12)
                    {
                        pe.ConstantK = djs.GetKValueForAnnubars(f, pe);
                    }
                }
                // BetaCorrected is 4 times the probe width divided by pi times the tube diameter.
                // Example: width 0.59 and diameter 3.068 give 2.36 / 9.638, about 0.245. A zero
                // tube diameter yields infinity or NaN instead of an exception.
                pe.BetaCorrected = 4*pe.ProbeWidth/(Math.PI*pe.SystemTubeDiameter);
            }
        }

        /// <summary>
        /// Checks PEID 87 input before the service call: line size 4 to 8 but not 7, meter schedule
        /// 3 to 6, beta 7, 9, 11 or 12, and identical orifice and pipe material ids. An absent line
        /// size, schedule or beta is replaced by "-1", so it fails the range checks instead of
        /// throwing in int.Parse.
        /// </summary>
        public void Validate9295StandardBeta(ConfigInfo ci, PrimaryElement pe)
        {
            var toolkitPE = ci.Dev3051SMV.PrimaryElement;
            if ((int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1") > 8) ||
                (int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1") < 4) ||
                (int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1") == 7))
                throw new EAException("Wrong NominalLineSize value in 9295 Standard Beta");
            if ((int.Parse(toolkitPE.ProprietarySizingInfo.MeterSchedule ?? "-1") > 6) ||
                (int.Parse(toolkitPE.ProprietarySizingInfo.MeterSchedule ?? "-1") < 3))
                throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
            // Accepted betas fall through to the break. Any other value, including the "-1" for an
            // absent beta, throws.
            switch (int.Parse(toolkitPE.ProprietarySizingInfo.NominalBeta ?? "-1"))
            {
                case (7):
                case (9):
                case (11):
                case (12):{}
                    break;
                default:
                    throw new EAException("Wrong Nominal Beta value in 9295 Standard Beta");
            }
            if (toolkitPE.PESizing == null || toolkitPE.PipeSizing == null || toolkitPE.PESizing.PEMaterial == null || toolkitPE.PipeSizing.PipeMaterial == null)
                throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta must be specified.");
            // Materials are compared as integers, so "5" and "05" count as the same material, and
            // non-numeric ids throw FormatException.
            if (int.Parse(toolkitPE.PESizing.PEMaterial) != int.Parse(toolkitPE.PipeSizing.PipeMaterial))
                throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta should be the same.");
        }

        /// <summary>
        /// Checks PEID 88 input. Line size must be 0 or 4 to 8 but not 7; an absent line size
        /// becomes "-1" and is refused. A schedule between 3 and 6 is required only when the line
        /// size is non-zero, and an absent schedule becomes "0" and fails. Beta is not checked here
        /// but in ValidateSizeAndBeta9295CustomBeta, after the diameters are set. The material
        /// rules are the same as in the standard beta check.
        /// </summary>
        public void Validate9295CustomBeta(ConfigInfo ci, PrimaryElement pe)
        {
            var toolkitPE = ci.Dev3051SMV.PrimaryElement;
            if ((int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1") > 8) ||
                ((int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1") < 4) && (int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1")!=0)) ||
                (int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1") == 7))
                throw new EAException("Wrong NominalLineSize value in 9295 Standard Beta");
            if (int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize ?? "-1") != 0)
            {
                if ((int.Parse(toolkitPE.ProprietarySizingInfo.MeterSchedule ?? "0") > 6) ||
                    (int.Parse(toolkitPE.ProprietarySizingInfo.MeterSchedule ?? "0") < 3))
                    throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
            }
            if (toolkitPE.PESizing == null || toolkitPE.PipeSizing == null || toolkitPE.PESizing.PEMaterial == null ||
                toolkitPE.PipeSizing.PipeMaterial == null)
                throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta must be specified.");
            if (int.Parse(toolkitPE.PESizing.PEMaterial) != int.Parse(toolkitPE.PipeSizing.PipeMaterial))
                throw new EAException("Materials for Conditioning Orifice 9295 Standard Beta should be the same.");
        }

        /// <summary>
        /// Sets PEID 87 sizes from lookup tables instead of toolkit dimensions. The line size
        /// selects the line size info. Line size plus schedule select the pipe schedule, whose
        /// meter tube becomes the tube diameter. Those two plus the nominal beta select the
        /// standard beta, whose equivalent orifice bore becomes the orifice diameter. A combination
        /// absent from either table throws EAException.
        /// </summary>
        public void SetDataFor9295StandardBeta(ConfigInfo ci, PrimaryElement pe)
        {
            var toolkitPE = ci.Dev3051SMV.PrimaryElement;
            pe.SelectedLineSize = LineSizesBuilder.GetLineSizeInfo((PrimaryElementID) int.Parse(toolkitPE.PEDescription.PEID),
                                                       int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize));
            pe.PipeSchedule = ScheduleBuilder.GetScheduleMeterInfo((PrimaryElementID) int.Parse(toolkitPE.PEDescription.PEID),
                                                       int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize),
                                                       int.Parse(toolkitPE.ProprietarySizingInfo.MeterSchedule));
            if (pe.PipeSchedule == null)
                throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
            pe.SystemTubeDiameter = pe.PipeSchedule.SystemMeterTube;
            pe.StandardBeta = Beta9295Builder.GetBetaSize(int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize),
                                                       int.Parse(toolkitPE.ProprietarySizingInfo.MeterSchedule),
                                                       int.Parse(toolkitPE.ProprietarySizingInfo.NominalBeta));

            if (pe.StandardBeta == null)
                throw new EAException("Wrong Standard Beta value in 9295 Standard Beta");
            pe.SystemOrificeDiameter = pe.StandardBeta.SystemEquivalentOrificeBore;
        }

        /// <summary>
        /// For PEID 88, the tube diameter comes from the schedule table when the selected line size
        /// has a non-zero ToolkitEnumeration, and otherwise from the toolkit pipe diameter. The
        /// orifice diameter is always the toolkit dimension.
        /// </summary>
        public void SetDataFor9295CustomBeta(ConfigInfo ci, PrimaryElement pe)
        {
            var toolkitPE = ci.Dev3051SMV.PrimaryElement;
            pe.SelectedLineSize = LineSizesBuilder.GetLineSizeInfo((PrimaryElementID) int.Parse(toolkitPE.PEDescription.PEID),
                                                       int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize));
            if (pe.SelectedLineSize.ToolkitEnumeration != 0)
            {
                pe.PipeSchedule =
                    ScheduleBuilder.GetScheduleMeterInfo((PrimaryElementID) int.Parse(toolkitPE.PEDescription.PEID),
                                                         int.Parse(toolkitPE.ProprietarySizingInfo.NominalLineSize),
                                                         int.Parse(toolkitPE.ProprietarySizingInfo.MeterSchedule));
                if (pe.PipeSchedule == null)
                    throw new EAException("Wrong MeterSchedule value in 9295 Standard Beta");
                pe.SystemTubeDiameter = pe.PipeSchedule.SystemMeterTube;
            }
            else
                pe.SystemTubeDiameter = ToDouble(toolkitPE.PipeSizing.PipeDiameter);
            pe.SystemOrificeDiameter = ToDouble(toolkitPE.PESizing.Dimension);
        }

        /// <summary>
        /// Maps from toolkit object <see cref="ConfigInfo"/> to <paramref name="f"/>
        /// </summary>
        /// <param name="ci">Toolkit object with data</param>
        /// <param name="f">Fluid</param>
        public void Map(ConfigInfo ci, Fluid f)
        {
            var djs = ServiceFactory.CreateInstance();

            var culture = new CultureInfo("en-US");

            // getting Xml document with input parameters for model
            var doc = FlowRepositoryXml.Instance.XmlDocument;

            var toolkitFluidSpec = ci.Dev3051SMV.FluidSpec;

            // An absent phase defaults to "3", and fluids 35, 36 and 94 are forced to "3" whatever
            // was sent. Both writes change the caller's ConfigInfo, not a local copy. This matches
            // ValidateFluid, which lets those three ids omit Phase.
            if (ci.Dev3051SMV.FluidSpec.Phase == null)
            {
                ci.Dev3051SMV.FluidSpec.Phase = "3";    //make it steam by default
            }

            var fluidId = int.Parse(toolkitFluidSpec.FluidID);
            // A non-numeric FluidID passes ValidateFluid's TryParse as 0 but throws
            // FormatException here.
            if (fluidId == 35 || fluidId == 36 || fluidId == 94)
            {
                ci.Dev3051SMV.FluidSpec.Phase = "3"; //make it steam for saturated steam cases
            }

            // Only a FluidNotFoundException inside the service error becomes an EAException. Every
            // other failure is rethrown as it is.
            try
            {
                // The phase string indexes Phases, so "3" passes STEAM. The -1 argument is handed
                // to the service unchanged.
                djs.GetFluidById(f, Phases[int.Parse(ci.Dev3051SMV.FluidSpec.Phase)],
                    fluidId, -1, doc, culture);
            }catch (Exception ex)
            {
                if(ex.InnerException is FluidNotFoundException)
                {
                    throw new EAException(ex.InnerException.Message);
                }
                throw;
            }

            #region Operating range for non-custom fluids

            // geting operating range from toolkit object
            var toolkitOpRange = ci.Dev3051SMV.OperatingRange;

            // Reference pressure, temperature and atmospheric pressure overwrite the loaded values
            // only when non-zero, so a toolkit 0 keeps the loaded value. Density uses its
            // Specified flag instead.
            if (toolkitFluidSpec.ReferencePressure != 0)
            {
                f.SystemReferencePressure = ToDouble(toolkitFluidSpec.ReferencePressure);
            }
            if (toolkitFluidSpec.ReferenceTemperature != 0)
            {
                f.SystemReferenceTemperature = ToDouble(toolkitFluidSpec.ReferenceTemperature);
            }
            if (toolkitFluidSpec.AtmosphericPressure != 0)
            {
                f.SystemAtmosphericPressure = ToDouble(toolkitFluidSpec.AtmosphericPressure);
            }
            if (toolkitFluidSpec.ReferenceDensitySpecified)
            {
                f.Density.SystemValue = ToDouble(toolkitFluidSpec.ReferenceDensity);
            }
            // The pressure range falls back to 14.696, 0.5 and 6170 when values are unspecified,
            // while unspecified temperatures keep whatever the fluid already had.
            f.PressureRange.SystemNominal = toolkitOpRange.NominalPressureSpecified ?
                ToDouble(toolkitOpRange.NominalPressure) : 14.696;

            f.PressureRange.SystemMinimum = toolkitOpRange.MinimumPressureSpecified ? 
                ToDouble(toolkitOpRange.MinimumPressure) : 0.5;
            f.PressureRange.SystemMaximum = toolkitOpRange.MaximumPressureSpecified ?
                ToDouble(toolkitOpRange.MaximumPressure) : 6170;
            if (toolkitOpRange.MaximumTemperatureSpecified)
            {
                f.TemperatureRange.SystemMaximum = ToDouble(toolkitOpRange.MaximumTemperature);
            }
            if (toolkitOpRange.MinimumTemperatureSpecified)
            {
                f.TemperatureRange.SystemMinimum = ToDouble(toolkitOpRange.MinimumTemperature);
            }
            if (toolkitOpRange.NominalTemperatureSpecified)
            {
                f.TemperatureRange.SystemNominal = ToDouble(toolkitOpRange.NominalTemperature);
            }
            // setting default values so that calculation would be correct
            if (f.Category == 17 || f.Category == 13)
            {
                // Categories 17 and 13 discard the toolkit pressure range and always use the
                // fallback values.
                f.PressureRange.SystemNominal = 14.696;
                f.PressureRange.SystemMinimum = 0.5;
                f.PressureRange.SystemMaximum = 6170;
            }

            // Category 9 gets a fixed temperature range of -100 to 1562, and its maximum pressure
            // drops to 800 when the nominal pressure is below 800. Example: nominal 500 with
            // maximum 6170 ends with maximum 800, while nominal 900 keeps 6170.
            if (f.Category == 9)
            {
                f.TemperatureRange.SystemMinimum = -100;
                f.TemperatureRange.SystemMaximum = 1562;
                if (f.PressureRange.SystemNominal < 800)
                {
                    f.PressureRange.SystemMaximum = 800;
                }
            }

            // Fluid 145 requires an IdealGas node with non-zero molecular weight, compressibility
            // and viscosity; a zero counts as absent.
            if (fluidId == 145)
            {
                if (ci.Dev3051SMV.IdealGas == null)
                {
                    throw new EAException("Can't find element IdealGas");
                }

                if (ci.Dev3051SMV.IdealGas.MolecularWeight == 0)
                {
                    throw new EAException("Can't find element MolecularWeight for IdealGas");
                }

                if (ci.Dev3051SMV.IdealGas.Compressibility == 0)
                {
                    throw new EAException("Can't find element Compressibility  for IdealGas");
                }

                if (ci.Dev3051SMV.IdealGas.Viscosity == 0)
                {
                    throw new EAException("Can't find element Viscosity  for IdealGas");
                }
            }

            // setting AGA data for custom gases
            var idealGasSpec = ci.Dev3051SMV.IdealGas;
            // Category 9 fluids take molecular weight, compressibility and viscosity from
            // IdealGas. For fluid 145, the checks above guarantee these are non-zero.
            if (f.Category == 9)
            {
                f.MolecularWeight = idealGasSpec.MolecularWeight;
                f.Compressibility.Value = idealGasSpec.Compressibility;
                f.Viscosity.SystemValue = idealGasSpec.Viscosity;
            }

            #endregion Operating range for non-custom fluids

            // setting density for steam or water as a stub that will be changed in 
            // FluidProperties service method
            if (FluidCategory.IsSteam(f.Category) || f.Phase == "LIQUID")
            {
                f.Density.SystemValue = 1.0;
                // The saturated steam ids derive one range from the other: fluid 36 turns each
                // pressure into its saturation temperature, and fluid 94 turns each temperature
                // into its saturation pressure. Fluid 35 and liquids keep both ranges. This runs
                // after all range defaults, so it works on the final values.
                if (f.Phase != "LIQUID" && f.ID != 35)
                {
                    // Calculate steam's nominal pressures for all of its saturated fluid instances
                    if (f.ID == 36)
                    {
                        var steamWater97Tsat = new SteamWater97Tsat(djs.GetFluidParamsByFluidEntity(f), null);
                        f.TemperatureRange.SystemNominal = steamWater97Tsat.Calculate(f.PressureRange.SystemNominal);
                        f.TemperatureRange.SystemMinimum = steamWater97Tsat.Calculate(f.PressureRange.SystemMinimum);
                        f.TemperatureRange.SystemMaximum = steamWater97Tsat.Calculate(f.PressureRange.SystemMaximum);
                    }
                    else if (f.ID == 94)
                    {
                        var steamWater97 =  new SteamWater97();
                        f.PressureRange.SystemNominal = steamWater97.Psat(f.TemperatureRange.SystemNominal);
                        f.PressureRange.SystemMinimum = steamWater97.Psat(f.TemperatureRange.SystemMinimum);
                        f.PressureRange.SystemMaximum = steamWater97.Psat(f.TemperatureRange.SystemMaximum);
                    }
                }
            }
            // Steam and category 17 fluids use the nominal pressure and temperature as reference
            // values, replacing the toolkit reference values set above. For fluids 36 and 94 these
            // include the derived saturation values.
            if (FluidCategory.IsSteam(f.Category) || f.Category == 17)
            {
                f.SystemReferencePressure = f.PressureRange.SystemNominal;
                f.SystemReferenceTemperature = f.TemperatureRange.SystemNominal;
            }
            #region Fluid specifications

            // Mapping AGADCM
            if (toolkitFluidSpec.AGADCM != null)
            {
                f.CompositionData = new CompositionData();
                // Each component with a non-zero mole percent becomes a composition point. Its
                // component id, molar mass and ideal heating value come from the f.Aga8Dcm
                // parameter whose FID matches the toolkit FluidID.
                foreach (ListElement element in toolkitFluidSpec.AGADCM)
                    if (element.MolePercent != 0)
                    {
                        //иначе ошибка при получении состава без выбора AGADMC
                        var point = new CompositionData.CompositionPoint();
                        //найти параметр характеризации по переданному element.FluidID
                        //значение молярной массы из него
                        CharacterizationParameter chp = f.Aga8Dcm.Params.Find(s => s.FID == int.Parse(element.FluidID));
                        point.Id = chp.CID;
                        point.Fid = int.Parse(element.FluidID);
                        point.Content = ToDouble(element.MolePercent);
                        point.MolecularWeight = chp.MolarMass;
                        point.IdealHeatingValue = chp.IdealHeatingValue;
                        f.CompositionData.Data.Add(point);
                    }
            }
            // When both AGAGCM1 and AGAGCM2 are present, only AGAGCM1 is used. The chosen list
            // must contain entries with FluidID 13, 14 and 9, because their mole percents are read
            // below without a null check; AGAGCM2 also needs an entry with FluidID 10.
            if (toolkitFluidSpec.AGAGCM1 != null || toolkitFluidSpec.AGAGCM2 != null)
            {
                // Mapping heutral components
                ListElement carbonDioxide = null;
                ListElement carbonMonoxide = null;
                ListElement dihydrogen = null;
                if (toolkitFluidSpec.AGAGCM1 != null)
                {
                    // AGAGCM1's heating value feeds both the fluid enthalpy and the GCM heating
                    // value.
                    f.Enthalpy.SystemValue = ToDouble(toolkitFluidSpec.AGAGCM1.HeatingValue);
                    f.AgaGcmData.RelativeDensity = ToDouble(toolkitFluidSpec.AGAGCM1.RelativeDensity);
                    // Components are found by their numeric FluidID, so a non-numeric id anywhere
                    // in the list throws FormatException.
                    carbonDioxide = Array.Find(toolkitFluidSpec.AGAGCM1.ListElement,
                            el => int.Parse(el.FluidID) == 13);
                    carbonMonoxide = Array.Find(toolkitFluidSpec.AGAGCM1.ListElement,
                            el => int.Parse(el.FluidID) == 14);
                    dihydrogen = Array.Find(toolkitFluidSpec.AGAGCM1.ListElement,
                            el => int.Parse(el.FluidID) == 9);
                    f.AgaGcmData.HeatingValue = ToDouble(toolkitFluidSpec.AGAGCM1.HeatingValue);
                }
                else if (toolkitFluidSpec.AGAGCM2 != null)
                {
                    f.AgaGcmData.RelativeDensity = ToDouble(toolkitFluidSpec.AGAGCM2.RelativeDensity);
                    carbonDioxide = Array.Find(toolkitFluidSpec.AGAGCM2.ListElement,
                            el => int.Parse(el.FluidID) == 13);
                    carbonMonoxide = Array.Find(toolkitFluidSpec.AGAGCM2.ListElement,
                            el => int.Parse(el.FluidID) == 14);
                    dihydrogen = Array.Find(toolkitFluidSpec.AGAGCM2.ListElement,
                            el => int.Parse(el.FluidID) == 9);
                    var ne2 = Array.Find(toolkitFluidSpec.AGAGCM2.ListElement,
                            el => int.Parse(el.FluidID) == 10);
                    f.AgaGcmData.MolePercentN2 = ne2.MolePercent;
                }
                
                f.AgaGcmData.MolePercentCo2 = ToDouble(carbonDioxide.MolePercent);
                f.AgaGcmData.MolePercentCo = ToDouble(carbonMonoxide.MolePercent);
                f.AgaGcmData.MolePercentH2 = ToDouble(dihydrogen.MolePercent);
                
            }

            #endregion Fluid specifications

            #region Custom Fluid Specifications

            // Custom Liquid
            if(toolkitFluidSpec.CustomLiquidT != null)
            {
                // The custom liquid branch is chosen when CustomLiquidT is present, not by fluid
                // id. ValidateFluid demands CustomLiquidT, with seven density and five viscosity
                // entries, only for fluid 33.
                if(!string.IsNullOrEmpty(toolkitFluidSpec.Name))
                    f.Name = toolkitFluidSpec.Name;
                else
                    f.Name = "Custom Liquid [Density(T)]";
                // Reference point 0 pairs the custom reference density with the fluid spec's
                // reference temperature, and the same density becomes the fluid's density.
                f.CustomLiquidTData.ReferencePoint[0].SystemDensity =
                    ToDouble(toolkitFluidSpec.CustomLiquidT.ReferenceDensity);
                f.CustomLiquidTData.ReferencePoint[0].SystemTemperature =
                    ToDouble(toolkitFluidSpec.ReferenceTemperature);
                f.Density.SystemValue = toolkitFluidSpec.CustomLiquidT.ReferenceDensity;

                int j = 0;
                // When a list is sent, the existing points are cleared and rebuilt with indexes
                // counting from 0. Without a list, the existing points remain.
                if (toolkitFluidSpec.CustomLiquidT.DensityList != null)
                {
                    f.CustomLiquidTData.DensityPoints.Clear();

                    foreach (var d in toolkitFluidSpec.CustomLiquidT.DensityList)
                    {
                        var result = new LiquidDensityPoint(j++);
                        result.SystemDensity = ToDouble(d.DensityCompressibility);
                        result.SystemTemperature = ToDouble(d.Temperature);
                        f.CustomLiquidTData.DensityPoints.Add(result);
                    }
                }
                j = 0;
                if(toolkitFluidSpec.CustomLiquidT.ViscosityList != null)
                {
                    f.CustomLiquidTData.ViscosityPoints.Clear();

                    foreach(var v in toolkitFluidSpec.CustomLiquidT.ViscosityList)
                    {
                        var result = new LiquidViscosityPoint(j++);
                        result.SystemTemperature = ToDouble(v.Temperature);
                        result.SystemViscosity = ToDouble(v.Viscosity);
                        f.CustomLiquidTData.ViscosityPoints.Add(result);
                    }
                }
            }
            // Custom gas
            if (toolkitFluidSpec.CustomGas != null)
            {
                // The custom gas data is rebuilt from scratch on each call. Molecular weight is
                // set first because the compressibility conversions below use it.
                if (!string.IsNullOrEmpty(toolkitFluidSpec.Name))
                    f.Name = toolkitFluidSpec.Name;
                else
                    f.Name = "Custom Gas";
                var djserv = ServiceFactory.CreateInstance();
                f.CustomGasData = new CustomGasData();
                f.MolecularWeight = ToDouble(toolkitFluidSpec.CustomGas.MolecularWeight);
                f.IsentropicExponent.Value = ToDouble(toolkitFluidSpec.CustomGas.IsentropicExponent);

                // Mapping reference data
                f.CustomGasData.ReferenceData = new BindingList<CustomGasPoint>();
                // The reference point takes its pressure and temperature from the fluid spec.
                var crp = new CustomGasPoint(0);
                crp.SystemPressure = ToDouble(toolkitFluidSpec.ReferencePressure);
                crp.SystemTemperature = ToDouble(toolkitFluidSpec.ReferenceTemperature);
                // Mode 1 gives the reference density and derives compressibility from pressure,
                // temperature, density and molecular weight. Mode 2 gives compressibility and
                // derives density. Any other mode throws.
                if (toolkitFluidSpec.CustomGas.DensityOrCompressibility == 1)
                {
                    crp.Density = ToDouble(toolkitFluidSpec.CustomGas.ReferenceDensityCompressibility);
                    crp.Compressibility = CompressibilityFromDensity.Calculate(crp.SystemPressure, crp.SystemTemperature, crp.Density,
                                   f.MolecularWeight);
                    f.Density.SystemValue = crp.Density;
                }
                else if (toolkitFluidSpec.CustomGas.DensityOrCompressibility == 2)
                {
                    crp.Compressibility = ToDouble(toolkitFluidSpec.CustomGas.ReferenceDensityCompressibility);
                    // Compressibility is stored on f before the converter is built, because the
                    // converter receives fluid parameters taken from f.
                    f.Compressibility.Value = crp.Compressibility;
                    var densityFromComp = new DensityFromCompressibility(djserv.GetFluidParamsByFluidEntity(f), null);
                    crp.Density = densityFromComp.Calculate(crp.SystemPressure, crp.SystemTemperature);
                    f.Density.SystemValue = crp.Density;
                }
                else
                {
                    throw new EAException("The value DensityOrCompressibility must be 1 or 2");
                }

                // ReferenceData holds exactly this one reference point.
                f.CustomGasData.ReferenceData.Add(crp);
                // Adding data to collection
                int i = 0;
                if (toolkitFluidSpec.CustomGas.DensityList != null)
                {
                    f.CustomGasData.Data = new BindingList<CustomGasPoint>();
                    
                    // ValidateFluid requires 63 density entries for fluid 16. Each entry becomes a
                    // point numbered from 0, converted in the same mode as the reference point.
                    foreach (var item in toolkitFluidSpec.CustomGas.DensityList)
                    {
                        var point = new CustomGasPoint(i++);
                        
                        point.SystemPressure = ToDouble(item.Pressure);
                        point.SystemTemperature = ToDouble(item.Temperature);

                        if (toolkitFluidSpec.CustomGas.DensityOrCompressibility == 1)
                        {
                            point.Density = ToDouble(item.DensityCompressibility);
                            point.Compressibility =
                                CompressibilityFromDensity.Calculate(point.SystemPressure, point.SystemTemperature,
                                                                     point.Density,
                                                                     f.MolecularWeight);
                        }
                        else
                        {
                            point.Compressibility = ToDouble(item.DensityCompressibility);
                            // Mode 2 briefly puts each point's compressibility on f so the
                            // converter sees it, then restores the saved value, so f keeps the
                            // reference compressibility after the loop.
                            var bpResult = f.Compressibility.Value;
                            f.Compressibility.Value = point.Compressibility;
                            var densityFromComp = new DensityFromCompressibility(djserv.GetFluidParamsByFluidEntity(f), null);
                            point.Density = densityFromComp.Calculate(point.SystemPressure, point.SystemTemperature);
                            f.Compressibility.Value = bpResult;
                        }
                        f.CustomGasData.Data.Add(point);
                    }
                }

                // Adding viscosity collection
                i = 0;
                // Viscosity points are numbered from 0 with their own counter; ValidateFluid
                // requires five of them for fluid 16.
                if (toolkitFluidSpec.CustomGas.ViscosityList != null)
                {
                    f.CustomGasData.ViscosityData = new BindingList<ViscosityPoint>();
                    int counter = 0;
                    foreach (var viscosity in toolkitFluidSpec.CustomGas.ViscosityList)
                    {
                        var point = new ViscosityPoint();
                        point.Counter = counter++;
                        point.Temperature = ToDouble(viscosity.Temperature);
                        point.Viscosity = ToDouble(viscosity.Viscosity);
                        f.CustomGasData.ViscosityData.Add(point);
                    }
                }
            }

            #endregion Custom Fluid Specifications
        }

        /// <summary>
        /// Calculate all params from <see cref="ConfigInfo"/> for <paramref name="f"/> and <paramref name="pe"/>
        /// </summary>
        /// <param name="ci">Toolkit object</param>
        /// <param name="f">Fluid</param>
        /// <param name="cfp">Calculated properties for <paramref name="f"/></param>
        /// <param name="pe">PrimaryElement</param>
        public void Map(ConfigInfo ci, Fluid f, ref CalculatedFluidProperties cfp, PrimaryElement pe)
        {
            // validating input object
            ValidateInputData(ci);

            // Getting data for <see cref="Fluid"/> element from server.
            Map(ci, f);
            // The fluid is mapped before the element. CalculateAdditionalParameters then needs
            // both, because the annubar K lookup takes the fluid.
            Map(ci, pe);
            CalculateAdditionalParameters(f, pe);

            // Getting service
            var djs = ServiceFactory.CreateInstance();

            // calculating output params
            cfp = new CalculatedFluidProperties();
            // cfp ends as the result of CalculateFluidProps, which receives the properties from
            // GetCalculatedFluidProps. Because cfp is passed by ref, the caller's variable is
            // replaced.
            cfp = djs.GetCalculatedFluidProps(f);
            cfp = djs.CalculateFluidProps(f, pe, cfp);

            // calculatinf differnce with refrence equations
            djs.GetRefFluidProps(f, pe);
        }

        /// <summary>
        /// Checks the request from the top down and stops at the first failure: ConfigInfo, then
        /// Dev3051SMV, then the fluid spec, then the primary element.
        /// </summary>
        private void ValidateInputData(ConfigInfo ci)
        {
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            // ReSharper disable HeuristicUnreachableCode
            if (ci == null)
            {
                throw new EAException("Can't find element ConfigInfo");
            }
            if (ci.Dev3051SMV == null)
            {
                throw new EAException("Can't find element Dev3051SMV");
            }
            if (ci.Dev3051SMV.FluidSpec != null)
            {
                ValidateFluid(ci);
            }
            else
            {
                throw new EAException("Can't find element FluidSpec");
            }

            if (ci.Dev3051SMV.PrimaryElement != null)
            {
                ValidatePrimaryElement(ci);
            }
            else
            {
                throw new EAException("Can't find element PrimaryElement");
            }
            // ReSharper restore HeuristicUnreachableCode
            // ReSharper restore ConditionIsAlwaysTrueOrFalse
        }

        private void ValidateFluid(ConfigInfo ci)
        {
            int i = 0;
            if (!String.IsNullOrEmpty(ci.Dev3051SMV.FluidSpec.FluidID))
            {
                // TryParse leaves i at 0 when FluidID is not numeric, so such a value skips every
                // id-specific check below and is rejected later by Map's int.Parse.
                int.TryParse(ci.Dev3051SMV.FluidSpec.FluidID, out i);
            }
            else
            {
                throw new EAException("The value FluidId not found");
            }

            // Phase may be omitted only for fluids 35, 36 and 94, the ids that Map forces to
            // steam.
            if (string.IsNullOrEmpty(ci.Dev3051SMV.FluidSpec.Phase) && i != 36 && i != 94 && i!=35)
            {
                throw new EAException("The value Phase not found");
            }

            // Fluid 16 is checked for custom gas data. Zero values count as absent, and the
            // density and viscosity lists must have exactly 63 and 5 entries.
            if (i == 16)
            {
                // checking parameters for custom gas
                if (ci.Dev3051SMV.FluidSpec.CustomGas == null)
                {
                    throw new EAException("Can't find element CustomGas");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.DensityOrCompressibility != 1 &&
                    ci.Dev3051SMV.FluidSpec.CustomGas.DensityOrCompressibility != 2)
                {
                    throw new EAException("The DensityOrCompressibility value must be 1 or 2");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.MolecularWeight == 0)
                {
                    throw new EAException("The MolecularWeight value isn't found");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.ReferenceDensityCompressibility == 0)
                {
                    throw new EAException("The ReferenceDensityCompressibility value isn't found");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.IsentropicExponent == 0)
                {
                    throw new EAException("The IsentropicExponent value isn't found");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.DensityList == null)
                {
                    throw new EAException("Can't find element DensityList for custom gas");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.DensityList.Length != 63)
                {
                    throw new EAException("There must be 63 DensityList elements in the list");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.ViscosityList == null)
                {
                    throw new EAException("Can't find element ViscosityList for custom gas");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomGas.ViscosityList.Length != 5)
                {
                    throw new EAException("There must be 5 ViscosityList elements in the list");
                }
            }

            // Ids 1 and 4 need AGADCM, ids 2 and 5 need AGAGCM1 with a non-zero heating value and
            // relative density, and id 3 needs AGAGCM2.
            if((i == 1) || (i == 4))
            {
                // checking parameters for AGA DCM
                if (ci.Dev3051SMV.FluidSpec.AGADCM == null)
                {
                    throw new EAException("Can't find element AGADCM");
                }
            }

            if(i == 2 || i == 5)
            {
                // checking parameters for AGA GCM 1
                if (ci.Dev3051SMV.FluidSpec.AGAGCM1 == null)
                {
                    throw new EAException("Can't find element AGAGCM1");
                }

                if (ci.Dev3051SMV.FluidSpec.AGAGCM1.HeatingValue == 0)
                {
                    throw new EAException("The HeatingValue value isn't found");
                }

                if (ci.Dev3051SMV.FluidSpec.AGAGCM1.RelativeDensity == 0)
                {
                    throw new EAException("The RelativeDensity value isn't found");
                }

                if (ci.Dev3051SMV.FluidSpec.AGAGCM1.ListElement == null)
                {
                    throw new EAException("Can't find element ListElement");
                }
            }

            if(i == 3)
            {
                // checking parameters for AGA GCM 2
                if (ci.Dev3051SMV.FluidSpec.AGAGCM2 == null)
                {
                    throw new EAException("Can't find element AGAGCM2");
                }

                if (ci.Dev3051SMV.FluidSpec.AGAGCM2.RelativeDensity == 0)
                {
                    throw new EAException("The RelativeDensity value isn't found");
                }

                if (ci.Dev3051SMV.FluidSpec.AGAGCM2.ListElement == null)
                {
                    throw new EAException("Can't find element ListElement");
                }
            }

            // Fluid 33 needs custom liquid data with a non-zero reference density and exactly 7
            // density and 5 viscosity entries.
            if (i == 33)
            {
                // checking parameters for custom liquid
                if (ci.Dev3051SMV.FluidSpec.CustomLiquidT == null)
                {
                    throw new EAException("Can't find element CustomLiquidT");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.ReferenceDensity == 0)
                {
                    throw new EAException("The RelativeDensity value isn't found");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.DensityList == null)
                {
                    throw new EAException("Can't find element DensityList for custom liquid");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.DensityList.Length != 7)
                {
                    throw new EAException("There must be 7 DensityList elements in the list");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.ViscosityList == null)
                {
                    throw new EAException("Can't find element ViscosityList for custom liquid");
                }

                if (ci.Dev3051SMV.FluidSpec.CustomLiquidT.ViscosityList.Length != 5)
                {
                    throw new EAException("There must be 5 ViscosityList elements in the list");
                }
            }
        }

        /// <summary>
        /// Requires a PEDescription with a PEID from 0 to 88, the row range of PeKeys.
        /// </summary>
        private void ValidatePrimaryElement(ConfigInfo ci)
        {
            if (ci.Dev3051SMV.PrimaryElement.PEDescription != null)
            {
                if (!string.IsNullOrEmpty(ci.Dev3051SMV.PrimaryElement.PEDescription.PEID))
                {
                    int i = -1;
                    // TryParse overwrites the -1 with 0 when PEID is not numeric, so such a value
                    // passes the range check and fails later in Map's int.Parse.
                    int.TryParse(ci.Dev3051SMV.PrimaryElement.PEDescription.PEID, out i);

                    if (i < 0 || i > 88)
                    {
                        throw new EAException("The PEID value must be between 0 and 88");
                    }

                    // && binds tighter than ||, so this covers PEIDs 8 to 12 and 18 to 20, the
                    // category 2 rows with types 1 and 3, which must carry a JT node.
                    if (i >= 8 && i <= 12 || i >= 18 && i < 21)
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

        #endregion implementation of IToolkitService

        #region Private methods

        #region Convert methods

        // I don't know why but with Convert.ToDouble I lost some precision
        // so I implemented necessary methods myself
        private static double ToDouble(float value)
        {
            // Going through decimal keeps the float's short decimal form: 0.1f becomes decimal 0.1
            // and then double 0.1, whereas a direct cast gives 0.100000001490116. The decimal
            // conversion keeps at most 7 significant digits, and a float beyond decimal's range,
            // or NaN, throws OverflowException.
            return (double)((decimal)value);
        }

        #endregion Convert methods

        #endregion Private methods
    }
}
