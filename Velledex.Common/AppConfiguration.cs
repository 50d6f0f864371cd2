/*
 * Saves and reloads the application's flow configuration as an XML file that carries its own CRC,
 * through a single shared instance. Save converts the application objects into XML objects,
 * serializes them once to compute the checksum, then serializes again with CRCInfo filled in and
 * writes the bytes to disk. Open deserializes the file, compares its flow repository version with
 * the application's, checks the CRC over the file text with the CRCInfo value reset, then converts
 * back to application objects and runs the validation rules. The path of the last saved or opened
 * file is kept and drives IsOpen. Every failure reaches the caller as an EAException, a
 * ConfigFileException or a rethrown FileNotFoundException.
 */
namespace Velledex.Common
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using ConfigLogic;
    using EA.Entities;
    using EA.Utils;
    using Convert;

    /// <summary>
    /// Manage the operations CRUD from a file
    /// Responsibilities: Open,Save,Clear
    /// </summary>
    public sealed class AppConfiguration
    {
        /// <summary>
        /// Created eagerly when the class is first used; the private constructor keeps this the
        /// only instance, so all callers share previousSavedFile and deserializeError.
        /// </summary>
        private static readonly AppConfiguration appConfiguration = new AppConfiguration();

        /// <summary>
        /// Holds the path of the last successful Save or Open; empty means no file is open.
        /// </summary>
        private string previousSavedFile = string.Empty;

        // caracters that after this number, are considered in generate split minimun.
        private const Int32 maxLenghtForSplit = 30;

        /// <summary>
        /// Set by the UnknownAttribute and UnknownElement handlers while Open deserializes, and
        /// reset in Open's finally block so a later Open starts clean.
        /// </summary>
        private bool deserializeError;

        /// <summary>
        /// Attribute text that PrepareStringForCalculateCRC searches for; its length (8) marks
        /// where the stored checksum value begins.
        /// </summary>
        private const string crcInfo = "CRCInfo=";

        /// <summary>
        /// Name of the attribute that must follow CRCInfo in the file text; it marks where the
        /// checksum value ends.
        /// </summary>
        private const string flowRepository = "FlowRepositoryVersion";

        /// <summary>
        /// Hide the default constructor yo implement the Singleton
        /// </summary>
        private AppConfiguration()
        {
        }

        /// <summary>
        /// Gets the singleton instance for AppConfiguration
        /// </summary>
        public static AppConfiguration Instance
        {
            get
            {
                return appConfiguration;
            }
        }

        public string PreviousSavedFile
        {
            get
            {
                return previousSavedFile;
            }
        }

        /// <summary>
        /// Save the application configuration in a file as xml (serialize)
        /// </summary>
        /// <param name="fileName">Configuration file name to store the application configuration</param>
        public void Save(String fileName, ParamsConvert paramsConvert)
        {
            // File names shorter than 30 characters get a line break inside error messages, longer
            // ones a space; for example "C:\a.xml" (8 characters) yields "The operation did
            // not\nsucceed...".
            Boolean minimun = fileName.Length < maxLenghtForSplit ? true : false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // A read-only target is rejected before any conversion work, with an EAException
                // that the EAException catch passes on unchanged.
                if (File.Exists(fileName))
                {
                    if ((File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        throw new EAException(fileName + "\n" + "File is read only.");
                    }
                }

                // The document is built in memory first, so an existing file is only replaced once
                // conversion and serialization have succeeded.
                using (MemoryStream fileStream = new MemoryStream())
                {
                    // Fills paramsConvert.FluidXML, PrimaryElementXML and DeviceXML, which are
                    // read just below, so this must run before the Dev3051SMV section is built.
                    ConvertToXmlObjects(paramsConvert);

                    XmlSerializer xmlSeralizer = new XmlSerializer(typeof(EAConfigInfo));
                    EAConfigInfo eaConfig = new EAConfigInfo();

                    // Throws ArgumentNullException when FlowRepository is null; the general catch
                    // then logs it and rethrows it.
                    eaConfig.FlowRepositoryVersion = GetRepositoryVersion(paramsConvert.FlowRepository);

                    eaConfig.Dev3051SMV = new Dev3051SMV();
                    eaConfig.Dev3051SMV.FluidXML = paramsConvert.FluidXML;
                    eaConfig.Dev3051SMV.PrimaryElementXML = paramsConvert.PrimaryElementXML;
                    eaConfig.Dev3051SMV.DeviceXML = paramsConvert.DeviceXML;

                    // The first pass serializes while CRCInfo is still unassigned; Open rebuilds
                    // this exact text by resetting CRCInfo in the file to "0" before computing its
                    // own checksum, so both sides hash the same bytes.
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        xmlSeralizer.Serialize(memoryStream, eaConfig);

                        eaConfig.CRCInfo = CrcSum.CalculateCrc(memoryStream);
                    }

                    // The second pass writes the final document with the checksum included into
                    // the outer buffer; the file on disk is only touched after this succeeds.
                    xmlSeralizer.Serialize(fileStream, eaConfig);
                    File.WriteAllBytes(fileName, fileStream.ToArray());
                    // Recorded only after the write succeeds, so IsOpen and PreviousSavedFile stay
                    // unchanged when Save throws.
                    previousSavedFile = fileName;
                }
            }
            catch (DirectoryNotFoundException)
            {
                throw new EAException(fileName + "\n" + "Path does not exist." + "\n" + "Please verify the correct path was given");
            }
            catch (IOException ex)
            {
                Logger.WriteError("AppConfiguration.Open", ex.Message, ex);
                throw new EAException(fileName + "\n" + "The operation did not" + string.Format("{0}", minimun ? "\n" : " ") + "succeed due to a File I/O error");
            }
            catch (UnauthorizedAccessException)
            {
                throw new EAException(fileName + " is not accessible. " + "\n\n" + "Access is Denied");
            }
            catch (EAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.WriteError("AppConfiguration.Save", ex.Message, ex);
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the three XML objects with fresh instances and lets the composite converter
        /// fill each one from the application objects held by paramsConvert, always including the
        /// device converter.
        /// </summary>
        private void ConvertToXmlObjects(ParamsConvert paramsConvert)
        {
            paramsConvert.FluidXML = new FluidXML();
            paramsConvert.PrimaryElementXML = new PrimaryElementXML();
            paramsConvert.DeviceXML = new DeviceXML();

            CompositeConverter<BaseConvert> converter = new CompositeConverter<BaseConvert>(paramsConvert);

            converter.Add(new FluidConverter(paramsConvert));
            converter.Add(new PrimaryElementConverter(paramsConvert));
            converter.Add(new DeviceConverter(paramsConvert));

            converter.ToXmlObject();
        }

        /// <summary>
        /// Open a file and Deserialize an Application Configuration
        /// </summary>
        /// <param name="fileName">file to deserialize</param>  
        /// <returns>true if the file is open</returns>
        public Boolean Open(String fileName, ParamsConvert paramsConvert, Int32 appMode)
        {
            XmlSerializer xmlSeralizer = null;
            Boolean opened = true;
            // Starts as true so that, when deserialization yields null and no comparison is made,
            // the error reported is "requires newer version".
            Boolean fileIsNewerThanEAVersion = true;

            Boolean minimun = fileName.Length < maxLenghtForSplit ? true : false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                xmlSeralizer = new XmlSerializer(typeof(EAConfigInfo));

                // The handlers only flag deserializeError and log; deserialization continues, and
                // the flag is examined once it finishes.
                xmlSeralizer.UnknownAttribute += new XmlAttributeEventHandler(SerializerUnknownAttribute);
                xmlSeralizer.UnknownElement += new XmlElementEventHandler(SerializerUnknownElement);

                EAConfigInfo eaConfigInfo;

                uint crc;

                // Open a stream to the file and try to convert it to a ApplicationConfiguration
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    eaConfigInfo = xmlSeralizer.Deserialize(fileStream) as EAConfigInfo;
                    // The stream is already at its end after Deserialize;
                    // PrepareStringForCalculateCRC seeks back to the start and reads the whole
                    // text again.
                    crc = CrcSum.CalculateCrc(PrepareStringForCalculateCRC(fileStream));
                }

                if (eaConfigInfo == null)
                {
                    deserializeError = true;
                }
                else
                {
                    // True when the file's version is strictly newer than the application's
                    // repository version; for example "103.107.111" against "103.107.110" gives
                    // true.
                    fileIsNewerThanEAVersion = CompareFlowRepVersions(eaConfigInfo.FlowRepositoryVersion, GetRepositoryVersion(paramsConvert.FlowRepository));
                }

                // An unknown attribute or element, or a null result, is reported as "requires
                // newer version" when the file is newer, and otherwise as corrupt.
                if (deserializeError)
                {
                    if (fileIsNewerThanEAVersion)
                    {
                        throw new EAException(fileName + "\n" + "Configuration File requires" + string.Format("{0}", minimun ? "\n" : " ") + "newer version of EA  ");
                    }
                    else
                    {
                        throw new ConfigFileException(fileName + "\n" + "The file is corrupt and" + string.Format("{0}", minimun ? "\n" : " ") + "cannot be opened ");
                    }
                }

                // Arguments are reversed here, so each flag is true when the file's version is
                // strictly lower than the given constant; for example a file at "103.107.109" sets
                // IsFileVersionOlderThan650.
                paramsConvert.IsFileVersionOlderThan650 = CompareFlowRepVersions("103.107.110", eaConfigInfo.FlowRepositoryVersion);
                paramsConvert.IsNewerVersionRequired = fileIsNewerThanEAVersion;
                paramsConvert.IsFileVersionOlderThan630 = CompareFlowRepVersions("102.105.108", eaConfigInfo.FlowRepositoryVersion);
                paramsConvert.FileName = fileName;
                paramsConvert.FluidXML = eaConfigInfo.Dev3051SMV.FluidXML;
                paramsConvert.PrimaryElementXML = eaConfigInfo.Dev3051SMV.PrimaryElementXML;
           
                // Only when appMode is 0 is the device part taken from the file; otherwise
                // paramsConvert.DeviceXML keeps its current value, and ConvertToAppObjects also
                // skips the device converter.
                if (appMode == 0)
                {
                    paramsConvert.DeviceXML = eaConfigInfo.Dev3051SMV.DeviceXML;
                }

                // The XML objects are already assigned to paramsConvert at this point, so a CRC
                // mismatch leaves them in place with IsCRCMatched false.
                if (crc != eaConfigInfo.CRCInfo)
                {
                    paramsConvert.IsCRCMatched = false;
                    throw new InvalidOperationException(fileName + "\n" + "The file is corrupt and" + string.Format("{0}", minimun ? "\n" : " ") + "cannot be opened ");
                }

                paramsConvert.IsCRCMatched = true;

                if (opened)
                {
                    // Must run before ConvertToAppObjects so the converters see the corrected
                    // primary element Id.
                    CorrectAccordingVersions(paramsConvert, eaConfigInfo.FlowRepositoryVersion);

                    ConvertToAppObjects(paramsConvert, appMode);

                    // Set only after conversion and every validation rule have passed.
                    previousSavedFile = fileName;
                }
            }
            catch (UnauthorizedAccessException)
            {
                throw new EAException(fileName + " is not accessible.   " + "\n\n" + "Access is Denied   ");
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (DirectoryNotFoundException)
            {
                throw new EAException(fileName + "\n\n" + "File or Path not Found  ");
            }
            catch (IOException ex)
            {
                Logger.WriteError("AppConfiguration.Open", ex.Message, ex);
                throw new EAException(fileName + "\n" + "The operation did not" + string.Format("{0}", minimun ? "\n" : " ") + "succeed due to a File I/O error");
            }
            catch (InvalidOperationException)
            {
                // Catches the CRC mismatch thrown above and also the InvalidOperationException
                // that XmlSerializer.Deserialize throws for malformed XML; both become the same
                // "corrupt" message.
                throw new EAException(fileName + "\n" + "The file is corrupt and" + string.Format("{0}", minimun ? "\n" : " ") + "cannot be opened ");
            }
            catch (ConfigFileException ex)
            {
                Logger.WriteError("AppConfiguration.Open", ex.Message, ex);

                // ConfigFileException comes from the unknown-content check above or from a failed
                // validation rule in ConvertToAppObjects; the newer-version flag decides which
                // message the user sees.
                if (fileIsNewerThanEAVersion)
                {
                    throw new EAException(fileName + "\n" + "Configuration File requires" + string.Format("{0}", minimun ? "\n" : " ") + "newer version of EA  ");
                }
                else
                {
                    throw new ConfigFileException(fileName + "\n" + "The file is corrupt and" + string.Format("{0}", minimun ? "\n" : " ") + "cannot be opened ");
                }
            }
            catch (EAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (ex.InnerException is XmlException)
                {
                    Logger.WriteError("AppConfiguration.Open", ex.InnerException.Message, ex);
                }

                // The stack trace goes into the log text only while a debugger is attached;
                // otherwise the logged message is empty and only the exception object is passed.
                string message = Debugger.IsAttached ? "StackTrace : " + ex.StackTrace + "\n\n" + "Message : " + ex.Message : string.Empty;
                Logger.WriteError("AppConfiguration.Open", message, ex);
                throw new ConfigFileException(fileName + "\n" + "The file is corrupt and" + string.Format("{0}", minimun ? "\n" : " ") + "cannot be opened ");
            }
            finally
            {
                // The serializer is null only if its construction failed; the handlers are removed
                // before deserializeError is reset.
                if (xmlSeralizer != null)
                {
                    xmlSeralizer.UnknownAttribute -= new XmlAttributeEventHandler(SerializerUnknownAttribute);
                    xmlSeralizer.UnknownElement -= new XmlElementEventHandler(SerializerUnknownElement);
                }

                deserializeError = false;

                Cursor.Current = Cursors.Default;
            }

            return opened;
        }
       
        /// <summary>
        /// Runs only when the file's version string differs from the application's; if the third
        /// part is at most 103, a primary element with CategoryId 2, TypeId 20 and Id -1 gets Id 1.
        /// A third part that is not a number or is out of range leaves the data unchanged.
        /// </summary>
        private void CorrectAccordingVersions(ParamsConvert paramsConvert, string fileFlowRepositoryVersion)
        {
            if (!fileFlowRepositoryVersion.Equals(GetRepositoryVersion(paramsConvert.FlowRepository)))
            {
                string[] versions = fileFlowRepositoryVersion.Split('.');

                if (versions.Length >= 3)
                {
                    try
                    {
                        if (System.Convert.ToInt32(versions[2]) <= 103)
                        {
                            if (paramsConvert.PrimaryElementXML.CategoryId == 2 && paramsConvert.PrimaryElementXML.TypeId == 20 && paramsConvert.PrimaryElementXML.Id == -1)
                            {
                                paramsConvert.PrimaryElementXML.Id = 1;
                            }
                        }
                    }
                    catch (FormatException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Converts the XML objects back into application entities, then derives fluid properties
        /// and validates. The rules are checked in list order, and the first one that fails is
        /// logged and thrown as ConfigFileException.
        /// </summary>
        private void ConvertToAppObjects(ParamsConvert paramsConvert, Int32 appMode)
        {
            CompositeConverter<BaseConvert> converter = new CompositeConverter<BaseConvert>(paramsConvert);

            converter.Add(new FluidConverter(paramsConvert));
            converter.Add(new PrimaryElementConverter(paramsConvert));

            if (appMode == 0)
            {
                converter.Add(new DeviceConverter(paramsConvert));
            }

            converter.ToAppObject();

            // For this category and type, a discharge coefficient of 0 is replaced by a default
            // computed from the fluid and primary element parameters, before the fluid properties
            // below use it.
            if (paramsConvert.PrimaryElement.Category == 7 && paramsConvert.PrimaryElement.Type == 1)
            {
                FluidParams fluidParams = paramsConvert.IFlowAppSvc.GetFluidParamsByFluidEntity(paramsConvert.Fluid);
                PrimaryElementParams primaryElementParams = paramsConvert.IFlowAppSvc.GetPrimaryElementParamsByPrimaryElementEntity(paramsConvert.PrimaryElement);

                if (paramsConvert.PrimaryElement.DischargeCoeff == 0)
                {
                    paramsConvert.PrimaryElement.DischargeCoeff = PeDefaultValues.GetCd(fluidParams, primaryElementParams);
                }
            }

            CalculatedFluidProperties calculatedFluidProps = paramsConvert.IFlowAppSvc.GetCalculatedFluidProps(paramsConvert.Fluid);
            paramsConvert.IFlowAppSvc.CalculateFluidProps(paramsConvert.Fluid, paramsConvert.PrimaryElement, calculatedFluidProps);
            paramsConvert.IFlowAppSvc.GetRefFluidProps(paramsConvert.Fluid, paramsConvert.PrimaryElement);

            // Natural gas fluids leave the shared reference density in Calc.Units as it is; every
            // other category sets it from the fluid's density system value.
            if (!FluidCategory.IsNaturalGas(paramsConvert.Fluid.Category))
            {
                Calc.Units.ReferenceDensity = paramsConvert.Fluid.Density.SystemValue;
            }

            // The version flags set in Open decide how some operating range rules judge data from
            // older files.
            FactoryRules fr = new FactoryRules(paramsConvert.Fluid, paramsConvert.PrimaryElement, paramsConvert.IsFileVersionOlderThan630, paramsConvert.IsFileVersionOlderThan650);

            foreach (IValidate r in fr.GetRules())
            {
                if (!r.Validate())
                {
                    Logger.WriteError("Open file", "Reason:" + r.ErrorMessage, new ConfigFileException(r.ErrorMessage));
                    throw new ConfigFileException(r.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Both handlers run during Deserialize; they only set deserializeError and log the
        /// offending name, so every unknown item is logged before Open reacts.
        /// </summary>
        private void SerializerUnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            deserializeError = true;
            Logger.WriteError("AppConfiguration.Open", "Attribute:" + e.Attr.Name, new XmlException("Incorrect attribute"));
        }

        private void SerializerUnknownElement(object sender, XmlElementEventArgs e)
        {
            deserializeError = true;
            Logger.WriteError("AppConfiguration.Open", "Element:" + e.Element.Name, new XmlException("Incorrect element"));
        }

        /// <summary>
        /// Builds a "GeneralReference.Fluids.PrimaryElements" string from the attributes of
        /// /FlowRepository/Version, for example "103.107.110"; only XPathException is translated
        /// into an EAException here.
        /// </summary>
        public string GetRepositoryVersion(XmlDocument xmlDocument)
        {
            if (xmlDocument == null)
            {
                throw new ArgumentNullException("xmlDocument");
            }

            string flowRepositoryVersion;

            try
            {
                XmlNode version = xmlDocument.SelectSingleNode("/FlowRepository/Version");
                flowRepositoryVersion = version.Attributes["GeneralReference"].Value + "." + version.Attributes["Fluids"].Value + "." + version.Attributes["PrimaryElements"].Value;
            }
            catch (System.Xml.XPath.XPathException ex)
            {
                throw new EAException("The path not found" + "\n" + ex.Message);
            }

            return flowRepositoryVersion;
        }

        /// <summary>
        /// Returns true only when the first version is strictly greater than the second, comparing
        /// major, then middle, then last part as integers. Equal versions give false. Non-numeric
        /// parts throw FormatException, and fewer than three parts throws IndexOutOfRangeException.
        /// </summary>
        private bool CompareFlowRepVersions(string fileFlowRepVersion, string appFlowRepVersion)
        {
            string[] fileVersions = fileFlowRepVersion.Split('.');
            string[] appVersions = appFlowRepVersion.Split('.');

            if (System.Convert.ToInt32(fileVersions[0]) > System.Convert.ToInt32(appVersions[0]))
            {
                return true;
            }
            else if (System.Convert.ToInt32(fileVersions[0]) == System.Convert.ToInt32(appVersions[0]) && System.Convert.ToInt32(fileVersions[1]) > System.Convert.ToInt32(appVersions[1]))
            {
                return true;
            }
            else if (System.Convert.ToInt32(fileVersions[0]) == System.Convert.ToInt32(appVersions[0]) && System.Convert.ToInt32(fileVersions[1]) == System.Convert.ToInt32(appVersions[1]) && System.Convert.ToInt32(fileVersions[2]) > System.Convert.ToInt32(appVersions[2]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the file text with the stored checksum replaced by "0", so the CRC can be
        /// recomputed over the same text that Save hashed before CRCInfo was set.
        /// </summary>
        public static String PrepareStringForCalculateCRC(FileStream reader)
        {
            reader.Seek(0, SeekOrigin.Begin);
            var r = new StreamReader(reader);
            var xml = r.ReadToEnd();
            // The search starts at character 120, so an earlier occurrence is ignored; a text
            // shorter than 120 characters makes IndexOf throw ArgumentOutOfRangeException.
            var indexCrcInfo = xml.IndexOf(crcInfo, 120);
            if (indexCrcInfo < 0)
            {
                throw new EAException("The value CRCInfo not found");
            }

            var indexFlowRepVersion = xml.IndexOf(flowRepository, indexCrcInfo);
            if (indexFlowRepVersion < 0)
            {
                throw new EAException("The value FlowRepository not found");
            }

            // Given `CRCInfo="12345" FlowRepositoryVersion=`, the removal starts right after
            // `CRCInfo=` and runs up to `FlowRepositoryVersion`, taking out `"12345" `. Inserting
            // `"0" ` then gives `CRCInfo="0" FlowRepositoryVersion=`.
            return xml.Remove(indexCrcInfo + crcInfo.Length, indexFlowRepVersion - indexCrcInfo - crcInfo.Length).Insert(indexCrcInfo + crcInfo.Length, "\"0\" ");
        }

        /// <summary>
        /// Forgets the current file, so IsOpen turns false; nothing on disk or in paramsConvert is
        /// changed.
        /// </summary>
        public void Clear()
        {
            previousSavedFile = string.Empty;
        }

        /// <summary>
        /// True whenever a Save or Open has succeeded since the last Clear.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return !previousSavedFile.Equals(string.Empty);
            }
        }
    }
}
