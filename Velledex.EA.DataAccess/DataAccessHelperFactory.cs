using Velledex.EA.Entities;
using System;

namespace Velledex.EA.DataAccess
{
    /// <summary>
    /// Factory for creating data access helper instances.
    /// </summary>
    public static class DataAccessHelperFactory
    {
        /// <summary>
        /// Creates an instance of the specified data access helper type.
        /// </summary>
        /// <param name="type">The type of data access helper to create.</param>
        /// <returns>An IDataAccessHelper implementation.</returns>
        public static IDataAccessHelper CreateInstance(DataAccessHelperType type)
        {
            // Only the Xml member is mapped; every other DataAccessHelperType value, including any
            // added later or cast from an integer, falls to the default branch and throws.
            switch (type)
            {
                case DataAccessHelperType.Xml:
                    // A new helper is created on every call.
                    return new XmlDataAccessHelper();
                default:
                    throw new NotSupportedException("This access helper type is not supported.");
            }
        }
    }
}
