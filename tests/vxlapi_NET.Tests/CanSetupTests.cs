/*
 * Checks classic CAN channel setup through the driver: bit timing, output mode and transceiver
 * calls, init access between two ports on one channel, acceptance filtering and TX receipts. Frame
 * builds a one-byte standard transmit event. ReceivedIds drains up to ten events from a port and
 * returns their IDs in arrival order. CanParams reads a fresh driver config on every call, so each
 * check sees the state left by the call just before it.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace vxlapi_NET.Tests
{
    public class CanSetupTests
    {
        private const ulong Can1 = 1, Can2 = 2;

        /// <summary>
        /// Only the tag, ID and DLC are set; the data byte is not filled in.
        /// </summary>
        private static XLClass.xl_event Frame(uint id)
        {
            XLClass.xl_event frame = new XLClass.xl_event();
            frame.tag = XLDefine.XL_EventTags.XL_TRANSMIT_MSG;
            frame.tagData.can_Msg.id = id;
            frame.tagData.can_Msg.dlc = 1;
            return frame;
        }

        private static List<uint> ReceivedIds(XLDriver d, int port)
        {
            List<XLClass.xl_event> received = new List<XLClass.xl_event>();
            // The XL_Receive status is ignored, so an empty queue yields an empty list rather than
            // a failed assertion.
            d.XL_Receive(port, 10, ref received);
            return received.Select(e => e.tagData.can_Msg.id).ToList();
        }

        private static XLClass.xl_bus_params_can CanParams(XLDriver d, int channelIndex)
        {
            XLClass.xl_driver_config config = new XLClass.xl_driver_config();
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_GetDriverConfig(ref config));
            // channelIndex indexes config.channel and is not a channel mask; Can1, mask 1, is
            // index 0.
            return config.channel[channelIndex].busParams.dataCan;
        }

        [Fact]
        public void BitrateChipParamsAndC200ShowInDriverConfig()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int port = s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                // Each setter below overwrites the CAN bus params of channel index 0, so every
                // check reads the config again after its call.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelBitrate(port, Can1, 250000));
                Assert.Equal(250000u, CanParams(d, 0).bitrate);

                XLClass.xl_chip_params chip = new XLClass.xl_chip_params { bitrate = 125000, sjw = 2, tseg1 = 10, tseg2 = 5, sam = 1 };
                // Chip params are stored as given and replace the 250000 bit/s set just before.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelParams(port, Can1, chip));
                XLClass.xl_bus_params_can can = CanParams(d, 0);
                Assert.Equal((125000u, (byte)2, (byte)10, (byte)5, (byte)1), (can.bitrate, can.sjw, can.tseg1, can.tseg2, can.sam));

                // BTR0 0x41: SJW 2, BRP 2; BTR1 0x9C: triple sampling, TSEG2 2, TSEG1 13.
                // 16 MHz: quantum 2 * 2 / 16 MHz = 0.25 us, bit 1 + 13 + 2 = 16 quanta = 4 us: 250000 bit/s.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelParamsC200(port, Can1, 0x41, 0x9C));
                can = CanParams(d, 0);
                Assert.Equal((250000u, (byte)2, (byte)13, (byte)2, (byte)3), (can.bitrate, can.sjw, can.tseg1, can.tseg2, can.sam));

                // Silent output mode shows up as the outputMode byte of the same bus params.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelOutput(port, Can1, XLDefine.XL_OutputMode.XL_OUTPUT_MODE_SILENT));
                Assert.Equal((byte)XLDefine.XL_OutputMode.XL_OUTPUT_MODE_SILENT, CanParams(d, 0).outputMode);
                // Only the status of the transceiver call is checked; nothing is read back.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelTransceiver(port, Can1, XLDefine.XL_Transceiver_Types.XL_TRANSCEIVER_TYPE_CAN_1051_CAP_FIX, XLDefine.XL_Transceiver_OperationModes.XL_TRANSCEIVER_LINEMODE_NORMAL, 0));
            }
        }

        [Fact]
        public void PortWithoutInitAccessCannotChangeBitrate()
        {
            using (Session s = new Session())
            {
                // The session's port on Can1 holds init access to the channel.
                s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                int second = -1;
                ulong permission = Can1;
                // A second port asks for init access on Can1 through permission, and the driver
                // clears it to 0 because the first port already holds it.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_OpenPort(ref second, "xlTest", Can1, ref permission, 4096, XLDefine.XL_InterfaceVersion.XL_INTERFACE_VERSION_V3, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN));
                Assert.Equal(0ul, permission);
                // Without init access the bitrate change is refused, and the channel keeps 500000
                // bit/s, the value the driver config shows before any setting.
                Assert.Equal(XLDefine.XL_Status.XL_ERR_INIT_ACCESS_MISSING, s.Driver.XL_CanSetChannelBitrate(second, Can1, 125000));
                Assert.Equal(500000u, CanParams(s.Driver, 0).bitrate);
                // This port came from XL_OpenPort directly rather than s.Open, so the test closes
                // it itself.
                s.Driver.XL_ClosePort(second);
            }
        }

        [Fact]
        public void AcceptanceFilterKeepsOutOtherIds()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int tx = s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                int rx = s.Open(Can2, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                // Removing 0 to 0x7FF blocks every standard ID on the receiver. Adding 0x100 to
                // 0x1FF then lets only that range through, so 0x123 passes and 0x456 is dropped.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanRemoveAcceptanceRange(rx, Can2, 0, 0x7FF));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanAddAcceptanceRange(rx, Can2, 0x100, 0x1FF));
                d.XL_CanTransmit(tx, Can1, Frame(0x123));
                d.XL_CanTransmit(tx, Can1, Frame(0x456));
                Assert.Equal(new List<uint> { 0x123 }, ReceivedIds(d, rx));

                // Resetting the standard filter lets every standard ID through again, and both
                // frames arrive.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanResetAcceptance(rx, Can2, XLDefine.XL_AcceptanceFilter.XL_CAN_STD));
                d.XL_CanTransmit(tx, Can1, Frame(0x123));
                d.XL_CanTransmit(tx, Can1, Frame(0x456));
                Assert.Equal(new List<uint> { 0x123, 0x456 }, ReceivedIds(d, rx));

                // The extended-ID flag is ORed into the frame ID and is still part of the ID read
                // back on receive.
                uint ext = (uint)XLDefine.XL_MessageFlagsExtended.XL_CAN_EXT_MSG_ID;
                // Extended filter with code 0x1234500 and mask 0x1FFFFF00: 0x1234567 AND mask is
                // 0x1234500, equal to the code, while 0x1334567 AND mask is 0x1334500, so only the
                // first frame arrives.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelAcceptance(rx, Can2, 0x1234500, 0x1FFFFF00, XLDefine.XL_AcceptanceFilter.XL_CAN_EXT));
                d.XL_CanTransmit(tx, Can1, Frame(ext | 0x1234567));
                d.XL_CanTransmit(tx, Can1, Frame(ext | 0x1334567));
                Assert.Equal(new List<uint> { ext | 0x1234567 }, ReceivedIds(d, rx));
            }
        }

        [Fact]
        public void TxReceiptsEchoOwnFramesAsTxCompleted()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int tx = s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                // The mode call turns on TX receipts for the channel, so the sending port gets an
                // echo of its own frame.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelMode(tx, Can1, 1, 0));
                d.XL_CanTransmit(tx, Can1, Frame(0x321));
                XLClass.xl_event echo = new XLClass.xl_event();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_Receive(tx, ref echo));
                Assert.Equal(0x321u, echo.tagData.can_Msg.id);
                // The echo's flags equal XL_CAN_MSG_FLAG_TX_COMPLETED exactly, with no other flag
                // bits set.
                Assert.Equal(XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_TX_COMPLETED, echo.tagData.can_Msg.flags);
            }
        }
    }
}
