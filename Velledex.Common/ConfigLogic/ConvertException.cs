using Velledex.EA.Entities;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    /// Thrown when a value read from a configuration file cannot be converted to the application
    /// objects. It is a ConfigFileException, so AppConfiguration.Open reports it as a corrupt file,
    /// or as a file that needs a newer version.
    /// </summary>
    public class ConvertException : ConfigFileException
    {
        private readonly string tag;

        public ConvertException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The tag names the value that failed, e.g. "PEID", "Beta" or "FluidID".
        /// </summary>
        public ConvertException(string message, string tag)
            : base(message)
        {
            this.tag = tag;
        }

        public string Tag
        {
            get
            {
                return tag;
            }
        }
    }
}
