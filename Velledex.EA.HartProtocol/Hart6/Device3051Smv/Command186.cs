/*
 * Command 186 sends one byte, the device variable selector at request index 8. It decodes the
 * echoed variable at 10, a unit byte at 11, a float at 12 and a string unpacked from 16. Errors
 * map 0x2 to an invalid variable and 3 or 4 to parameter size.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command186 : BaseProtocolCommand
    {
        internal Command186()
        {
            Request = HartHelper.CreateRequest(186, 1);
        }

        public Command186(byte deviceVariableCode)
        {
            Request = HartHelper.CreateRequest(186, 1);
            DeviceVariable = deviceVariableCode;
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        /// <summary>
        /// The setter fills the request and the getter reads the reply, so the value read back is
        /// the device's echo and needs a reply to be present.
        /// </summary>
        public byte DeviceVariable
        {
            get => Response[10];
            set => Request[8] = value;
        }

        public byte ReferenceUnit => Response[11];

        public float ScalingFactor => HartHelper.ExtractFloat(Response, 12);

        public string UnitString => HartHelper.UnpackString(Response, 16, 5);

        public override void CheckErrors()
        {
            ErrorChecker.CheckResponseCode234Dv(ResponseCode, Errors);
        }
    }
}
