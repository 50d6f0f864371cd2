/*
 * Renders the primary element section of the report as a two-column table of captions and values.
 * The constructor caches the report's primary element. Paint builds the base table, asks
 * GetCaptionAndValues for parallel caption and value arrays, and paints them into columns 1 and 2.
 * GetCaptionAndValues dispatches on the element's Category to one helper per family; each helper
 * either replaces both arrays with a layout for a specific Type or Id, or patches single slots of
 * a default layout. The diameter properties and GetName supply shared text for size rows and the
 * element's display name.
 */
using iTextSharp.text;

using Velledex.Report.Pdf.Pages;
using Velledex.EA.Entities;
using Velledex.Common.Calc;

namespace Velledex.Report.Pdf.Tables
{
    internal class MainElementTable : BaseTable, IPaintTable
    {
        private const string title = "Primary Element";
        /// <summary>
        /// Cached once in the constructor from the page's report parameters; the helpers and
        /// formatting properties read it, while some branches read the same element again through
        /// page.ReportParams.
        /// </summary>
        private PrimaryElement pe;

        public MainElementTable(BasePage page)
            : base(page, title)
        {
            pe = page.ReportParams.PrimaryElement;
        }

        public void Paint()
        {
            PaintPeTable();
             string[] captions = null;
            string[] values = null;
            // Both arrays start null and are filled through ref; a Category outside 1 to 7, or a
            // Type or Id that a helper does not handle, leaves them null.
            GetCaptionAndValues(ref captions, ref values);
            // Captions fill column 1 and values column 2, so index i of each array forms one row,
            // and every layout keeps both arrays the same length and order.
            PaintCaptions(captions, 1);
            PaintCaptions(values, 2);
            page.Document.Add(table);
        }

        /// <summary>
        /// The returned array is the same caption array already set through ref; Paint ignores it.
        /// </summary>
        private string[] GetCaptionAndValues(ref string[] captions, ref string[] values)
        {
            switch (page.ReportParams.PrimaryElement.Category)
            {
                case 1:
                    GetAnnubarValues(ref captions, ref values);
                    break;
                case 2:
                    GetOrificeValues(ref captions, ref values);
                    break;
                // Category 3 with Type 3 uses the Id-based layouts in
                // GetConditioningOrifice9295Values; every other Category 3 type goes through
                // GetConditioningOrificeValues.
                case 3:
                    if (page.ReportParams.PrimaryElement.Type == 3)
                        GetConditioningOrifice9295Values(ref captions, ref values);
                    else
                        GetConditioningOrificeValues(ref captions, ref values);
                    break;
                case 4:
                    GetVenturyValues(ref captions, ref values);
                    break;
                case 5:
                    GetNozzleValues(ref captions, ref values);
                    break;
                case 6:
                    GetOtherValues(ref captions, ref values);
                    break;
                case 7:
                    GetWedgeValues(ref captions, ref values);
                    break;
            }
            return captions;
        }

        private void GetConditioningOrificeValues(ref string[] captions, ref string[] values)
        {
            // Types 1 and 2 share one seven-row layout; other types leave the arrays untouched.
            switch (pe.Type)
            {
                case 1:
                case 2:
                    captions = new string[]{        
                       "Orifice Type:",
                        "Meter tube diameter:",
                        "Meter tube material:",
                        "Line size:",  
                        "Beta:",           
                        "Orifice Material:",
                        "Calibration Factor"                                                                    
             };
                    // The line size row joins UserLineSizeName with the user length unit, while
                    // the beta row prints NominalBetaName as it is.
                    values = new string[]{ 
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               pe.UserLineSizeName + " " + Units.UserLengthUnit.ShortName,
               pe.NominalBetaName,
               pe.OrificeMaterialName,
               pe.CalibrationFactor.ToString("F4")
             };
                    break;
            }
        }

