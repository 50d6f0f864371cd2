/*
 * Loads a flow repository from resources in EmbeddedRepository.dll, next to the calling assembly,
 * and exposes it as one shared XmlDocument. The XML resource is decrypted, and a DTD from the same
 * assembly is supplied through XmlEmbeddedResolver while an XmlReader parses it into the document.
 * The work runs once, in the private constructor, when the static instance is initialised. A
 * failure is only logged, so Instance still returns an object, whose document may be null, empty
 * or not fully loaded.
 */
using System;
using System.IO;
using System.Configuration;
using System.Reflection;
using System.Xml;
using Velledex.EA.RepositoryCrypto;

namespace Velledex.EA.Utils
{
    public sealed class FlowRepositoryXml
    {
        #region Fields

        /// <summary>
        /// Initialised eagerly, so the constructor runs once, when the type is first used.
        /// </summary>
        private static FlowRepositoryXml flowRepository = new FlowRepositoryXml();

        private readonly string fullPath;
        private XmlDocument xmlDocument;

        #endregion


        #region Ctor
        private FlowRepositoryXml()
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\EmbeddedRepository.dll");
                String assemblyName = "Velledex.EA." + assembly.GetName().Name;
                xmlDocument = new XmlDocument();
                // Replace binds before the concatenation, so only the literal suffix changes: the
                // name ends in ".Repository.FlowRepository.sea" and assemblyName is untouched.
                String resourceName = assemblyName + @".Repository.FlowRepository.xml".Replace("xml", "sea");
                StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceName));

                if (reader != null)
                {
                    String xmlContent = RepositoryCryptography.Decrypt(reader.BaseStream);

                    resourceName = assemblyName + @".Repository.FlowRepository.xml";

                    // Here Replace runs on the whole name, so every "xml" in it becomes "dtd",
                    // including any inside the assembly name.
                    String dtdContent = ReadEmbeddedResource(assembly, resourceName.Replace("xml", "dtd"));
                    XmlReader xmlReader = ValidateXmlWithEmbeddedDtd(xmlContent, dtdContent);

                    // Changes the working directory of the whole process to the folder of the
                    // executable's configuration file, which affects every relative path resolved
                    // afterwards.
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath));
                    // Load continues from the reader that ValidateXmlWithEmbeddedDtd has already
                    // advanced by one node.
                    xmlDocument.Load(xmlReader);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. xmlDocument stays null if the failure came
                // before it was created.
                Logger.WriteError("FlowRepositoryXml", ex.Message, ex);
            }
        }
        #endregion

        #region Properties

        public static FlowRepositoryXml Instance
        {
            get { return flowRepository; }
        }

        public String FullPath
        {
            get { return fullPath; }
        }

        public XmlDocument XmlDocument
        {
            // Replaces the shared document for every user of Instance.
            set { xmlDocument = value; }
            get
            {
                // Without a document, the getter throws FileNotFoundException if no file exists at
                // fullPath, and returns null otherwise.
                if (xmlDocument != null)
                    return xmlDocument;

                if (!File.Exists(fullPath))
                {
                    throw new FileNotFoundException("Couldn't find " + fullPath);
                }
                return null;
            }
        }

        #endregion

        #region Private Methodes

        private XmlReader ValidateXmlWithEmbeddedDtd(String xmlContent, String dtdContent)
        {
            XmlReaderSettings validationSettings = new XmlReaderSettings();
            validationSettings.ValidationType = ValidationType.DTD;
            validationSettings.DtdProcessing = DtdProcessing.Parse;
            validationSettings.IgnoreComments = true;
            validationSettings.IgnoreWhitespace = true;
            validationSettings.XmlResolver = new XmlEmbeddedResolver(dtdContent);

            // Only this exact DOCTYPE text is removed; any other form is left in place.
            xmlContent = xmlContent.Replace("<!DOCTYPE FlowRepository SYSTEM \"FlowRepository.dtd\"[]>", "");

            try
            {
                XmlReader reader = XmlReader.Create(new StringReader(xmlContent), validationSettings);
                // The reader is returned open, already one node in, and the caller must consume
                // it.
                reader.Read();
                return reader;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the whole resource as text. A missing resource raises ArgumentException with the
        /// resource name as the parameter name.
        /// </summary>
        public String ReadEmbeddedResource(System.Reflection.Assembly assembly, String resourceName)
        {
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {

                if (stream != null)
                {
                    using (StreamReader sr = new StreamReader(stream))
                        return sr.ReadToEnd();
                }

                throw new ArgumentException("Resource not found.", resourceName);
            }
        }
        #endregion
    }
}
