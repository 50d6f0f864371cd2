/*
 * Turns a numeric device response code into ProtocolError entries appended to a collection the
 * caller owns; nothing here clears it, so entries add up across calls. Each internal entry point
 * claims one or two exact codes for a particular command and otherwise falls through a chain, from
 * CheckLoopResponceCode through CheckResponseCode34And11 and CheckResponseCode34 to
 * CheckResponseCode. CheckResponseCode is the common end of that chain. It runs high-bit tests,
 * exact-value tests and bit-mask tests in a fixed order, so one code can add several errors, while
 * codes such as 0 or 2 add none.
 */
namespace Velledex.EA.HartProtocol.Common
{
    using System.Collections.Generic;

    internal static class ErrorChecker
    {
        /// <summary>
        /// The order matters because the 0x8 step changes the local copy of the code for every
        /// check after it. For example, 0x88 adds Longitudinal Parity Error and then UpdateFailure,
        /// and the reduced 0x80 matches nothing later; 0x49 adds CannotApplyCustomUnits and then
        /// UpdateFailure.
        /// </summary>
        internal static void CheckResponseCode(int responceCode, ICollection<ProtocolError> errors)
        {
            CheckResponseCodeX80(responceCode, errors);

            CheckResponceCode7(responceCode, errors);

            // All of bits 0x40, 0x8 and 0x1 are needed, so this test runs before 0x8 is removed
            // below.
            if ((responceCode & 0x49) == 0x49)
            {
                errors.Add(new ProtocolError("CannotApplyCustomUnits", responceCode));
            }

            // Bit 0x8 is a warning, and it is subtracted so the code checked next no longer
            // includes it; 0x18 is therefore read as 0x10.
            if ((responceCode & 0x8) == 0x8 && (responceCode & 0x1E) != 0x1E)
            {
                // The second condition exempts codes with all of bits 0x1E set, so 0x1E and 0x1F
                // keep their full value and reach the exact sensor-limit cases in
                // CheckResponceCode31.
                errors.Add(new ProtocolError("UpdateFailure", responceCode, true));
                responceCode -= 8;
            }

            // This check gets the possibly reduced code, so 0x1A first adds UpdateFailure, becomes
            // 0x12, and is then reported as InvalidUnitsCode.
            CheckResponceCode31(responceCode, errors);

            // This mask is also tested on the reduced code: 0x78 adds UpdateFailure, drops to 0x70
            // and then adds NvReadFailure as a warning.
            if ((responceCode & 0x70) == 0x70)
            {
                errors.Add(new ProtocolError("NvReadFailure", responceCode, true));
            }
        }

        private static void CheckResponceCode31(int responceCode, ICollection<ProtocolError> errors)
        {
            // Whole values are matched, so a communication error with these low bits matches none.
            switch (responceCode)
            {
                case 0x10:
                    errors.Add(new ProtocolError("AccessRestricted", responceCode));
                    break;
                case 0x12:
                    errors.Add(new ProtocolError("InvalidUnitsCode", responceCode));
                    break;
                case 0x13:
                    errors.Add(new ProtocolError("InvalidDeviceVariable", responceCode));
                    break;
                case 0x1e:
                    errors.Add(new ProtocolError("UpperRangeValueBeyondSensorLimit", responceCode, true));
                    break;
                case 0x1f:
                    errors.Add(new ProtocolError("LowerRangeValueBeyondSensorLimit", responceCode, true));
                    break;
            }
        }

        private static void CheckResponceCode7(int responceCode, ICollection<ProtocolError> errors)
        {
            // Whole values are compared, so 0x0D, 0x1E or 0x1F match none of these cases.
            switch (responceCode)
            {
                case 0x5:
                    errors.Add(new ProtocolError("TooFewBytesReceived", responceCode));
                    break;
                case 0x6:
                    errors.Add(new ProtocolError("NVFailure", responceCode));
                    break;
                case 0x7:
                    errors.Add(new ProtocolError("DeviceInWriteProtectMode", responceCode));
                    break;
            }
        }

