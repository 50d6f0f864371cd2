/*
 * Builds a Command247 sized to the data array and writes the page, the index and each data byte
 * into it in the constructor. The password is added at Build, where pass.Value throws
 * InvalidOperationException if Password was never called.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    public class Command247Builder
    {
        private readonly Command247 command;
        private int? pass;

        public Command247Builder(byte page, byte index, byte[] data)
        {
            // A null array fails here at data.Length, and a length above 255 is truncated by the
            // byte cast.
            command = new Command247((byte)data.Length);
            command.PageNumber = page;
            command.IndexNumber = index;
            for (int i = 0; i < data.Length; i++)
            {
                command.Data[i] = data[i];
            }
        }

        public Command247Builder Password(int password)
        {
            pass = password;
            return this;
        }

        public Command247 Build()
        {
            command.Password = pass.Value;
            return command;
        }
    }
}
