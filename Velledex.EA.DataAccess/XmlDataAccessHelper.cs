/*
 * Defines the Xml and MsSql helper kinds, and an XML helper with no members of its own.
 */
using System.Xml;

using Velledex.EA.Entities;

namespace Velledex.EA.DataAccess
{
    public enum DataAccessHelperType { Xml, MsSql };

    class XmlDataAccessHelper : IDataAccessHelper
    {

    }
}