        /// <summary>
        /// Each test needs bit 0x80 plus one other bit, and the five tests run independently, so
        /// 0xFF adds all five errors while 0x80 alone adds none.
        /// </summary>
        private static void CheckResponseCodeX80(int responceCode, ICollection<ProtocolError> errors)
        {
            if ((responceCode & 0x82) == 0x82)
            {
                errors.Add(new ProtocolError("BufferOverflow", responceCode));
            }

            if ((responceCode & 0x88) == 0x88)
            {
                errors.Add(new ProtocolError("Longitudinal Parity Error", responceCode));
            }

            if ((responceCode & 0x90) == 0x90)
            {
                errors.Add(new ProtocolError("Framing Error", responceCode));
            }

            if ((responceCode & 0xa0) == 0xa0)
            {
                errors.Add(new ProtocolError("Overrun Error", responceCode));
            }
            if ((responceCode & 0xc0) == 0xc0)
            {
                errors.Add(new ProtocolError("Vertical Parity Error", responceCode));
            }
        }

        /// <summary>
        /// Only 0x2 gets a meaning specific to this caller; every other code, 3 and 4 included,
        /// goes straight to the general check.
        /// </summary>
        internal static void CheckResponceCodeModel(int responseCode, ICollection<ProtocolError> errors)
        {
            if (responseCode == 0x2)
            {
                errors.Add(new ProtocolError("InvalidSelectionOfModelString", responseCode));
            }
            else
            {
                CheckResponseCode(responseCode, errors);
            }
        }

        internal static void CheckResponseCode2(int responseCode, ICollection<ProtocolError> errors)
        {
            if (responseCode == 0x2)
            {
                errors.Add(new ProtocolError("InvalidSelectionOfDeviceVariable", responseCode));
            }
            else
            {
                CheckResponseCode(responseCode, errors);
            }
        }

        /// <summary>
        /// This combines the 0x2 device-variable case with the 3 and 4 parameter-size cases before
        /// the general check.
        /// </summary>
        internal static void CheckResponseCode234Dv(int responseCode, ICollection<ProtocolError> errors)
        {
            if (responseCode == 0x2)
            {
                errors.Add(new ProtocolError("InvalidSelectionOfDeviceVariable", responseCode));
            }
            else
            {
                CheckResponseCode34(responseCode, errors);
            }
        }

        internal static void CheckResponseCode34And11(int responseCode, ICollection<ProtocolError> errors)
        {
            if (responseCode == 0xb)
            {
                errors.Add(new ProtocolError("LoopCurrentNotActive", responseCode));
            }
            else
            {
                CheckResponseCode34(responseCode, errors);
            }
        }

        /// <summary>
        /// Codes 3 and 4 are matched exactly and stop here; in the general check they would add
        /// nothing.
        /// </summary>
        internal static void CheckResponseCode34(int responseCode, ICollection<ProtocolError> errors)
        {
            switch (responseCode)
            {
                case 0x3:
                    errors.Add(new ProtocolError("PassedParameterTooLarge", responseCode));
                    break;
                case 0x4:
                    errors.Add(new ProtocolError("PassedParameterTooSmall", responseCode));
                    break;
                default:
                    CheckResponseCode(responseCode, errors);
                    break;
            }
        }

        /// <summary>
        /// This is the longest chain: 0x9 is caught here, 0xB in CheckResponseCode34And11, 3 and 4
        /// in CheckResponseCode34, and anything else in CheckResponseCode, so 0xB yields only
        /// LoopCurrentNotActive.
        /// </summary>
        internal static void CheckLoopResponceCode(int responseCode, ICollection<ProtocolError> errors)
        {
            if (responseCode == 0x9)
            {
                errors.Add(new ProtocolError("IncorrectLoopCurrent", responseCode));
            }
            else
            {
                CheckResponseCode34And11(responseCode, errors);
            }
        }
    }
}
