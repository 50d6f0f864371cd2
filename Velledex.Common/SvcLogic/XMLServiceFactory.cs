/*
 * Resolves a type by its name string and returns a new instance typed as IXMLService.
 */
using System;

namespace Velledex.Common.SvcLogic
{
    public static class XMLServiceFactory
    {
        public static IXMLService CreateInstance()
        {
            return (IXMLService)Activator.CreateInstance(Type.GetType("Velledex.XML.BuiltInLogic.BuiltInMapper"));
        }
    }
}
