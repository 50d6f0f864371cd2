/*
 * Write counterpart of command 186: eleven request bytes carry the variable at 8, the unit at 9, a
 * float at 10 to 13 and a packed string from 14, while the reply decodes as in 186.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command187 : BaseProtocolCommand
    {
        internal Command187()
        {
            Request = HartHelper.CreateRequest(187, 11);
            // Presets the unit byte in the request; Command187Builder.Build overwrites it with the
            // value it was given.
            ReferenceUnit = 251;
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public byte DeviceVariable
        {
            get => Response[10];
            set => Request[8] = value;
        }

        public byte ReferenceUnit
        {
            get => Response[11];
            set => Request[9] = value;
        }

        public float ScalingFactor
        {
            get => HartHelper.ExtractFloat(Response, 12);
            set => HartHelper.InsertFloat(Request, 10, value);
        }

        public string UnitString
        {
            get => HartHelper.UnpackString(Response, 16, 5);
            set => HartHelper.PackString(value, Request, 14);
        }

        public override void CheckErrors()
        {
            // Code 0x71 is taken as a warning and stops here; in the general check it would match
            // the 0x70 mask and be reported as NvReadFailure instead.
            if (ResponseCode == 0x71)
            {
                Errors.Add(new ProtocolError("UnitStringContainsCharactersThatCannotBeShownOnTheLcd", ResponseCode, true));
            }
            else
            {
                ErrorChecker.CheckResponseCode234Dv(ResponseCode, Errors);
            }
        }
    }
}
