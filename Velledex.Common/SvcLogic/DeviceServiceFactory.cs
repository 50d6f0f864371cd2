/*
 * Resolves a type by its name at run time and returns a new instance as IDeviceService.
 */
using System;

namespace Velledex.Common.SvcLogic
{
    public static class DeviceServiceFactory
    {
        public static IDeviceService CreateInstance()
        {
            return (IDeviceService)Activator.CreateInstance(Type.GetType("Velledex.Common.SvcLogic.DeviceHart3051Smv"));
        }
    }
}
