/*
 * Tests the single-channel CAN helper on two virtual CAN channels. WithTwoPorts maps application
 * channels 0 and 1 of one application name to the virtual hardware's channels. It then builds and
 * activates one helper for each channel, runs the test body, and finally closes both ports and the
 * driver. The tests send frames from one helper and read them on the other; the last test builds a
 * helper for a name with no mapping.
 */
using Xunit;

namespace vxlapi_NET.Tests
{
    public class SingleChannelPortTests
    {
        private const string App = "xlHelperTest";

        /// <summary>Two helpers on the two CAN channels; the action runs with them, then both close with the driver.</summary>
        private static void WithTwoPorts(System.Action<xlSingleChannelCAN_Port, xlSingleChannelCAN_Port> action)
        {
            XLDriver driver = new XLDriver();
            driver.XL_OpenDriver();
            // Maps application channel 0 to channel 0 of virtual device 0 and application channel
            // 1 to its channel 1; the helpers below are built with the same name and indices.
            driver.XL_SetApplConfig(App, 0, XLDefine.XL_HardwareType.XL_HWTYPE_VIRTUAL, 0, 0, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
            driver.XL_SetApplConfig(App, 1, XLDefine.XL_HardwareType.XL_HWTYPE_VIRTUAL, 0, 1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
            xlSingleChannelCAN_Port sender = new xlSingleChannelCAN_Port(App, 0);
            xlSingleChannelCAN_Port receiver = new xlSingleChannelCAN_Port(App, 1);
            try
            {
                Assert.True(sender.xlActivate());
                Assert.True(receiver.xlActivate());
                action(sender, receiver);
            }
            finally
            {
                Assert.True(sender.xlClosePort());
                Assert.True(receiver.xlClosePort());
                // The count is this method's own XL_OpenDriver plus one for each of the two
                // helpers.
                for (int i = 0; i < 3; i++) driver.XL_CloseDriver();   // each helper keeps the driver open once
            }
        }

        [Fact]
        public void FrameTravelsFromOnePortToTheOther()
        {
            WithTwoPorts((sender, receiver) =>
            {
                Assert.True(sender.xlCheckPort());
                // Data 0x0807060504030201 arrives as bytes 1 to 8, lowest byte first.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, sender.xlTransmit(0x321, 8, 0x0807060504030201));
                // A separate XLDriver instance is used only to wait on the receiver's event
                // handle.
                Assert.Equal(XLDefine.WaitResults.WAIT_OBJECT_0, new XLDriver().XL_WaitForSingleObject(receiver.eventHandle, 1000));
                XLClass.xl_event rx = new XLClass.xl_event();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, receiver.xlReceive(ref rx));
                Assert.Equal((0x321u, (ushort)8), (rx.tagData.can_Msg.id, rx.tagData.can_Msg.dlc));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, rx.tagData.can_Msg.data);
                Assert.Contains("id=321", Session.Output(() => receiver.xlPrintRx(rx)));

                string config = Session.Output(sender.xlPrintConfig);
                Assert.Contains("Virtual CAN 1", config);
                Assert.Contains("11.2.5", config);
                Assert.Contains("500000", config);
            });
        }

        [Fact]
        public void AcceptanceRangeLetsOnlyItsIdsThrough()
        {
            WithTwoPorts((sender, receiver) =>
            {
                Assert.True(receiver.xlResetAcceptanceFilter());
                // After the reset, only ids 0x300 to 0x3FF are expected to pass: 0x123 is dropped
                // and 0x321 arrives, after which the queue is empty.
                Assert.True(receiver.xlCanAddAcceptanceRange(0x300, 0x3FF));
                sender.xlTransmit(0x123, 1, 0);
                sender.xlTransmit(0x321, 1, 0);
                XLClass.xl_event rx = new XLClass.xl_event();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, receiver.xlReceive(ref rx));
                Assert.Equal(0x321u, rx.tagData.can_Msg.id);
                Assert.Equal(XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY, receiver.xlReceive(ref rx));
            });
        }

        [Fact]
        public void UnassignedChannelPrintsGuidanceAndCannotActivate()
        {
            xlSingleChannelCAN_Port port = null;
            // The helper's constructor is expected to print guidance when the name has no channel
            // mapping; port is assigned inside the lambda so it can be used after Output returns.
            Assert.Contains("assign it to a real hardware channel", Session.Output(() => port = new xlSingleChannelCAN_Port("xlUnassigned", 0)));
            Assert.False(port.xlActivate());
            // Balances the driver open that the helper keeps, as WithTwoPorts does for its two
            // helpers.
            new XLDriver().XL_CloseDriver();
        }
    }
}
