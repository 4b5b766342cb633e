/*
 * Checks the driver object directly, without a Session: the virtual channel list in the driver
 * config, an application-channel mapping round trip, error strings, and the results when an
 * application config was never set or the native library file is missing. The assembly attribute
 * turns off parallel test runs across the whole test assembly. That matters because the last test
 * moves the library file away while it runs.
 */
using System.IO;
using vxlapi_NET;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vxlapi_NET.Tests
{
    public class DriverTests
    {
        [Fact]
        public void DriverConfigurationAndApplicationChannels()
        {
            // The driver is closed in the finally block, so a failed assertion still closes it.
            XLDriver driver = new XLDriver();
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, driver.XL_OpenDriver());
            try
            {
                XLClass.xl_driver_config config = new XLClass.xl_driver_config();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, driver.XL_GetDriverConfig(ref config));
                // The config lists twelve channels, and channel[1] is the second virtual CAN
                // channel with mask 2 and the default 500000 bit/s.
                Assert.Equal(12u, config.channelCount);
                XLClass.xl_channel_config can2 = config.channel[1];
                Assert.Equal("Virtual CAN 2", can2.name);
                Assert.Equal(XLDefine.XL_HardwareType.XL_HWTYPE_VIRTUAL, can2.hwType);
                Assert.Equal(0, can2.hwIndex);
                Assert.Equal(1, can2.hwChannel);
                Assert.Equal(1, can2.channelIndex);
                Assert.Equal(2ul, can2.channelMask);
                Assert.Equal(XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN, can2.busParams.busType);
                Assert.Equal(500000u, can2.busParams.dataCan.bitrate);
                Assert.Equal("11.2.5", driver.VersionToString(can2.driverVersion));
                XLClass.xl_channel_config lin2 = config.channel[3];
                Assert.Equal("Virtual LIN 2", lin2.name);
                Assert.Equal(XLDefine.XL_BusTypes.XL_BUS_TYPE_LIN, lin2.busParams.busType);

                // Maps application channel 1 of xlDriverTest to the LIN 2 hardware channel.
                // Reading it back gives hwIndex 1 and hwChannel 1, which resolve to channel index
                // 3 and to LIN 2's mask.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, driver.XL_SetApplConfig("xlDriverTest", 1, XLDefine.XL_HardwareType.XL_HWTYPE_VIRTUAL, lin2.hwIndex, lin2.hwChannel, XLDefine.XL_BusTypes.XL_BUS_TYPE_LIN));
                XLDefine.XL_HardwareType hwType = XLDefine.XL_HardwareType.XL_HWTYPE_NONE;
                uint hwIndex = 0, hwChannel = 0;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, driver.XL_GetApplConfig("xlDriverTest", 1, ref hwType, ref hwIndex, ref hwChannel, XLDefine.XL_BusTypes.XL_BUS_TYPE_LIN));
                Assert.Equal((XLDefine.XL_HardwareType.XL_HWTYPE_VIRTUAL, 1u, 1u), (hwType, hwIndex, hwChannel));
                Assert.Equal(3, driver.XL_GetChannelIndex(hwType, (int)hwIndex, (int)hwChannel));
                Assert.Equal(lin2.channelMask, driver.XL_GetChannelMask(hwType, (int)hwIndex, (int)hwChannel));

                // The error string is the status name itself.
                Assert.Equal("XL_ERR_QUEUE_IS_EMPTY", driver.XL_GetErrorString(XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, driver.XL_PopupHwConfig());
                // config is reused here, and the remote driver config reports zero channels.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, driver.XL_GetRemoteDriverConfig(ref config));
                Assert.Equal(0u, config.channelCount);
            }
            finally
            {
                driver.XL_CloseDriver();
            }
        }

        [Fact]
        public void ApplicationConfigNeverSetIsNotFound()
        {
            XLDriver driver = new XLDriver();
            // The statuses of open and close are not checked; the test only asserts that looking
            // up a never-configured application name does not succeed.
            driver.XL_OpenDriver();
            XLDefine.XL_HardwareType hwType = XLDefine.XL_HardwareType.XL_HWTYPE_NONE;
            uint hwIndex = 0, hwChannel = 0;
            Assert.NotEqual(XLDefine.XL_Status.XL_SUCCESS, driver.XL_GetApplConfig("xlNeverConfigured", 0, ref hwType, ref hwIndex, ref hwChannel, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN));
            driver.XL_CloseDriver();
        }

        [Fact]
        public void MissingDriverLibraryAnswersDllNotFound()
        {
            // The native library is looked up in the directory of the entry assembly.
            string library = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "vxlapi64.dll");
            // The file is moved aside rather than deleted, and the finally block moves it back
            // even when an assertion fails.
            File.Move(library, library + ".away");
            try
            {
                Assert.Equal(XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND, new XLDriver().XL_OpenDriver());
                // Building an xlSingleChannelCAN_Port without the library produces text, returned
                // by Session.Output, that must name the DLL files.
                Assert.Contains("Ensure having vxlapi.dll/vxlapi64.dll", Session.Output(() => new xlSingleChannelCAN_Port("xlHelperTest", 0)));
            }
            finally
            {
                File.Move(library + ".away", library);
            }
        }
    }
}