        private void GetConditioningOrifice9295Values(ref string[] captions, ref string[] values)
        {
            // Here the layout is chosen by pe.Id, not Type. Id 1 gives nine rows including nominal
            // line size, schedule and nominal beta. Id 2 drops the beta row and may drop more
            // depending on the line size.
            switch (pe.Id)
            {
                case 1:
                    captions = new string[]{
                "Orifice Type:",
                "Nominal line size:",
                "Meter schedule:",
                "Meter tube diameter:",
                "Meter tube material:",
                "Nominal Beta:",
                "Equivalent Orifice Bore:",
                "Orifice Material:",
                 "Calibration Factor"                                                       
             };
                    values = new string[]{
               GetName(),
               pe.SelectedLineSize.Text + " " + Units.UserLengthUnit.ShortName,
               pe.PipeSchedule.Name,
               MeterTubeDiameter,
               pe.TubeMaterialName,
               pe.StandardBeta.Name ,
               pe.UserOrificeDiameter.ToString("F4") + " " + Units.UserLengthUnit.ShortName,
               pe.OrificeMaterialName,
               pe.CalibrationFactor.ToString("F4")               
             };
                    break;
                case 2:
                    // When the selected line size's XMLEnumeration is 0, the six-row layout leaves
                    // out the nominal line size and meter schedule rows.
                    if (pe.SelectedLineSize.XMLEnumeration == 0)
                    {
                        captions = new string[]{
                         "Orifice Type:",
                         "Meter tube diameter:",
                         "Meter tube material:",
                         "Equivalent Orifice Bore:",
                         "Orifice Material:",
                         "Calibration Factor"                                                       
                         };
                        values = new string[]    
                        { 
                         GetName(),
                         MeterTubeDiameter,
                         pe.TubeMaterialName,
                         pe.UserOrificeDiameter.ToString("F4") + " " + Units.UserLengthUnit.ShortName,
                         pe.OrificeMaterialName,
                         pe.CalibrationFactor.ToString("F4")
					};
                    }
                    else
                    {
                        captions = new string[]{
                "Orifice Type:",
                "Nominal line size:",
                "Meter schedule:",
                "Meter tube diameter:",
                "Meter tube material:",
                "Equivalent Orifice Bore:",
                "Orifice Material:",
                 "Calibration Factor"                                                       
             };
                        // The null-conditional on PipeSchedule yields a null value cell when no
                        // schedule is set, instead of throwing.
                        values = new string[]{
               GetName(),
               pe.SelectedLineSize.Text + " " + ((pe.SelectedLineSize.XMLEnumeration == 0) ? " " : Units.UserLengthUnit.ShortName),
               pe.PipeSchedule?.Name,
               MeterTubeDiameter,
               pe.TubeMaterialName,
               pe.UserOrificeDiameter.ToString("F4") + " " + Units.UserLengthUnit.ShortName,
               pe.OrificeMaterialName,
               pe.CalibrationFactor.ToString("F4")               
             };
                    }
                    break;
            }
        }

        private void GetAnnubarValues(ref string[] captions, ref string[] values)
        {
            // The default Annubar layout has six rows; the last is blank unless a K value fills it
            // below.
            captions = new string[]{        
                        "Annubar Type:",
                        "Meter tube diameter:",
                        "Meter tube material:",
                        "Sensor size:",                        
                        "Sensor material:",
                        ""
                                   };
            values = new string[]{
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               pe.SensorName,
               pe.OrificeMaterialName,
               ""
                                  };
            // Example: Type 9 with Id 1 shows "K value:" with ConstantK; Type 2 shows "User
            // Defined K:" with ConstantK; Type 5 shows "User Defined K:" with FlowCoefficient; all
            // print four decimals.
            if (pe.Type == 2 || pe.Type == 5 || pe.Type == 9)
            {
                if (pe.Type == 9 && pe.Id == 1)
                    captions[5] = "K value:";
                else
                    captions[5] = "User Defined K:";
                values[5] = (pe.Type == 2 || pe.Type == 9) ? pe.ConstantK.ToString("F4") : values[5] = pe.FlowCoefficient.ToString("F4");
            }
            // Type 12 replaces the whole layout with a line size row where sensor size was, and
            // always takes K from ConstantK, labelled by Id as above.
            if (pe.Type == 12)
            {
                captions = new string[]{        
                        "Annubar Type:",
                        "Meter tube diameter:",
                        "Meter tube material:",
                        "Line size:",                        
                        "Sensor Material:",
                        ""
                                   };
                values = new string[]{
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               pe.UserLineSizeName + " " + Units.UserLengthUnit.ShortName,
               pe.OrificeMaterialName,
               ""
                                  };
                if (pe.Id == 1)
                    captions[5] = "K value:";
                else
                    captions[5] = "User Defined K:";
                values[5] = pe.ConstantK.ToString("F4");
            }
        }

