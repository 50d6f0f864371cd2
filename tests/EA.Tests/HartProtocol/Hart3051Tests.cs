/*
 * Exercises the transmitter reads and writes through Hart3051. Each test connects to "HART1",
 * performs one read or write, and checks either the decoded value or the CommunicationException's
 * error code and command number. The using blocks close the port at the end of every test, success
 * or failure. The theory needs no connection: it builds a Command15 response by hand and checks
 * which errors CheckErrors derives from its response code.
 */
using System.Linq;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;
using Velledex.EA.HartProtocol.Hart6;
using Xunit;

namespace EA.Tests.HartProtocol
{
    /// <summary>
    /// The device pages' reads and writes: Hart3051 -> HartModem -> HartDriver -> NativeMethods ->
    /// the transmitter stand-in (stubs/HartDriver, libAmsHartDriverInterface.so beside the tests). The stand-in
    /// has one port, so these tests share a collection and each closes it.
    /// </summary>
    [Collection("Transmitter stand-in")]
    public class Hart3051Tests
    {
        [Fact]
        public void ConnectReadsTheIdentityWithCommandZero()
        {
            using (var hart = new Hart3051())
            {
                hart.Connect("HART1");

                // After a successful Connect, Emulation stays false.
                Assert.False(hart.Emulation);
                Assert.Equal((int)ManufacturerCode.Pelvato, hart.ManufacturersCode);
                Assert.Equal(DeviceTypeCode.SMV3051FlowDevice, hart.DeviceType);
                Assert.Equal(0x01E240, hart.DeviceIdentificationNumber);
            }
        }

        [Fact]
        public void AtmosphericPressureIsReadAsUnitAndFloat()
        {
            using (var hart = new Hart3051())
            {
                hart.Connect("HART1");

                float pressure = hart.GetAtmosphericPressureConfigurationValue(out PressureUnit units);

                Assert.Equal(PressureUnit.Psi, units);
                // The value is compared to three decimal places.
                Assert.Equal(14.696f, pressure, 3);
            }
        }

        [Fact]
        public void WrittenMessageReadsBackInPackedAscii()
        {
            using (var hart = new Hart3051())
            {
                hart.Connect("HART1");

                hart.Message = "Line 7 orifice";

                // Packed ASCII holds no lowercase letters, so the message comes back upper-cased.
                // It is padded with spaces to its full 32 characters.
                Assert.Equal("LINE 7 ORIFICE".PadRight(32), hart.Message);
            }
        }

        [Fact]
        public void ACancelledCommandFailsInsteadOfReturningTheLastResponse()
        {
            using (var hart = new Hart3051())
            {
                hart.Connect("HART1");
                // Cancel is set after Connect, so only the next command is affected.
                hart.Cancel = true;

                // The read must throw rather than hand back a value decoded from an earlier
                // response.
                var error = Assert.Throws<CommunicationException>(() => hart.GetAtmosphericPressureConfigurationValue(out PressureUnit units));

                Assert.Equal(CommunicationError.GeneralError, error.ErrorCode);
            }
        }

        [Fact]
        public void CommandNotImplementedResponseIsDecoded()
        {
            // The probe subclass is needed because no Hart3051 method sends command 21.
            using (var hart = new Probe())
            {
                hart.Connect("HART1");

                // Send takes a Command0, so Command21 is accepted through inheritance.
                var error = Assert.Throws<CommunicationException>(() => hart.Send(new Command21("SMV")));

                Assert.Equal(CommunicationError.NotImplOnThisDevice, error.ErrorCode);
                // The exception carries the number of the command that failed.
                Assert.Equal(21, error.CommandNumber);
            }
        }

        [Fact]
        public void NoDeviceAnswersAtAnotherPollingAddress()
        {
            using (var hart = new Hart3051())
            {
                // The address is set before Connect, so the very first command goes to a device
                // that does not answer.
                hart.PollingAddress = 5;

                var error = Assert.Throws<CommunicationException>(() => hart.Connect("HART1"));

                Assert.Equal(CommunicationError.GeneralError, error.ErrorCode);
                // Command number 0 shows that Connect fails at its identity read.
                Assert.Equal(0, error.CommandNumber);
            }
        }

        [Theory]
        [InlineData(0x1E, new[] { "UpperRangeValueBeyondSensorLimit" })]
        [InlineData(0x1F, new[] { "LowerRangeValueBeyondSensorLimit" })]
        [InlineData(0x87, new[] { "BufferOverflow" })]
        [InlineData(0x92, new[] { "BufferOverflow", "Framing Error" })]
        public void AResponseCodeAddsOnlyItsOwnErrors(int code, string[] ids)
        {
            var command = new Command15();
            // The theory's code is placed into an otherwise fixed response.
            foreach (byte b in new byte[] { 0x86, 0xA6, 0x49, 0x01, 0xE2, 0x40, 15, 2, (byte)code, 0 })
            {
                command.Response.Add(b);
            }

            // CheckErrors reads the response built above without anything being sent.
            command.CheckErrors();

            // The ids are compared as an ordered sequence, so any extra error fails the case. Code
            // 0x92 must yield exactly its two errors.
            Assert.Equal(ids, command.Errors.Select(error => error.Id));
        }

        /// <summary>
        /// Sends a command none of Hart3051's methods sends and decodes its response code as they do.
        /// </summary>
        private sealed class Probe : Hart3051
        {
            /// <summary>
            /// It is internal so the test can call it.
            /// </summary>
            internal void Send(Command0 command)
            {
                this.SendAndRead(command);
                this.CheckResponseCode(command.ResponseCode);
            }
        }
    }
}
