/*
 * Write counterpart of command 203; its constructor is internal, so code outside the assembly can
 * only get one through Command204Builder. Its thirty request bytes hold the two flags at 8 and 9
 * and seven floats from 10 through 37. Each setter writes two bytes earlier than its getter reads,
 * because the reply puts the code and status at 8 and 9 before echoing the data. For example,
 * MassFlowUpperSensorLimit is written at 10 to 13 and read back from 12 to 15.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    using Common;

    public class Command204 : BaseProtocolCommand
    {
        internal Command204()
        {
            Request = HartHelper.CreateRequest(204, 30);
        }

        public byte ResponseCode => HartHelper.SafeGetByte(Response, 8);

        public byte StatusCode => Response[9];

        public byte SpSensorRequired
        {
            get => Response[10];
            set => Request[8] = value;
        }

        public byte EnergyFlowAllowed
        {
            get => Response[11];
            set => Request[9] = value;
        }

        public float MassFlowUpperSensorLimit
        {
            get => HartHelper.ExtractFloat(Response, 12);
            set => HartHelper.InsertFloat(Request, 10, value);
        }

        public float VolumeFlowUpperSensorLimit
        {
            get => HartHelper.ExtractFloat(Response, 16);
            set => HartHelper.InsertFloat(Request, 14, value);
        }

        public float EnergyFlowUpperSensorLimit
        {
            get => HartHelper.ExtractFloat(Response, 20);
            set => HartHelper.InsertFloat(Request, 18, value);
        }

        public float ReferenceDensity
        {
            get => HartHelper.ExtractFloat(Response, 24);
            set => HartHelper.InsertFloat(Request, 22, value);
        }

        public float NominalAbsolutePressure
        {
            get => HartHelper.ExtractFloat(Response, 28);
            set => HartHelper.InsertFloat(Request, 26, value);
        }

        public float FlowOutputMinimumRangeSpan
        {
            get => HartHelper.ExtractFloat(Response, 32);
            set => HartHelper.InsertFloat(Request, 30, value);
        }

        public float EnergyFlowMinimumRangeSpan
        {
            get => HartHelper.ExtractFloat(Response, 36);
            set => HartHelper.InsertFloat(Request, 34, value);
        }

        /// <summary>
        /// Tracing 0x4: this method adds PassedParameterTooSmall, then CheckResponseCode2 passes 4
        /// on to CheckResponseCode, which matches none of its tests, so the reply yields that one
        /// error. Code 0x2 gives InvalidSelectionOfDeviceVariable instead.
        /// </summary>
        public override void CheckErrors()
        {
            // Code 0x4 is reported before the general checks, so the code may also produce further
            // errors from the shared checker.
            if (ResponseCode == 0x4)
            {
                Errors.Add(new ProtocolError("PassedParameterTooSmall", 0x4));
            }

            ErrorChecker.CheckResponseCode2(ResponseCode, Errors);
        }
    }
}
