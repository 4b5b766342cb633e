using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace vxlapi_NET.Tests
{
    /// <summary>
    /// An open driver with the ports a test opened; disposing closes them and the driver.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        internal readonly XLDriver Driver = new XLDriver();
        private readonly List<int> ports = new List<int>();

        internal Session()
        {
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, Driver.XL_OpenDriver());
        }

        /// <summary>Opens a port with init access on the channels of mask and activates them.</summary>
        internal int Open(ulong mask, XLDefine.XL_BusTypes busType, XLDefine.XL_InterfaceVersion version = XLDefine.XL_InterfaceVersion.XL_INTERFACE_VERSION_V3)
        {
            int port = -1;
            // Asks for init access on every channel in mask; the driver writes back the channels
            // actually granted.
            ulong permission = mask;
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, Driver.XL_OpenPort(ref port, "xlTest", mask, ref permission, 16384, version, busType));
            // Recorded before activation is checked, so Dispose still closes the port if
            // activation fails.
            ports.Add(port);
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, Driver.XL_ActivateChannel(port, mask, busType, XLDefine.XL_AC_Flags.XL_ACTIVATE_RESET_CLOCK));
            return port;
        }

        /// <summary>What action writes to the console.</summary>
        internal static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restored even when action throws, so later tests write to the real console
                // again.
                Console.SetOut(console);
            }
            return output.ToString();
        }

        public void Dispose()
        {
            // Ports close before the driver; close results are ignored so every port gets its
            // attempt.
            foreach (int port in ports)
            {
                Driver.XL_ClosePort(port);
            }
            Driver.XL_CloseDriver();
        }
    }
}