        private void GetOrificeValues(ref string[] captions, ref string[] values)
        {
            // The default Orifice layout has six rows whose last slot is blank and is filled by
            // some types below.
            captions = new string[]{ 
               "Orifice Type:", 
               "Meter tube diameter:", 
               "Meter tube material:", 
               "Orifice size:",  
               "Orifice Material:", 
               ""
                                   };
            values = new string[]{    
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               OrificeDiameter,
               pe.OrificeMaterialName,
               ""
								  };
            switch (pe.Type)
            {
                // Type 7 inserts line size as the second row and prints tube and orifice diameters
                // without the temperature suffix that the formatting properties add; the seventh
                // slot holds the calibration factor only for Id 4.
                case 7:
                    captions = new string[]{     
                "Orifice Type:", 
                "Line size:",
                "Meter tube diameter:", 
                "Meter tube material:",                     
                "Orifice size:",  
                "Orifice Material:",
                ""
                                   };
                    values = new string[]{     
               GetName(),
               pe.UserLineSizeName + " " + Units.UserLengthUnit.ShortName,
               pe.UserTubeDiameter.ToString("F4") + " " + Units.UserLengthUnit.ShortName,
               pe.TubeMaterialName,
               pe.UserOrificeDiameter.ToString("F4") + " " + Units.UserLengthUnit.ShortName, 
               pe.OrificeMaterialName,
               ""
								  };
                    if (pe.Id == 4)
                    {
                        captions[6] = "Calibration Factor";
                        values[6] = pe.CalibrationFactor.ToString("F4");
                    }
                    break;
                // Types 1 and 3 keep the default layout and use its blank sixth slot for the
                // Joule-Thomson row.
                case 1:
                case 3:
                    captions[5] = "Joule-Thomson Coefficient";
                    values[5] = "Off";
                    // The row reads "Off" unless JouleThomsonSpecified is set. In that case a
                    // nonzero coefficient prints with four decimals, the temperature/pressure unit
                    // names and a note that it applies at nominal operating conditions, while a
                    // zero coefficient prints "NaN".
                    if (pe.JouleThomsonSpecified)
                    {
                        if (page.ReportParams.Fluid.UserJouleThomsonCoefficient != 0)
                        {
                            values[5] = page.ReportParams.Fluid.UserJouleThomsonCoefficient.ToString("F4") + " " + Units.UserTemperatureUnit.ShortName + "/" + Units.UserPressureUnit.ShortName + "@nominal operating conditions";
                        }
                        else
                            values[5] = "NaN";
                    }
                    break;
                // Type 22 replaces orifice size with line size and beta and has no blank row, six
                // rows in all.
                case 22:
                    captions = new string[]{     
                        "Orifice Type:", 
                        "Meter tube diameter:", 
                        "Meter tube material:",                     
                        "Line size:",
                        "beta:",
                        "Orifice Material:"                                                            
                            };
                    values = new string[]{     
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               pe.UserLineSizeName + " "  + Units.UserLengthUnit.ShortName,
               pe.NominalBetaName,
               pe.OrificeMaterialName                   
								  };
                    break;
                case 20:
                    // Id 4 keeps the default layout and puts a constant Cd from FlowCoefficient in
                    // the blank slot; Ids 5 to 7 switch to a seven-row layout with a drain hole
                    // diameter row and a blank last row.
                    if (page.ReportParams.PrimaryElement.Id == 4)
                    {
                        captions[5] = "Constant Cd";
                        values[5] = page.ReportParams.PrimaryElement.FlowCoefficient.ToString("F4");
                    }
                    if (page.ReportParams.PrimaryElement.Id >= 5 && page.ReportParams.PrimaryElement.Id <= 7)
                    {
                        captions = new string[]{ 
               "Orifice Type:", 
               "Meter tube diameter:", 
               "Meter tube material:", 
               "Orifice size:",  
               "Drain hole diameter:",
               "Orifice Material:", 
               ""
                                   };
                        values = new string[]{    
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               OrificeDiameter,
               DrainHoleDiameter,
               pe.OrificeMaterialName,
               ""
								  };
                    }
                    break;
                // Type 8 has ten rows: slots 5 to 8 are filled below and slot 9 stays blank.
                case 8:
                    captions = new string[]{ 
               "Orifice Type:", 
               "Meter tube diameter:", 
               "Meter tube material:", 
               "Orifice size:",  
               "Orifice Material:",
               "Joule-Thomson Coefficient:", 
               "Pipe Roughness:", 
               "Initial Radius:", 
               "Intercontrol Interval:",
               ""
                                   };
                    values = new string[]{    
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               OrificeDiameter,
               pe.OrificeMaterialName,
               "", "", "", "", ""
								  };
                    // Overwrites the caption at index 5, so this label has no colon; the value
                    // follows the same Joule-Thomson rule as types 1 and 3.
                    captions[5] = "Joule-Thomson Coefficient";
                    values[5] = "Off";
                    if (pe.JouleThomsonSpecified)
                    {
                        if (page.ReportParams.Fluid.UserJouleThomsonCoefficient != 0)
                        {
                            values[5] = page.ReportParams.Fluid.UserJouleThomsonCoefficient.ToString("F4") + " " + Units.UserTemperatureUnit.ShortName + "/" + Units.UserPressureUnit.ShortName + "@nominal operating conditions";
                        }
                        else
                            values[5] = "NaN";
                    }
                    // Micro-inches are used when the standard is "US" and the length unit is not
                    // mm, or whenever the length unit is "in"; the stored roughness and radius are
                    // then converted from inches. Otherwise ConvertFromInt maps them into the
                    // current length unit. Both paths print six decimals.
                    if ((Units.CurrStandard.Equals("US") && !Units.GetCurrentUnit("Length").ShortName.Equals("mm")) || Units.GetCurrentUnit("Length").ShortName.Equals("in"))
                    {
                        values[6] = Units.Convert(Units.LengthIn, Units.LengthMicroIn, pe.PipeRoughness).ToString("F6") + " " + Units.LengthMicroIn.ShortName;
                        values[7] = Units.Convert(Units.LengthIn, Units.LengthMicroIn, pe.InitialRadius).ToString("F6") + " " + Units.LengthMicroIn.ShortName;
                    }
                    else
                    {
                        values[6] = Units.ConvertFromInt("Length", pe.PipeRoughness).ToString("F6") + " " + Units.GetCurrentUnit("Length").ShortName;
                        values[7] = Units.ConvertFromInt("Length", pe.InitialRadius).ToString("F6") + " " + Units.GetCurrentUnit("Length").ShortName;
                    }
                    // Lower-case "f3" formats like "F3", e.g. 2.5 becomes "2.500 years".
                    values[8] = pe.IntercontrolInterval.ToString("f3") + " years";
                    break;

            }
        }

