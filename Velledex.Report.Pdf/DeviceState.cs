/*
 * Declares a two-valued enum, Online and Offline, for device state.
 */
namespace Velledex.Report.Pdf
{
    public enum DeviceState
    {
        Online,
        Offline
    }
}
