/*
 * Reads primary element configuration from the flow repository XML into PrimaryElement objects.
 * GetPe resets the element and stores the category, type and id it is given. It then builds an
 * XPath to the matching PrimaryElementProperty node and fills, in order, materials with their TEC
 * values, beta limits, sensor sizes, limits, equation settings and pipe schedules. After that it
 * resolves display names and raises a "ReadyToBeDisplayed" notification. Optional attributes go
 * through IsValid, so an empty value counts as absent. Doubles are parsed with the caller's
 * CultureInfo, while int.Parse calls use the current culture. GetAllMaterials adds every
 * repository material to both material lists.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

using Velledex.EA.Entities;

namespace Velledex.EA.DataAccess
{
    /// <summary>
    /// Class which implements all Data access for Primary Element information.
    /// </summary>
    public class PeDac
    {

        /// <summary>
        /// Loads the given PE instance with its relevant data from the given flow doc.
        /// Also saves the information to various object level properties, where approriate.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="CatId"></param>
        /// <param name="TypeId"></param>
        /// <param name="ElemId"></param>
        /// <param name="FlowDoc"></param>
        /// <param name="Info"></param>
        /// <returns></returns>
        public PrimaryElement GetPe(PrimaryElement e, int CatId, int TypeId, int ElemId, XmlDocument FlowDoc, CultureInfo Info)
        {
            /// Clear out the old values & relations.
            e.ClearAll();
            // reset the PE's CTI combo
            e.Category = CatId;
            // The element keeps the type and id exactly as given, apart from the two cases below.
            e.Type = TypeId;
            e.Id = ElemId;
            // For category 1 with type 9 or type 12, an id of -1 is stored as 1. This makes the
            // stored id agree with the PEId the lookup path uses. For every other combination a -1
            // id stays on the element.
            if ((e.Category == 1) && (e.Type == 9) && (e.Id == -1))
            {
                e.Id = 1;
            }
            if ((e.Category == 1) && (e.Type == 12) && (e.Id == -1))
            {
                e.Id = 1;
            }

            // The base path for every per-element lookup below: Materials, SensorSize, Limits and
            // Equations.
            string pePath;
            /// Set up the Path to PE material & tube material 
            if (CatId != -1)
            {
                // An ElemId of -1 is looked up as PEId 1. For example, CatId 2, TypeId 6, ElemId
                // -1 builds [@CategoryId='2' and @TypeId='6' and @PEId='1'].
                pePath = string.Format("FlowRepository/PrimaryElements/PrimaryElementProperty[@CategoryId='{0}' and @TypeId='{1}' and @PEId='{2}']", CatId, TypeId, (ElemId == -1) ? 1 : ElemId);
            }
            else
            {
                // With no category, only PEId is matched, and here it is ElemId 0 (not -1) that
                // maps to 1. If several properties share that PEId, SelectSingleNode takes the
                // first one in document order.
                pePath = string.Format("FlowRepository/PrimaryElements/PrimaryElementProperty[@PEId='{0}']", (ElemId == 0) ? 1 : ElemId);
            }
            // When no property node matches, every sub-path below also finds nothing, and each
            // section falls back to its own default.
            string peMatPath = pePath + "/Materials";

            /// Load PE Material lookups and tube Material lookups
            XmlNode MaterialNode = FlowDoc.SelectSingleNode(peMatPath);
            string[] PEMaterials, MeterTubeMaterials;
            // When a Materials node exists, both PEList and MeterTubeList are required. A missing
            // one makes .Value throw.
            if (MaterialNode != null)
            {
                //Material List for the PrimaryElement

                PEMaterials = MaterialNode.Attributes["PEList"].Value.Split(new char[1] { ',' });
                // Each entry in the comma-separated list, for example "1,3", must equal the Id of
                // a PEMaterial. If it doesn't, Node1 is null and reading its Name throws. The
                // entry must also parse as an integer.
                foreach (string strpemat in PEMaterials)
                {
                    XmlNode Node1 = FlowDoc.SelectSingleNode(string.Format("FlowRepository/PrimaryElements/PrimaryElementMaterials/PEMaterial[@Id = '{0}']", strpemat));
                    Material m = new Material();
                    m.Id = int.Parse(strpemat);
                    m.Name = Node1.Attributes["Name"].Value;
                    XmlNode AGA3Node;
                    // Only category 2, type 6 reads the AGA3 child for thermal coefficients. Every
                    // other element reads NonAGA3.
                    if ((e.Category == 2) && (e.Type == 6))
                    {
                        AGA3Node = Node1.SelectSingleNode("AGA3");
                    }
                    else
                    {
                        AGA3Node = Node1.SelectSingleNode("NonAGA3");
                    }
                    // When the chosen child is missing, SetTec is not called and the material
                    // keeps its own defaults.
                    if (AGA3Node != null)
                    {
                        // Any TEC attribute that is missing or empty leaves 0.0 in its slot. For
                        // example, TEC1="1.2e-5" with no TEC2 gives slot 0 = 1.2e-5 and slot 1 =
                        // 0.
                        double[] tecs = new double[4];
                        if (IsValid(AGA3Node.Attributes["TEC1"]))
                        {
                            tecs[0] = double.Parse(AGA3Node.Attributes["TEC1"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC2"]))
                        {
                            tecs[1] = double.Parse(AGA3Node.Attributes["TEC2"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC3"]))
                        {
                            tecs[2] = double.Parse(AGA3Node.Attributes["TEC3"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC4"]))
                        {
                            tecs[3] = double.Parse(AGA3Node.Attributes["TEC4"].Value, Info);
                        }
                        m.SetTec(tecs);
                    }
                    e.AllPeMaterials.Add(m);
                }

                //Meter Tube Material List for the PrimaryElement
                MeterTubeMaterials = MaterialNode.Attributes["MeterTubeList"].Value.Split(new char[1] { ',' });
                // The tube list is resolved against the same PEMaterial table. An id that appears
                // in both lists produces two separate Material objects.
                foreach (string strtubemat in MeterTubeMaterials)
                {
                    XmlNode Node1 = FlowDoc.SelectSingleNode(string.Format("FlowRepository/PrimaryElements/PrimaryElementMaterials/PEMaterial[@Id = '{0}']", strtubemat));
                    Material m = new Material();
                    m.Id = int.Parse(strtubemat);
                    m.Name = Node1.Attributes["Name"].Value;
                    XmlNode AGA3Node;
                    if ((e.Category == 2) && (e.Type == 6))
                    {
                        AGA3Node = Node1.SelectSingleNode("AGA3");
                    }
                    else
                    {
                        AGA3Node = Node1.SelectSingleNode("NonAGA3");
                    }
                    if (AGA3Node != null)
                    {
                        double[] tecs = new double[4];
                        if (IsValid(AGA3Node.Attributes["TEC1"]))
                        {
                            tecs[0] = double.Parse(AGA3Node.Attributes["TEC1"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC2"]))
                        {
                            tecs[1] = double.Parse(AGA3Node.Attributes["TEC2"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC3"]))
                        {
                            tecs[2] = double.Parse(AGA3Node.Attributes["TEC3"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC4"]))
                        {
                            tecs[3] = double.Parse(AGA3Node.Attributes["TEC4"].Value, Info);
                        }
                        m.SetTec(tecs);
                    }
                    e.AllTubeMaterials.Add(m);
                }
            }
            else
            {
                // In the absence of list, get ALL materials in repository
                foreach (XmlNode matNode in FlowDoc.SelectNodes("FlowRepository/PrimaryElements/PrimaryElementMaterials/PEMaterial"))
                {
                    // Here Id must be an integer string and Name must be present on every
                    // PEMaterial.
                    Material m = new Material();
                    m.Id = int.Parse(matNode.Attributes["Id"].Value);
                    m.Name = matNode.Attributes["Name"].Value;
                   XmlNode AGA3Node;
                    if ((e.Category == 2) && (e.Type == 6))
                    {
                        AGA3Node = matNode.SelectSingleNode("AGA3");
                    }
                    else
                    {
                        AGA3Node = matNode.SelectSingleNode("NonAGA3");
                    }
                    if (AGA3Node != null)
                    {
                        double[] tecs = new double[4];
                        if (IsValid(AGA3Node.Attributes["TEC1"]))
                        {
                            tecs[0] = double.Parse(AGA3Node.Attributes["TEC1"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC2"]))
                        {
                            tecs[1] = double.Parse(AGA3Node.Attributes["TEC2"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC3"]))
                        {
                            tecs[2] = double.Parse(AGA3Node.Attributes["TEC3"].Value, Info);
                        }
                        if (IsValid(AGA3Node.Attributes["TEC4"]))
                        {
                            tecs[3] = double.Parse(AGA3Node.Attributes["TEC4"].Value, Info);
                        }
                        m.SetTec(tecs);
                    }
                    // Unlike the listed case, the same Material instance goes into both lists, so
                    // a change made through one list shows in the other.
                    e.AllPeMaterials.Add(m);
                    e.AllTubeMaterials.Add(m);
                }
            }

            /// Load Beta limits
            string BetaPath = "FlowRepository/PrimaryElements/BetaLimits";
            // BetaLimits is global, not per element. Its error limits are read first, and the
            // Limits section below may overwrite them.
            MaterialNode = FlowDoc.SelectSingleNode(BetaPath);
            // Only if node present
            if (MaterialNode != null)
            {
                // When the global node or an attribute is missing, the beta error value is
                // whatever ClearAll left.
                if (IsValid(MaterialNode.Attributes["BetaMinimumError"]))
                {
                    e.BetaMinimumError = double.Parse(MaterialNode.Attributes["BetaMinimumError"].Value, Info);
                }
                if (IsValid(MaterialNode.Attributes["BetaMaximumError"]))
                {
                    e.BetaMaximumError = double.Parse(MaterialNode.Attributes["BetaMaximumError"].Value, Info);
                }
            }


            /// Load SensorSize
            string SensorPath = pePath + "/SensorSize";
            // Sensor size values that are missing or empty are left unchanged; they do not get
            // open bounds.
            MaterialNode = FlowDoc.SelectSingleNode(SensorPath);

            //Only if node present
            if (MaterialNode != null)
            {
                if (IsValid(MaterialNode.Attributes["C1"]))
                {
                    e.C1 = double.Parse(MaterialNode.Attributes["C1"].Value, Info);
                }
                if (IsValid(MaterialNode.Attributes["C2"]))
                {
                    e.C2 = double.Parse(MaterialNode.Attributes["C2"].Value, Info);
                }
                if (IsValid(MaterialNode.Attributes["C3"]))
                {
                    e.C3 = double.Parse(MaterialNode.Attributes["C3"].Value, Info);
                }
                if (IsValid(MaterialNode.Attributes["ProbeWidth"]))
                {
                    e.ProbeWidth = double.Parse(MaterialNode.Attributes["ProbeWidth"].Value, Info);
                }
            }
            /// Load Limits
            string LimitsPath = pePath + "/Limits";
            MaterialNode = FlowDoc.SelectSingleNode(LimitsPath);
            // Only if node present
            if (MaterialNode != null)
            {
                // With a Limits node present, each missing or empty minimum becomes
                // double.MinValue and each missing or empty maximum becomes double.MaxValue, so
                // that check never fails.
                if (IsValid(MaterialNode.Attributes["PEDiameterMinimum"]))
                {
                    e.PeDiameterMinimum = double.Parse(MaterialNode.Attributes["PEDiameterMinimum"].Value, Info);
                }
                else
                {
                    e.PeDiameterMinimum = double.MinValue;
                }
                if (IsValid(MaterialNode.Attributes["MeterDiameterMinimum"]))
                {
                    e.MeterDiameterMinimum = double.Parse(MaterialNode.Attributes["MeterDiameterMinimum"].Value, Info);
                }
                else
                {
                    e.MeterDiameterMinimum = double.MinValue;
                }
                if (IsValid(MaterialNode.Attributes["MeterDiameterMaximum"]))
                {
                    e.MeterDiameterMaximum = double.Parse(MaterialNode.Attributes["MeterDiameterMaximum"].Value, Info);
                }
                else
                {
                    e.MeterDiameterMaximum = double.MaxValue;
                }
                if (IsValid(MaterialNode.Attributes["BetaMinimumWarn"]))
                {
                    e.BetaMinimumWarn = double.Parse(MaterialNode.Attributes["BetaMinimumWarn"].Value, Info);
                }
                else
                {
                    e.BetaMinimumWarn = double.MinValue;
                }
                if (IsValid(MaterialNode.Attributes["BetaMaximumWarn"]))
                {
                    e.BetaMaximumWarn = double.Parse(MaterialNode.Attributes["BetaMaximumWarn"].Value, Info);
                }
                else
                {
                    e.BetaMaximumWarn = double.MaxValue;
                }
                // Per-element error limits override the global ones read earlier. A missing
                // attribute here keeps the global value instead of opening the bound.
                if (IsValid(MaterialNode.Attributes["BetaMinimumError"]))
                {
                    e.BetaMinimumError = double.Parse(MaterialNode.Attributes["BetaMinimumError"].Value, Info);
                }
                if (IsValid(MaterialNode.Attributes["BetaMaximumError"]))
                {
                    e.BetaMaximumError = double.Parse(MaterialNode.Attributes["BetaMaximumError"].Value, Info);
                }
            }
            else
            {
                // With no Limits node the limits become open bounds, except global beta error
                // limits read earlier.
                XmlNode betaNode = FlowDoc.SelectSingleNode(BetaPath);
                e.PeDiameterMinimum = double.MinValue;
                e.MeterDiameterMinimum = double.MinValue;
                e.MeterDiameterMaximum = double.MaxValue;
                e.BetaMinimumWarn = double.MinValue;
                e.BetaMaximumWarn = double.MaxValue;
                // A global attribute that is present but empty counts as missing and is opened
                // too.
                if ((betaNode == null) || !IsValid(betaNode.Attributes["BetaMinimumError"]))
                {
                    e.BetaMinimumError = double.MinValue;
                }
                if ((betaNode == null) || !IsValid(betaNode.Attributes["BetaMaximumError"]))
                {
                    e.BetaMaximumError = double.MaxValue;
                }
            }

            /// Load Equation defaults
            string equPath = pePath + "/Equations/DischargeCoefficient";
            // DischargeCoefficient reads no Increment. Degree and Points must be integer strings.
            MaterialNode = FlowDoc.SelectSingleNode(equPath);
            if (MaterialNode != null)
            {
                if (IsValid(MaterialNode.Attributes["EquationName"]))
                {
                    e.DischargeCoefficient.EquationName = MaterialNode.Attributes["EquationName"].Value;
                }
                if (IsValid(MaterialNode.Attributes["Degree"]))
                {
                    e.DischargeCoefficient.Degree = int.Parse(MaterialNode.Attributes["Degree"].Value);
                }
                if (IsValid(MaterialNode.Attributes["Points"]))
                {
                    e.DischargeCoefficient.Points = int.Parse(MaterialNode.Attributes["Points"].Value);
                }
            }
            equPath = pePath + "/Equations/EdSq";
            MaterialNode = FlowDoc.SelectSingleNode(equPath);
            if (MaterialNode != null)
            {
                if (IsValid(MaterialNode.Attributes["EquationName"]))
                {
                    e.Ed2.EquationName = MaterialNode.Attributes["EquationName"].Value;
                }
                if (IsValid(MaterialNode.Attributes["Degree"]))
                {
                    e.Ed2.Degree = int.Parse(MaterialNode.Attributes["Degree"].Value);
                }
                if (IsValid(MaterialNode.Attributes["Points"]))
                {
                    e.Ed2.Points = int.Parse(MaterialNode.Attributes["Points"].Value);
                }
                // The EdSq Increment goes through int.Parse, so it must be a whole number. The
                // GasExpansion and PipeD increments are read as decimals in Info's format.
                if (IsValid(MaterialNode.Attributes["Increment"]))
                {
                    e.Ed2.Increment = int.Parse(MaterialNode.Attributes["Increment"].Value);
                }
            }
            equPath = pePath + "/Equations/GasExpansion";
            MaterialNode = FlowDoc.SelectSingleNode(equPath);
            if (MaterialNode != null)
            {
                if (IsValid(MaterialNode.Attributes["EquationName"]))
                {
                    e.GasExpansion.EquationName = MaterialNode.Attributes["EquationName"].Value;
                }
                if (IsValid(MaterialNode.Attributes["Degree"]))
                {
                    e.GasExpansion.Degree = int.Parse(MaterialNode.Attributes["Degree"].Value);
                }
                if (IsValid(MaterialNode.Attributes["Points"]))
                {
                    e.GasExpansion.Points = int.Parse(MaterialNode.Attributes["Points"].Value);
                }
                if (IsValid(MaterialNode.Attributes["Increment"]))
                {
                    e.GasExpansion.Increment = double.Parse(MaterialNode.Attributes["Increment"].Value, Info);
                }
            }
            equPath = pePath + "/Equations/PipeD";
            MaterialNode = FlowDoc.SelectSingleNode(equPath);
            if (MaterialNode != null)
            {
                if (IsValid(MaterialNode.Attributes["EquationName"]))
                {
                    e.PipeD.EquationName = MaterialNode.Attributes["EquationName"].Value;
                }
                if (IsValid(MaterialNode.Attributes["Degree"]))
                {
                    e.PipeD.Degree = int.Parse(MaterialNode.Attributes["Degree"].Value);
                }
                if (IsValid(MaterialNode.Attributes["Points"]))
                {
                    e.PipeD.Points = int.Parse(MaterialNode.Attributes["Points"].Value);
                }
                if (IsValid(MaterialNode.Attributes["Increment"]))
                {
                    e.PipeD.Increment = double.Parse(MaterialNode.Attributes["Increment"].Value, Info);
                }
            }

            // Clearing first means repeated calls rebuild the schedule lists rather than append to
            // them.
            e.PipeScheduleInfo.Clear();
            e.PipeSizes.Clear();
            e.PipeSchedules.Clear();
            foreach (XmlNode psNodes in FlowDoc.SelectNodes("FlowRepository/GeneralReference/PipeSchedule/NominalPipeSize"))
            {
                string size = psNodes.Attributes["Name"].Value;
                XmlNodeList schedules = psNodes.SelectNodes("Schedule");

                // by default for dP, the pipe scheduing must be disabled
                // hence adding the pipe size without any other check
                if (size == "Custom" && e.Category == 7 && e.Type == 1 && !e.PipeSizes.Contains(size))
                {
                    e.PipeSizes.Add(size);
                }
                // by default for PitotTube, the pipe scheduing must be disabled
                // hence adding the pipe size without any other check
                if (size == "Custom" && e.Category == 7 && e.Type == 2 && !e.PipeSizes.Contains(size))
                {
                    e.PipeSizes.Add(size);
                }
                // Each schedule is offered separately, so one size can add several ScheduleInfo
                // entries.
                foreach (XmlNode schedule in schedules)
                {
                    // Size names must start with a number before the first space, e.g. "0.75 Inch"
                    // gives 0.75.
                    double nominalSize = double.Parse(size.Split(new char[] { ' ' })[0], Info);
                    // PEs available like Orifices allow scheduling for 2 inch and above
                    bool conditionCheck = nominalSize >= 2;
                    // The rules below overwrite the default in order, and the last matching rule
                    // wins. For example, with the default of 2 and above, a 1.5 size is left out
                    // and a 2 size is kept. With category 2, type 19, id 1, the 0.75 and 1.5 sizes
                    // pass and 2 fails.
                    if ((e.Category == 2) && (e.Type == 19) && (e.Id == 1))    // venturis allow scheduling from 3/4 to 2 inch
                    {
                        conditionCheck = (nominalSize > 0.5 && nominalSize < 2);
                    }
                    if ((e.Category == 2) && (e.Type == 19) && (e.Id == 2))    // nozzle allow scheduling below 2 inch
                    {
                        conditionCheck = (nominalSize < 2);
                    }
                    // && binds tighter than ||, so this matches category 2 with type 22, or
                    // category 7 with type 1. For example, 0.5 passes and 0.25 fails.
                    if (e.Category == 2 && e.Type == 22 || (e.Category == 7 && e.Type == 1)) // for Multivarible or dPMeter, allow scheduling for 0.5 inch and above
                    {
                        conditionCheck = (nominalSize >= 0.5);
                    }
                    if (e.Category == 7 && e.Type == 2) // for Insert pitot tube allow scheduling for 2 inch and aove and upto 8 inch
                    {
                        // Bounds are inclusive at both ends: 2 and 8 pass, 10 fails.
                        conditionCheck = (nominalSize >= 2 && nominalSize <= 8);
                    }
                    // add the pipe size only if conditionCheck is true
                    if (conditionCheck)
                    {
                        // Every schedule that passes adds one entry. PipeSizes and PipeSchedules
                        // keep each value once, in the order first seen.
                        ScheduleInfo sch = new ScheduleInfo();
                        sch.Size = size;
                        sch.Schedule = schedule.Attributes["Name"].Value;
                        // Every schedule that passes must have Name and a Diameter parseable with
                        // Info.
                        sch.Diameter = double.Parse(schedule.Attributes["Diameter"].Value, Info);
                        e.PipeScheduleInfo.Add(sch);
                        if (!(e.PipeSizes.Contains(sch.Size)))
                        {
                            e.PipeSizes.Add(sch.Size);
                        }
                        if (!(e.PipeSchedules.Contains(sch.Schedule)))
                        {
                            e.PipeSchedules.Add(sch.Schedule);
                        }
                    }
                }
            }



            /// re-set the friendly names of category, type and primary element.
            this.GetPENamesFromRepository(e, FlowDoc);

            /// PropertyChanged event fired for this property to indicate that the meter factor
            /// properties can be visible now.
            e.NotifyPropertyChanged("ReadyToBeDisplayed");
            // Returns the same instance that was passed in, now filled in place.
            return e;
        }

        /// <summary>
        /// Collects all the material used in all the primary elements.
        /// Useful in materials tab applet, to enable the user to change properties of ALL
        /// available materials, whether they are supported by the selected PE or not.
        /// </summary>
        /// <param name="pe"></param>
        /// <param name="FlowDoc"></param>
        /// <param name="Info"></param>
        public void GetAllMaterials(PrimaryElement pe, XmlDocument FlowDoc, CultureInfo Info)
        {
            // Always uses the NonAGA3 coefficients, whatever the element's category or type. It
            // appends without clearing, so materials already in the lists stay and may then appear
            // twice. The same instance goes into both lists.
            foreach (XmlNode matNode in FlowDoc.SelectNodes("FlowRepository/PrimaryElements/PrimaryElementMaterials/PEMaterial"))
            {
                Material m = new Material();
                m.Id = int.Parse(matNode.Attributes["Id"].Value);
                m.Name = matNode.Attributes["Name"].Value;
                XmlNode AGA3Node;
                AGA3Node = matNode.SelectSingleNode("NonAGA3");
                if (AGA3Node != null)
                {
                    double[] tecs = new double[4];
                    if (IsValid(AGA3Node.Attributes["TEC1"]))
                    {
                        tecs[0] = double.Parse(AGA3Node.Attributes["TEC1"].Value, Info);
                    }
                    if (IsValid(AGA3Node.Attributes["TEC2"]))
                    {
                        tecs[1] = double.Parse(AGA3Node.Attributes["TEC2"].Value, Info);
                    }
                    if (IsValid(AGA3Node.Attributes["TEC3"]))
                    {
                        tecs[2] = double.Parse(AGA3Node.Attributes["TEC3"].Value, Info);
                    }
                    if (IsValid(AGA3Node.Attributes["TEC4"]))
                    {
                        tecs[3] = double.Parse(AGA3Node.Attributes["TEC4"].Value, Info);
                    }
                    m.SetTec(tecs);
                }
                pe.AllPeMaterials.Add(m);
                pe.AllTubeMaterials.Add(m);
            }
        }

        /// <summary>
        /// Returns true if the attribute is not null and its length is greater than 0
        /// </summary>
        /// <param name="att"></param>
        /// <returns></returns>
        static private bool IsValid(XmlNode att)
        {
            // An attribute with an empty value counts as absent, so callers leave their defaults
            // in place for "".
            return ((att != null) && (att.Value.Length > 0));
        }

        /// <summary>
        /// True when the node exists and has at least one attribute. It does not check that Name in
        /// particular is present, and the callers read Name afterwards.
        /// </summary>
        static private bool IsCorrect(XmlNode att)
        {
            return ((att != null) && (att.Attributes.Count > 0));
        }

        /// <summary>
        /// Gets PE related name properties from repository.
        /// This also has details about friendly names of category and type.
        /// </summary>
        /// <param name="pe"></param>
        /// <param name="doc"></param>
        private void GetPENamesFromRepository(PrimaryElement pe, XmlDocument doc)
        {
            string catName = string.Empty;
            string typeName = string.Empty;
            string peName = string.Empty;
            if ((pe == null) || (doc == null))
            {
                // Both arguments are required; a null in either one throws before any lookup.
                throw new ArgumentNullException("pe or doc");
            }
            /// Only if a category is selected
            if (pe.Category > 0)
            {
                // Reached only for categories above zero; otherwise Names is left as it was. The
                // lookup walks category, then type, then element, and stops at the first level it
                // cannot find.
                string xpath = string.Format("FlowRepository/PrimaryElements/PrimaryElementTree/PECategory[@Id='{0}']",
                    pe.Category);
                XmlNode catNameNode = doc.SelectSingleNode(xpath);
                if (IsCorrect(catNameNode))
                {
                    catName = catNameNode.Attributes["Name"].Value;
                    /// Getting the type name
                    xpath = string.Format("FlowRepository/PrimaryElements/PrimaryElementTree/PECategory[@Id='{0}']/PEType [@Id='{1}']",
                        pe.Category, pe.Type);
                    XmlNode typeNameNode = doc.SelectSingleNode(xpath);
                    if (IsCorrect(typeNameNode))
                    {
                        typeName = typeNameNode.Attributes["Name"].Value;
                        xpath = string.Format("FlowRepository/PrimaryElements/PrimaryElementTree/PECategory[@Id='{0}']/PEType[@Id='{1}']/PrimaryElement[@Id='{2}']",
                            pe.Category, pe.Type, pe.Id);
                        XmlNode peNameNode = doc.SelectSingleNode(xpath);
                        if (IsCorrect(peNameNode))
                        {
                            peName = peNameNode.Attributes["Name"].Value;
                        }
                    }
                }
                // Names is always replaced here. Levels that were not found stay empty: a category
                // that is found with an unknown type gives (category name, "", "").
                pe.Names = new PrimaryElement.PeNames(catName, typeName, peName);
            }
        }
    }
}
