using System;
using System.IO;
using System.Xml.Serialization;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// DP class structure.
    /// </summary>
    [Serializable]
    public class EAConfiguration : IEquatable<EAConfiguration>
    {
        /// <summary>
        /// Fluids object.
        /// </summary>
        public Fluid Fluid;

        /// <summary>
        /// AEA primary element object.
        /// </summary>
        public PrimaryElement PrimaryElement;

        /// <summary>
        /// Device object.
        /// </summary>
        public Device3051SMV Device;

        /// <summary>
        /// Configurations created this way all refer to the same Device3051SMV.Instance object
        /// rather than each getting their own device.
        /// </summary>
        private EAConfiguration()
            : this(new Fluid(), new PrimaryElement(), Device3051SMV.Instance)
        {
        }

        private EAConfiguration(Fluid fluid, PrimaryElement pe, Device3051SMV device)
        {
            Fluid = fluid;
            PrimaryElement = pe;
            Device = device;
        }

        /// <summary>
        /// Returns a new instance of EAConfiguration class.
        /// </summary>
        /// <returns></returns>
        public static EAConfiguration NewConfiguration()
        {
            return new EAConfiguration();
        }

        /// <summary>
        /// Returns an instance of EAConfiguration class generated from a file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fluid"></param>
        /// <param name="pe"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public static EAConfiguration FromFile(string fileName, Fluid fluid, PrimaryElement pe, Device3051SMV device)
        {
            // All arguments and the file's existence are checked before the file is opened, so bad
            // input throws without touching the disk.
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            if (fluid == null)
            {
                throw new ArgumentNullException("fluid");
            }

            if (pe == null)
            {
                throw new ArgumentNullException("pe");
            }

            if (device == null)
            {
                throw new ArgumentNullException("device");
            }

            if (!File.Exists(fileName))
            {
                throw new ArgumentException(string.Format("File '{0}' does not exist.", fileName), "fileName");
            }

            var config = new EAConfiguration(fluid, pe, device);

            // The result is built by XmlSerializer from the file contents. Content that does not
            // match the EAConfiguration shape makes Deserialize throw InvalidOperationException.
            var deserializer = new XmlSerializer(typeof(EAConfiguration));
            using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                 config = deserializer.Deserialize(fileStream) as EAConfiguration;
            }

            return config;
        }

        /// <summary>
        /// Saves an instance of EAConfiguration to a file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="config"></param>
        public static void ToFile(string fileName, EAConfiguration config)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            var deserializer = new XmlSerializer(typeof(EAConfiguration));
            // FileMode.Create replaces an existing file of the same name instead of appending to
            // it.
            using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                deserializer.Serialize(fileStream, config);

        }

        #region IEquatable<EAConfiguration> Members

        /// <summary>
        /// The equality operator.
        /// </summary>
        /// <param name="obj">Compared object</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The type test lets only non-null EAConfiguration instances reach the typed overload.
            return obj is EAConfiguration && Equals(obj as EAConfiguration);
        }

        /// <summary>
        /// The class equality operator.
        /// </summary>
        /// <param name="other">Another object to compare with current object.</param>
        /// <returns></returns>
        public bool Equals(EAConfiguration other)
        {
            // Two configurations are equal only when fluid, primary element and device are each
            // equal by their own Equals.
            return Fluid.Equals(other.Fluid) && PrimaryElement.Equals(other.PrimaryElement) &&
                   Device.Equals(other.Device);
        }

        #endregion
    }
}
