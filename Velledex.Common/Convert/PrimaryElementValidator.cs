/*
 * Checks a primary element's category, type, Id and sizing codes against fixed tables, in two
 * ways. Validate works on the PrimaryElementXML taken from ParamsConvert and throws at the first
 * rule broken. ValidateAfterDevice runs the same checks on a PrimaryElement through the Try
 * wrappers. Each wrapper clears the field its check rejected and returns false, and then the
 * method converts sizes and computes diameters for the element's category and type. Which
 * exception a failure raises depends on the newer-version flag: EAException with the file name, or
 * ConvertException.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.Convert
{
    public class PrimaryElementValidator
    {
        private PrimaryElementXML primaryElementXML;
        /// <summary>
        /// When true, the ID, beta, line-size and sensor checks raise an EAException naming
        /// fileName instead of a ConvertException. ValidatePrimaryElementID and
        /// ValidateMeterSchedule never read it.
        /// </summary>
        private bool isNewerVersionRequired;
        private string fileName;

        public PrimaryElementValidator(ParamsConvert paramsConvert)
        {
            primaryElementXML = paramsConvert.PrimaryElementXML;
            isNewerVersionRequired = paramsConvert.IsNewerVersionRequired;
            fileName = paramsConvert.FileName;
        }

        /// <summary>
        /// Runs the five checks in a fixed order. The first one to throw stops the rest, so this
        /// returns true or throws, never false.
        /// </summary>
        public bool Validate()
        {
            bool blnValid = false;

            ValidatePrimaryElementIDs(
                primaryElementXML.CategoryId,
                primaryElementXML.TypeId,
                primaryElementXML.Id
                );

            // The line size is passed in as well, because for category 3 type 1 whether beta codes
            // 11 and 12 are allowed depends on whether the line size is 4.
            ValidateNominalBetaSize(primaryElementXML.CategoryId,
                                primaryElementXML.TypeId,
                                primaryElementXML.Id,
                                primaryElementXML.ProprietarySizingInfo.NominalBetaSize,
                                primaryElementXML.ProprietarySizingInfo.NominalLineSize);

            ValidateNominalLineSize(primaryElementXML.CategoryId,
                                    primaryElementXML.TypeId,
                                    primaryElementXML.Id,
                                    primaryElementXML.ProprietarySizingInfo.NominalLineSize);

            ValidateSensorSize(primaryElementXML.CategoryId,
                            primaryElementXML.TypeId,
                            primaryElementXML.Id,
                            primaryElementXML.ProprietarySizingInfo.SensorSize);

            ValidateMeterSchedule(primaryElementXML.CategoryId,
                                primaryElementXML.TypeId,
                                primaryElementXML.Id,
                                primaryElementXML.ProprietarySizingInfo.MeterSchedule);
            // blnValid is set true only once every check has run without throwing.
            blnValid = true;
            return blnValid;
        }

        /// <summary>
        /// Accepts 1 to 86 minus the listed cases. For example, 8 passes, while 5, 82 and 87 fail.
        /// The flag is not read, so every failure is a ConvertException tagged PEID.
        /// </summary>
        public bool ValidatePrimaryElementID(int peXMLId)
        {
            if (peXMLId < 1 || peXMLId > 86)
            {
                throw new ConvertException("Wrong Primary Element ID", "PEID");
            }
            switch (peXMLId)
            {
                case 5://PE ID 5:
                case 6://PE ID 6:
                case 7://PE ID 7:
                case 11://PE ID 11:
                case 12://PE ID 12:
                case 16://PE ID 16:
                case 17://PE ID 17:
                case 23://PE ID 23:
                case 24://PE ID 24:
                case 25://PE ID 25:
                case 26://PE ID 26:
                case 27://PE ID 27:
                case 28://PE ID 28:
                case 29://PE ID 29:
                case 30://PE ID 30:
                case 31://PE ID 31:
                case 32://PE ID 32:
                case 36://PE ID 36:
                case 41://PE ID 41:
                case 42://PE ID 42:
                case 46://PE ID 46:
                case 47://PE ID 47:
                case 48://PE ID 48:
                case 49://PE ID 49:
                case 75://PE ID 75:
                case 79://PE ID 79:
                case 80://PE ID 80:
                case 82://PE ID 82:
                    {
                        throw new ConvertException("Wrong Primary Element ID", "PEID");
                    }
            }
            return true;
        }

        /// <summary>
        /// Each category block sets blnValid only for the types it allows, and for some types only
        /// for certain Ids. An unknown category, or a type not listed, leaves it false. Because the
        /// blocks are separate ifs and at most one category matches, the final enum test can only
        /// turn an acceptance into a rejection.
        /// </summary>
        public bool ValidatePrimaryElementIDs(int Category, int Type, int Id)
        {
            bool blnValid = false;

            // Category 1 places no limit on Id beyond the PEID enum test below.
            if (Category == 1)
            {
                switch (Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 9:
                    case 12:
                        blnValid = true;
                        break;
                }
            }
            // Types 1 to 5 and 8 take Ids 1 to 3, types 6 and 19 take 1 or 2, type 7 takes 1, 2 or
            // 4, and type 20 takes 1, 2 and 4 to 7. For example, type 7 with Id 3 fails, while
            // type 7 with Id 4 passes.
            if (Category == 2)
            {
                switch (Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 8:
                        {
                            if (Id == 1 || Id == 2 || Id == 3)
                            {
                                blnValid = true;
                            }
                        }
                        break;
                    case 6:
                    case 19:
                        if (Id == 1 || Id == 2)
                        {
                            blnValid = true;
                        }
                        break;
                    case 7:
                        {
                            if (Id == 1 || Id == 2 || Id == 4)
                            {
                                blnValid = true;
                            }
                        }
                        break;
                    case 20:
                        {
                            if (Id == 1 || Id == 2 || Id == 4 || Id == 5 || Id == 6 || Id == 7)
                            {
                                blnValid = true;
                            }
                        }
                        break;

                    case 22:
                    case 21:
                        blnValid = true;
                        break;
                }
            }
            // Type 1 takes any Id, type 2 takes Ids 1 to 3, and type 3 takes Ids 1 or 2. Any other
            // type leaves blnValid false.
            if (Category == 3)

            {
                if (Type == 1)
                {
                    blnValid = true;
                }

                if (Type == 2)
                {
                    if (Id == 1 || Id == 2 || Id == 3)
                    {
                        blnValid = true;
                    }
                }

                if (Type == 3)
                {
                    if (Id == 1 || Id == 2)
                    { blnValid = true; }
                }

            }

            if (Category == 4)
            {
                switch (Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        blnValid = true;
                        break;
                }
            }

            if (Category == 5)
            {
                switch (Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 5:
                    case 6:
                        blnValid = true;
                        break;
                }
            }
            if (Category == 6)
            {
                switch (Type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        blnValid = true;
                        break;
                }
            }
            if (Category == 7)
            {
                if (Type == 1 || Type == 2)
                    blnValid = true;
            }

            // Enum.IsDefined with an int compares against PEID's defined values, so an Id that
            // names no PEID member fails even where its category block ignored Id.
            if (!(Enum.IsDefined(typeof(PEID), Id)))
                blnValid = false;

            if (blnValid == false)
            {
                if (isNewerVersionRequired)
                {
                    throw new EA.Entities.EAException(fileName + "\nConfiguration File requires \n newer version of EA  ");
                }
                else
                {
                    throw new ConvertException("Wrong Primary Element IDs", "PEID");
                }
            }

            return blnValid;
        }

        /// <summary>
        /// The checks below apply only to the category, type and Id combinations they name; any
        /// other combination passes. The bare catch traps every exception, including the
        /// ConvertExceptions thrown here. It then rethrows either the file-named EAException or a
        /// fresh ConvertException, according to the flag.
        /// </summary>
        public bool ValidateNominalBetaSize(int categoryId, int typeId, int Id, int nominalBetaSizeXml, int nominalLineSizeXml)
        {
            try
            {
                // Category 3 type 2 takes beta codes 3 to 14.
                if (categoryId == 3 && typeId == 2)
                {
                    if (nominalBetaSizeXml < 3 || nominalBetaSizeXml > 14)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                    }
                }
                // Category 3 type 3 takes beta codes 7, 9, 11 or 12. Id 2 below also allows 0.
                if (categoryId == 3 && typeId == 3 && Id == 1)
                {
                    if (nominalBetaSizeXml != 7 && nominalBetaSizeXml != 9 && nominalBetaSizeXml != 11 && nominalBetaSizeXml != 12)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                    }
                }
                if (categoryId == 3 && typeId == 3 && Id == 2)
                {
                    if (nominalBetaSizeXml != 7 && nominalBetaSizeXml != 9 && nominalBetaSizeXml != 11 && nominalBetaSizeXml != 12 && nominalBetaSizeXml != 0)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                    }
                }
                // Category 2 type 22 takes only 7, 9 or 12, whatever the Id.
                if (categoryId == 2 && typeId == 22 && (nominalBetaSizeXml != 7 && nominalBetaSizeXml != 9 && nominalBetaSizeXml != 12))
                {
                    throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                }
                if (categoryId == 3 && typeId == 1 && (nominalBetaSizeXml != 7 && nominalBetaSizeXml != 9 && nominalBetaSizeXml != 11 && nominalBetaSizeXml != 12))
                {
                    throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                }

                if (categoryId == 3 && typeId == 1 && (nominalBetaSizeXml == 11 && nominalLineSizeXml != 4))
                {
                    throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                }
                if (categoryId == 3 && typeId == 1 && (nominalBetaSizeXml == 12 && nominalLineSizeXml == 4))
                {
                    throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                }
            }
            catch
            {
                if (isNewerVersionRequired)
                {
                    throw new EA.Entities.EAException(fileName + "\nConfiguration File requires \nnewer version of EA  ");
                }
                else
                {
                    throw new ConvertException("Wrong Primary Element Nominal Beta Size", "Beta");
                }
            }
            return true;
        }
        /// <summary>
        /// Here only ConvertException is caught and remapped by the flag, so any other exception
        /// thrown inside passes out unchanged.
        /// </summary>
        public bool ValidateNominalLineSize(int categoryId, int typeId, int Id, int nominalLineSizeXml)
        {
            try
            {
                if (categoryId == 2 && typeId == 7)
                {
                    if (nominalLineSizeXml < 1 || nominalLineSizeXml > 3)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                    }
                }
                // 4 to 11 without 7 leaves 4, 5, 6, 8, 9, 10 and 11. The Id 2 case below also
                // allows 0.
                if (categoryId == 3 && typeId == 3 && Id == 1)
                {
                    if (nominalLineSizeXml < 4 || nominalLineSizeXml > 11 || nominalLineSizeXml == 7)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                    }
                }
                if (categoryId == 3 && typeId == 3 && Id == 2)
                {
                    if ((nominalLineSizeXml < 4 || nominalLineSizeXml > 11 || nominalLineSizeXml == 7) && nominalLineSizeXml != 0)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                    }
                }
                // Category 3 type 2 allows a wider range, 4 to 16, still skipping 7.
                if (categoryId == 3 && typeId == 2)
                {
                    if (nominalLineSizeXml < 4 || nominalLineSizeXml > 16 || nominalLineSizeXml == 7)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                    }
                }
                if (categoryId == 3 && typeId == 1)
                {
                    if (nominalLineSizeXml < 4 || nominalLineSizeXml > 11 || nominalLineSizeXml == 7)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                    }
                }
                // Category 2 type 22 allows 1 to 11 except 7.
                if (categoryId == 2 && typeId == 22)
                {
                    if (nominalLineSizeXml < 1 || nominalLineSizeXml > 11 || nominalLineSizeXml == 7)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                    }
                }
                if (categoryId == 1 && typeId == 12)
                {
                    if (nominalLineSizeXml < 4 || nominalLineSizeXml > 11 || nominalLineSizeXml == 7)
                    {
                        throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                    }
                }
            }
            catch (ConvertException)
            {
                if (isNewerVersionRequired)
                {
                    throw new EA.Entities.EAException(fileName + "\nConfiguration File requires \n newer version of EA  ");
                }
                else
                {
                    throw new ConvertException("Wrong Primary Element Nominal Line Size", "LineSize");
                }
            }
            return true;
        }

        /// <summary>
        /// Type 1 takes 1 to 3, type 4 takes 1 to 5, and type 9 takes only 2, 3 or 5. Any other
        /// category or type accepts every sensor size.
        /// </summary>
        public bool ValidateSensorSize(int categoryId, int typeId, int Id, int sensorSize)
        {
            try
            {
                if (categoryId == 1 && typeId == 1)
                {
                    if (sensorSize < 1 || sensorSize > 3)
                    {
                        throw new ConvertException("Wrong Primary Element Sensor Size", "SensorSize");
                    }
                }
                if (categoryId == 1 && typeId == 4)
                {
                    if (sensorSize < 1 || sensorSize > 5)
                    {
                        throw new ConvertException("Wrong Primary Element Sensor Size", "SensorSize");
                    }
                }
                if (categoryId == 1 && typeId == 9)
                {
                    if (sensorSize != 2 && sensorSize != 3 && sensorSize != 5)
                    {
                        throw new ConvertException("Wrong Primary Element Sensor Size", "SensorSize");
                    }
                }
            }
            catch (ConvertException)
            {
                if (isNewerVersionRequired)
                {
                    throw new EA.Entities.EAException(fileName + "\nConfiguration File requires \n newer version of EA  ");
                }
                else
                {
                    throw new ConvertException("Wrong Primary Element Sensor Size", "SensorSize");
                }
            }
            return true;
        }

        /// <summary>
        /// There is no try block here and the flag is not read, so a failure is always a
        /// ConvertException. Only category 3 type 3 is checked: Id 1 needs 3 to 6, Id 2 also allows
        /// 0, so 0 fails for Id 1 and 7 fails for both.
        /// </summary>
        public bool ValidateMeterSchedule(int categoryId, int typeId, int Id, int meterSchedule)
        {
            if (categoryId == 3 && typeId == 3 && Id == 1)
            {
                if ((meterSchedule < 3 || meterSchedule > 6))
                {
                    throw new ConvertException("Wrong Primary Element Meter Schedule", "MeterSchedule");
                }
            }
            if (categoryId == 3 && typeId == 3 && Id == 2)
            {
                if ((meterSchedule < 3 || meterSchedule > 6) && meterSchedule != 0)
                {
                    throw new ConvertException("Wrong Primary Element Meter Schedule", "MeterSchedule");
                }
            }
            return true;
        }

        /// <summary>
        /// Each Try check is its own statement, so all five run even after one fails. Each wrapper
        /// resets its own field before the calculations read the element. The result is true only
        /// if every check passed and no calculation threw. Running this twice on the same element
        /// converts values a second time.
        /// </summary>
        public bool ValidateAfterDevice(PrimaryElement primaryElement)
        {
            bool primaryIDsResult = TryValidatePrimaryIDs(primaryElement);
            bool nominalBetaSizeResult = TryValidateNominalBetaSize(primaryElement);
            bool nominalLineSizeResult = TryValidateNominalLineSize(primaryElement);
            bool sensorSizeResult = TryValidateSensorSize(primaryElement);
            bool meterScheduleResult = TryValidateMeterSchedule(primaryElement);
            // Set to true when a calculation throws, which is why it is negated in the return.
            bool calculationsResult = false;

            try
            {
                //calculations and UI settings
                if (primaryElement.Category == 2
                    && primaryElement.Type == 7)
                {
                    // The one diameter computed from PipeLineSize is stored both as the calculated
                    // pipe diameter and as the system tube diameter.
                    double blnPlatePipeDiameter = primaryElement.CalculatePipeDiameter1195(primaryElement.PipeLineSize);
                    primaryElement.CalculatedPipeDiameter = blnPlatePipeDiameter;
                    primaryElement.SystemTubeDiameter = blnPlatePipeDiameter;
                }
                else if (primaryElement.Category == 3
                    && primaryElement.Type == 1)
                {
                    // Line size and beta codes are converted to application values before the
                    // diameter calculations that use them.
                    primaryElement.OrificeLineSize = PrimaryElementConverter.PrimaryElementConverterUtils
                        .GetNominalLineSizeSizeForApp(primaryElement.Category, primaryElement.Type,
                        primaryElement.OrificeLineSize);
                    primaryElement.LineSizeName = primaryElement.GetLineSizeName();

                    primaryElement.NominalBetaSize = PrimaryElementConverter.PrimaryElementConverterUtils
                        .GetNominalBetaSizeSizeForApp(primaryElement.Category,
                        primaryElement.Type, primaryElement.NominalBetaSize);

                    // A beta value of 3 is passed as 2 to both calculations, while NominalBetaSize
                    // itself keeps 3. For example, beta 3 computes with 2, and beta 9 computes
                    // with 9.
                    double calculatedPipeDiameter = primaryElement.CalculatePipeDiameter405C(
                        primaryElement.OrificeLineSize, primaryElement.NominalBetaSize == 3 ? 2 : primaryElement.NominalBetaSize);

                    primaryElement.CalculatedPipeDiameter = calculatedPipeDiameter;
                    primaryElement.SystemOrificeDiameter = primaryElement.CalculateOrificeBoreDiameter405C(
                        primaryElement.OrificeLineSize,
                        primaryElement.NominalBetaSize == 3 ? 2 : primaryElement.NominalBetaSize);
                }
                else if (primaryElement.Category == 3 &&
                    primaryElement.Type == 2)
                {
                    primaryElement.OrificeLineSize = PrimaryElementConverter.PrimaryElementConverterUtils.
                        GetNominalLineSizeSizeForApp(
                    primaryElement.Category,
                    primaryElement.Type,
                    primaryElement.OrificeLineSize);

                    primaryElement.NominalBetaSize = PrimaryElementConverter.PrimaryElementConverterUtils.
                        GetNominalBetaSizeSizeForApp(primaryElement.Category, primaryElement.Type,
                        primaryElement.NominalBetaSize);

                    // The bore diameter from the 1595 calculation is stored both as
                    // CalculatedPipeDiameter and as SystemOrificeDiameter.
                    double blnOrificeBoreDiameter = primaryElement.CalculateOrificeBoreDiameter1595(
                    primaryElement.OrificeLineSize, primaryElement.NominalBetaSize);
                    primaryElement.CalculatedPipeDiameter = blnOrificeBoreDiameter;
                    primaryElement.SystemOrificeDiameter = blnOrificeBoreDiameter;
                }
                else if (primaryElement.Type == 22)
                {
                    // Values 8 and above drop by one, such as 8 to 7 and 11 to 10, while 1 to 6
                    // stay. Since the category 2 type 22 line-size check rejects 7, the allowed 1
                    // to 6 and 8 to 11 become 1 to 10.
                    if (primaryElement.OrificeLineSize >= 8)
                        primaryElement.OrificeLineSize--;

                    primaryElement.NominalBetaSize = PrimaryElementConverter.PrimaryElementConverterUtils.
                        GetNominalBetaSizeSizeForApp(primaryElement.Category,
                        primaryElement.Type, primaryElement.NominalBetaSize);

                    double calculatedPipeDiameter = primaryElement.CalculatePipeDiameter405P(
                        primaryElement.OrificeLineSize, primaryElement.NominalBetaSize);

                    primaryElement.CalculatedPipeDiameter = calculatedPipeDiameter;
                    primaryElement.SystemOrificeDiameter = primaryElement.CalculateOrificeDiameter405P(
                        primaryElement.OrificeLineSize, primaryElement.NominalBetaSize);
                }
                else if (primaryElement.Category == 1
                    && primaryElement.Type == 12)
                {
                    primaryElement.OrificeLineSize = PrimaryElementConverter.PrimaryElementConverterUtils.
                        GetNominalLineSizeSizeForApp(primaryElement.Category, primaryElement.Type,
                        primaryElement.OrificeLineSize);
                }
                else if (primaryElement.Category == 1
                    && primaryElement.Type == 9)
                {
                    // The sensor size is converted first, then the derived sensor values are
                    // calculated from the converted size.
                    primaryElement.SensorSize = PrimaryElementConverter.PrimaryElementConverterUtils.
                        GetSensorSizeForApp(primaryElement.Category, primaryElement.Type, primaryElement.SensorSize);
                    primaryElement.CalculateSensorSizeValues585();
                }
            }
            catch (Exception)
            {
                // Any exception from the branch above, of whatever type, counts as a failed
                // calculation instead of propagating.
                calculationsResult = true;
            }

            return primaryIDsResult && nominalBetaSizeResult && nominalLineSizeResult && sensorSizeResult && meterScheduleResult && !calculationsResult;
        }

        /// <summary>
        /// A missing PipeSchedule is checked as 0, which passes except for category 3 type 3 Id 1.
        /// On failure the schedule is cleared to null.
        /// </summary>
        private bool TryValidateMeterSchedule(PrimaryElement primaryElement)
        {
            try
            {
                ValidateMeterSchedule(primaryElement.Category, primaryElement.Type, primaryElement.Id,
                    primaryElement.PipeSchedule?.MeterSchedule ?? 0);
                return true;
            }
            catch (ApplicationException)
            {
                primaryElement.PipeSchedule = null;
                return false;
            }
        }

        /// <summary>
        /// On failure the sensor size is reset to 0.
        /// </summary>
        private bool TryValidateSensorSize(PrimaryElement primaryElement)
        {
            try
            {
                ValidateSensorSize(primaryElement.Category, primaryElement.Type, primaryElement.Id,
                    primaryElement.SensorSize);
                return true;
            }
            catch (ApplicationException)
            {
                primaryElement.SensorSize = 0;
                return false;
            }
        }

        /// <summary>
        /// On failure, the field cleared is the one GetNominalLineSize read for this category and
        /// type, so the rejected value is the one removed.
        /// </summary>
        private bool TryValidateNominalLineSize(PrimaryElement primaryElement)
        {
            try
            {
                ValidateNominalLineSize(primaryElement.Category, primaryElement.Type, primaryElement.Id, GetNominalLineSize(primaryElement));
                return true;
            }
            catch (ApplicationException)
            {
                if (primaryElement.Category == 2
                    && primaryElement.Type == 7)
                {
                    primaryElement.PipeLineSize = 0;
                }
                else if (primaryElement.Category == 3
                    && primaryElement.Type == 3)
                {
                    primaryElement.SelectedLineSize = null;
                }
                else
                {
                    primaryElement.OrificeLineSize = 0;
                }
                return false;
            }
        }

        /// <summary>
        /// On failure, category, type and Id all become -1. Because it runs first, the later checks
        /// then match none of their category rules and pass, so only this check reports the fault.
        /// </summary>
        private bool TryValidatePrimaryIDs(PrimaryElement primaryElement)
        {
            try
            {
                ValidatePrimaryElementIDs(primaryElement.Category,
                    primaryElement.Type,
                    primaryElement.Id);
                return true;
            }
            catch (ApplicationException)
            {
                primaryElement.Category = -1;
                primaryElement.Type = -1;
                primaryElement.Id = -1;
                return false;
            }
        }

        /// <summary>
        /// For category 3 type 3 Id 1, the beta value comes from StandardBeta.BetaSize instead of
        /// NominalBetaSize, so StandardBeta must be set then. On failure, category 3 type 3 clears
        /// StandardBeta for any Id, and other elements have NominalBetaSize reset to 0.
        /// </summary>
        private bool TryValidateNominalBetaSize(PrimaryElement primaryElement)
        {
            try
            {
                int nominalLineSize = GetNominalLineSize(primaryElement);
                int nominalBetaSize = primaryElement.NominalBetaSize;
                if (primaryElement.Category == 3
                    && primaryElement.Type == 3
                    && primaryElement.Id == 1)
                {
                    nominalBetaSize = primaryElement.StandardBeta.BetaSize;
                }
                ValidateNominalBetaSize(primaryElement.Category,
                                    primaryElement.Type,
                                    primaryElement.Id,
                                    nominalBetaSize,
                                    nominalLineSize);
                return true;
            }
            catch (ApplicationException)
            {
                if (primaryElement.Category == 3
                    && primaryElement.Type == 3)
                {
                    primaryElement.StandardBeta = null;
                }
                else
                {
                    primaryElement.NominalBetaSize = 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Picks the line-size source by category and type: PipeLineSize for 2/7,
        /// SelectedLineSize.XMLEnumeration for 3/3 (which must be non-null), and OrificeLineSize
        /// otherwise.
        /// </summary>
        private static int GetNominalLineSize(PrimaryElement primaryElement)
        {
            int nominalLineSize;
            if (primaryElement.Category == 2
                && primaryElement.Type == 7)
            {
                nominalLineSize = primaryElement.PipeLineSize;
            }
            else if (primaryElement.Category == 3
                && primaryElement.Type == 3)
            {
                nominalLineSize = primaryElement.SelectedLineSize.XMLEnumeration;
            }
            else
            {
                nominalLineSize = primaryElement.OrificeLineSize;
            }
            return nominalLineSize;
        }
    }
}
