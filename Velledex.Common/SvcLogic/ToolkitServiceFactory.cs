/*
 * Creates the toolkit service by reflection from a type name.
 */
using System;


namespace Velledex.Common.SvcLogic
{
    public static class ToolkitServiceFactory
    {
        public static IToolkitService CreateInstance()
        {
            // An unresolved type name yields null, which makes CreateInstance throw.
            return (IToolkitService)Activator.CreateInstance(Type.GetType("Velledex.Toolkit.BuiltInLogic.BuiltInMapper"));
        }
    }
}
