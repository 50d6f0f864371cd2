using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    /// <summary>
    /// Command #129. Writes flange hardware configuration
    /// </summary>
    public class Command129 : BaseProtocolCommand
    {
        /// <summary>
        /// Creates Command129 instance with defaults.
        /// You must specify: 
        /// FlangeTypeCode,
        /// ORringMaterialCode,
        /// Optional: FlangeMaterialCode
        /// </summary>
        internal Command129()
        {
            // Three request bytes: flange type, flange material and o-ring material.
            Request = HartHelper.CreateRequest(129, 3);
            // Type, flange material and o-ring default to 252.
            // Flange material is the optional field.
            FlangeTypeCode = 252;
            FlangeMaterialCode = 252;
            ORringMaterialCode = 252;
        }

        /// <summary>
        /// Creates instance of Command129 class with pre-set properties.
        /// </summary>
        /// <param name="flangeType">Code of the new flange type, see Command129Constants.FlangeType (must be valid for your device model, see 00809-0100-4101, AB, Table 11)</param>
        /// <param name="flangeMaterial">Code of the new flange material, see the list in Command129Constants.FlangeMaterial (must be valid for your device model, see 00809-0100-4101, AB, Table 12)</param>
        /// <param name="oRingMaterial">Code of the new o-ring material, see the list in Command129Constants.OringMaterial (must be valid for your device model, see 00809-0100-4101, AB, Table 13)</param>
        public Command129(byte flangeType, byte flangeMaterial, byte oRingMaterial)
        {
            // The full constructor sets all three bytes explicitly.
            Request = HartHelper.CreateRequest(129, 3);
            FlangeTypeCode = flangeType;
            FlangeMaterialCode = flangeMaterial;
            ORringMaterialCode = oRingMaterial;
        }

        public byte ResponseCode { get { return HartHelper.SafeGetByte(Response, 8); } }

        public byte StatusCode { get { return Response[9]; } }

        /// <summary>
        /// Sets flange type code.
        /// </summary>
        public byte FlangeTypeCode { get { return Response[10]; } set { Request[8] = value; } }

        /// <summary>
        /// Sets flange material code.
        /// </summary>
        public byte FlangeMaterialCode { get { return Response[11]; } set { Request[9] = value; } }

        /// <summary>
        /// Sets o-ring material.
        /// </summary>
        public byte ORringMaterialCode { get { return Response[12]; } set { Request[10] = value; } }

        public override void CheckErrors()
        {
            // Only the generic response-code table is used.
            ErrorChecker.CheckResponseCode(ResponseCode, Errors);
        }
    }
}