        private void GetWedgeValues(ref string[] captions, ref string[] values)
        {
            // Wedge layouts show pe.Name rather than GetName and print their coefficient with the
            // default ToString format instead of four decimals; only Types 1 and 2 are filled.
            switch (pe.Type)
            {
                case 1:
                    captions = new string[]{
                "Orifice Type:",  
                "Meter tube diameter:",
                "Pipe Spool material:",
                "Open Segment Height:",
                "Wedge Element Material:",
                "Discharge Coefficient:"                 
             };
                    values = new string[]{
               pe.Name,
               MeterTubeDiameter,
               pe.TubeMaterialName,
               OrificeDiameter,
               pe.OrificeMaterialName,
               pe.DischargeCoeff.ToString()               
             };
                    break;
                case 2:
                    captions = new string[]{
                "Orifice Type:",  
                "Meter tube diameter:",
                "Pipe Spool material:",
                "Open Segment Height:",
                "Wedge Element Material:",
                "Calibration Factor:"
             };
                    values = new string[]{
               pe.Name,
               MeterTubeDiameter,
               pe.TubeMaterialName,
               OrificeDiameter,
               pe.OrificeMaterialName,
               pe.CalibrationFactor.ToString()
             };
                    break;
            }
        }

        private void GetOtherValues(ref string[] captions, ref string[] values)
        {
            // This category uses fixed type labels instead of GetName, which returns an empty
            // string for Category 6.
            switch (pe.Type)
            {
                case 1:
                    captions = new string[]{                        
                        "Primary Type:", 
                        "Meter tube diameter:", 
                        "Meter tube material:", 
                        "Probe Width:", 
                        "Probe Material:", 
                        "Flow Coefficient:"
                                           };
                    values = new string[]   { 
                        "Area Averaging Meter", 
                        MeterTubeDiameter, 
                        pe.TubeMaterialName, 
                        OrificeDiameter, 
                        pe.OrificeMaterialName, 
                        pe.FlowCoefficient.ToString("F4")
                                            };
                    break;
                case 2:
                case 3:
                    captions = new string[]{ 
                       "Orifice Type:", 
                       "Meter tube diameter:", 
                       "Meter tube material:", 
                       "Cone Diameter:", 
                       "Primary Material:",
                       "Flow Coefficient"
                                           };
                    // Type 2 is labelled "V-Cone" and Type 3 "Wafer-Cone"; both show
                    // FlowCoefficient with four decimals.
                    string s = pe.Type == 2 ? "V-Cone" : "Wafer-Cone";
                    values = new string[]{ 
                       s, 
                       MeterTubeDiameter, 
                       pe.TubeMaterialName, 
                       OrificeDiameter, 
                       pe.OrificeMaterialName,
                       pe.FlowCoefficient.ToString("F4")
                                          };
                    break;
                // Type 4 has five rows and no coefficient row.
                case 4:
                    captions = new string[]{ 
                       "Orifice Type:", 
                       "Meter tube diameter:", 
                       "Meter tube material:", 
                       "Cone Diameter:", 
                       "Primary Material:"
                                           };
                    values = new string[]{ 
                       "Calibrated V-Cone", 
                       MeterTubeDiameter, 
                       pe.TubeMaterialName, 
                       OrificeDiameter, 
                       pe.OrificeMaterialName
                                          };
                    break;
            }
        }

