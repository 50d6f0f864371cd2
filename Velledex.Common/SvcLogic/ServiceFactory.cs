/*
 * Creates FlowApp3051SMVSvc by reflection from its type name and hands it back only as
 * IFlowAppSvc.
 */
using System;

namespace Velledex.Common.SvcLogic
{
    public static class ServiceFactory
    {
        /// <summary>
        /// Create the instance
        /// </summary>
        public static IFlowAppSvc CreateInstance()
        {
            return (IFlowAppSvc)Activator.CreateInstance(Type.GetType("Velledex.Common.SvcLogic.FlowApp3051SMVSvc"));
        }
    }
}
