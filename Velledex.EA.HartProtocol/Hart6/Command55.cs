using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Command #55. Write device variable damping value
    /// </summary>
    public class Command55 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command55 instance with defaults.
        /// Default device variable is 251: None, meaning for this command.
        /// Useful to set damping value for a list of device variables.
        /// Use DeviceVariable property to specify a device variable, and DampingValueSec property to specify a new damping value for that device variable.
        /// </summary>
        internal Command55()
        {
            // Five request bytes: one device variable code followed by a four-byte float at offset
            // 9.
            Request = HartHelper.CreateRequest(55, 5);
            // 251 is the "None" device variable; the damping value is left as whatever
            // CreateRequest put there.
            DeviceVariable = 251;
        }

        /// <summary>
        /// Creates instance of Command55.
        /// </summary>
        /// <param name="deviceVariable">Device variable to set the damping value for.</param>
        /// <param name="dampingValueSec">New damping value.</param>
        public Command55(byte deviceVariable, float dampingValueSec)
        {
            Request = HartHelper.CreateRequest(55, 5);
            DeviceVariable = deviceVariable;
            DampingValueSec = dampingValueSec;
        }

        /// <summary>
        /// Sets the device variable (sensor) to write the damping value for.
        /// </summary>
        public byte DeviceVariable
        {
            // Reads the echoed code from the response; the setter writes the request, so get and
            // set use different buffers.
            get { return Response[10]; }
            set { Request[8] = value; }
        }

        /// <summary>
        /// Sets the new damping value, seconds.
        /// </summary>
        public float DampingValueSec
        {
            // The echoed damping float starts at response offset 11, right after the echoed device
            // variable code.
            get { return HartHelper.ExtractFloat(Response, 11); }
            set { HartHelper.InsertFloat(Request, 9, value); }
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        public override void CheckErrors()
        {
            // Uses the variant table that also covers device-variable-specific response codes.
            ErrorChecker.CheckResponseCode234Dv(ResponseCode, Errors);
        }
    }
}