        private void GetVenturyValues(ref string[] captions, ref string[] values)
        {
            // The Venturi layout has five rows: the material row shows the tube material, and the
            // last slot stays blank unless Type 8 fills it with a constant Cd.
            captions = new string[]{ 
               "Primary Type:", 
               "Meter tube diameter:", 
               "Primary material:", 
               "Venturi Throat Diameter:", 
               ""
									};
            values = new string[]{    
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               OrificeDiameter,
               ""
								  };
            if (pe.Type == 8)
            {
                captions[4] = "Constant Cd";
                values[4] = page.ReportParams.PrimaryElement.FlowCoefficient.ToString("F4");
            }
        }

        private void GetNozzleValues(ref string[] captions, ref string[] values)
        {
            // The Nozzle layout has six rows whose blank last slot holds a constant Cd only for
            // Type 5.
            captions = new string[]{ 
               "Primary Type:", 
               "Meter tube diameter:", 
               "Meter tube material:", 
               "Nozzle Throat Diameter", 
               "Primary Material:",
               ""
									};
            values = new string[]{    
               GetName(),
               MeterTubeDiameter,
               pe.TubeMaterialName,
               OrificeDiameter,
               pe.OrificeMaterialName,
               ""
								  };
            if (pe.Type == 5)
            {
                captions[5] = "Constant Cd";
                values[5] = page.ReportParams.PrimaryElement.FlowCoefficient.ToString("F4");
            }
        }

        private string MeterTubeDiameter
        {
            get
            {
                if (pe != null)
                {
                    if (3 == pe.Type && 3 == pe.Category)
                        return string.Format("{0} {1}", pe.UserTubeDiameter.ToString("F4"), Units.UserLengthUnit.ShortName);
                    else
                        return string.Format("{0} {1}@{2} {3}", pe.UserTubeDiameter.ToString("F4"), Units.UserLengthUnit.ShortName, pe.UserTubeTemperature.ToString("F2"), Units.UserTemperatureUnit.ShortName);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same diameter@temperature pattern for UserOrificeDiameter and
        /// UserOrificeTemperature; the layouts reuse this text for throat, probe width, cone and
        /// open segment height rows.
        /// </summary>
        private string OrificeDiameter
        {
            get
            {
                if (pe != null)
                    return string.Format("{0} {1}@{2} {3}",
                   pe.UserOrificeDiameter.ToString("F4"), Units.UserLengthUnit.ShortName, pe.UserOrificeTemperature.ToString("F2"), Units.UserTemperatureUnit.ShortName);
                return string.Empty;
            }
        }

        /// <summary>
        /// Drain hole diameter with four decimals and the length unit, with no temperature part.
        /// </summary>
        private string DrainHoleDiameter
        {
            get
            {
                if (pe != null)
                    return string.Format("{0} {1}", pe.UserDrainHoleDiameter.ToString("F4"), Units.UserLengthUnit.ShortName);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the display name from pe.Names according to Category; Category 6 and any unlisted
        /// category give an empty string.
        /// </summary>
        private string GetName()
        {
            string name = string.Empty;
            switch (pe.Category)
            {
                case 1:
                    name = pe.Names.TypeName;
                    break;
                case 2:
                    // For Type 20, Ids 5 to 7 get fixed drain-hole names and other Ids use
                    // pe.TypeName; every other Category 2 type joins Names.TypeName and Names.Name
                    // with a space.
                    if (pe.Type == 20)
                        switch (pe.Id)
                        {
                            case 5:
                                name = "Orifice With Drain Hole  Flange Tap";
                                break;
                            case 6:
                                name = "Orifice With Drain Hole  Corner Tap";
                                break;
                            case 7:
                                name = "Orifice With Drain Hole  D & D/2 Tap";
                                break;
                            default:
                                name = pe.TypeName;
                                break;
                        }
                    else
                        name = pe.Names.TypeName + " " + pe.Names.Name;
                    break;
                case 3:
                    // Type 1 uses the type name alone, Type 3 joins type name and name with a
                    // hyphen, and other types join type, category and name with spaces.
                    if (pe.Type == 1)
                        name = pe.Names.TypeName; else
                    if (pe.Type == 3)
                        name = pe.Names.TypeName + "-" + pe.Names.Name; else
                            name = pe.Names.TypeName + " " + pe.Names.CategoryName + " " + pe.Names.Name;
                    break;
                case 4:
                case 5:
                case 7:
                    // Categories 4, 5 and 7 print the category name, " - ", then the type name.
                    name = pe.Names.CategoryName + " - " + pe.Names.TypeName;
                    break;
            }
            return name;
        }
    }
}
