/*
 * Checks CAN FD transmission with ports opened at interface version V4, the version these tests
 * use with XL_CanTransmitEx and XL_CanReceive. Fill turns an XLcanTxEvent into an FD frame with
 * bit-rate switching and a 64-byte counting pattern. The first test sets FD bit timing on the
 * sending channel and reads it back from the driver config, then sends two frames to a second
 * port. The second test sends one frame and reads the receipt on the sending port itself.
 */
using Xunit;

namespace vxlapi_NET.Tests
{
    public class CanFdTests
    {
        /// <summary>
        /// Channel masks; mask 1 is config.channel[0], and mask 2 is the channel reported as
        /// channelIndex 1 on receive.
        /// </summary>
        private const ulong Can1 = 1, Can2 = 2;

        /// <summary>
        /// Mutates the event passed in, so it works on a standalone XLcanTxEvent and on an element
        /// of an xl_canfd_event_collection.
        /// </summary>
        private static void Fill(XLClass.XLcanTxEvent frame, uint id, XLDefine.XL_CANFD_DLC dlc, byte first)
        {
            frame.tag = XLDefine.XL_CANFD_TX_EventTags.XL_CAN_EV_TAG_TX_MSG;
            frame.tagData.canId = id;
            frame.tagData.msgFlags = XLDefine.XL_CANFD_TX_MessageFlags.XL_CAN_TXMSG_FLAG_EDL | XLDefine.XL_CANFD_TX_MessageFlags.XL_CAN_TXMSG_FLAG_BRS;
            frame.tagData.dlc = dlc;
            // All 64 bytes are written whatever the DLC. With first = 100 the bytes run 100, 101,
            // ... 163, and a receiver only has to match the first DLC-many bytes.
            for (int i = 0; i < 64; i++) frame.tagData.data[i] = (byte)(first + i);
        }

        [Fact]
        public void ConfigurationAndLongFramesBetweenFdPorts()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                XLDefine.XL_InterfaceVersion v4 = XLDefine.XL_InterfaceVersion.XL_INTERFACE_VERSION_V4;
                int tx = s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN, v4);
                int rx = s.Open(Can2, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN, v4);
                XLClass.XLcanFdConf conf = new XLClass.XLcanFdConf { arbitrationBitRate = 1000000, sjwAbr = 2, tseg1Abr = 6, tseg2Abr = 3, dataBitRate = 2000000, sjwDbr = 1, tseg1Dbr = 5, tseg2Dbr = 2 };
                // Timing goes to the sending channel only, and the driver config for channel index
                // 0 then shows the arbitration and data phase values as given.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanFdSetConfiguration(tx, Can1, conf));
                XLClass.xl_driver_config config = new XLClass.xl_driver_config();
                d.XL_GetDriverConfig(ref config);
                XLClass.xl_bus_params_canfd fd = config.channel[0].busParams.dataCanFd;
                Assert.Equal((1000000u, (byte)2, (byte)6, (byte)3), (fd.arbitrationBitRate, fd.sjwAbr, fd.tseg1Abr, fd.tseg2Abr));
                Assert.Equal((2000000u, (byte)1, (byte)5, (byte)2), (fd.dataBitRate, fd.sjwDbr, fd.tseg1Dbr, fd.tseg2Dbr));

                // Two frames go in one call, 64 bytes at ID 0x100 and 12 bytes at ID 0x200, and
                // sent reports how many the driver accepted.
                XLClass.xl_canfd_event_collection frames = new XLClass.xl_canfd_event_collection(2);
                Fill(frames.xlCANFDEvent[0], 0x100, XLDefine.XL_CANFD_DLC.DLC_CANFD_64_BYTES, 0);
                Fill(frames.xlCANFDEvent[1], 0x200, XLDefine.XL_CANFD_DLC.DLC_CANFD_12_BYTES, 100);
                uint sent = 0;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanTransmitEx(tx, Can1, ref sent, frames));
                Assert.Equal(2u, sent);

                XLClass.XLcanRxEvent ev = new XLClass.XLcanRxEvent();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanReceive(rx, ref ev));
                // The first frame arrives on the receiving port with channelIndex 1, the index of
                // Can2, and its full 64-byte payload equals what was sent.
                Assert.Equal((XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_RX_OK, (byte)1, 0x100u), (ev.tag, ev.channelIndex, ev.tagData.canRxOkMsg.canId));
                Assert.Equal(XLDefine.XL_CANFD_DLC.DLC_CANFD_64_BYTES, ev.tagData.canRxOkMsg.dlc);
                Assert.Equal(frames.xlCANFDEvent[0].tagData.data, ev.tagData.canRxOkMsg.data);
                // The event string prints the ID in hex without a prefix, so 0x100 shows as
                // id=100.
                Assert.Contains("id=100", d.XL_CanGetEventString(ev));

                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanReceive(rx, ref ev));
                Assert.Equal((0x200u, XLDefine.XL_CANFD_DLC.DLC_CANFD_12_BYTES), (ev.tagData.canRxOkMsg.canId, ev.tagData.canRxOkMsg.dlc));
                // Only the 12 bytes covered by the DLC are compared; the rest of the 64-byte
                // buffer is not checked.
                Assert.Equal(frames.xlCANFDEvent[1].tagData.data[0..12], ev.tagData.canRxOkMsg.data[0..12]);
            }
        }

        [Fact]
        public void SingleFrameWithTxReceiptThenEmptyQueue()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int tx = s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN, XLDefine.XL_InterfaceVersion.XL_INTERFACE_VERSION_V4);
                // Turns on TX receipts for this channel, so the sending port gets a TX_OK event
                // for its own frame; no second port is opened in this test.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanSetChannelMode(tx, Can1, 1, 0));
                XLClass.XLcanTxEvent frame = new XLClass.XLcanTxEvent();
                Fill(frame, 0x7FF, XLDefine.XL_CANFD_DLC.DLC_CAN_CANFD_8_BYTES, 1);
                uint sent = 0;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanTransmitEx(tx, Can1, ref sent, frame));
                Assert.Equal(1u, sent);

                XLClass.XLcanRxEvent ev = new XLClass.XLcanRxEvent();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanReceive(tx, ref ev));
                Assert.Equal(XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_TX_OK, ev.tag);
                Assert.Equal((0x7FFu, XLDefine.XL_CANFD_DLC.DLC_CAN_CANFD_8_BYTES), (ev.tagData.canTxOkMsg.canId, ev.tagData.canTxOkMsg.dlc));
                // With first = 1 and an 8-byte DLC, the receipt carries bytes 1 to 8.
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, ev.tagData.canTxOkMsg.data[0..8]);
                // One frame gives exactly one receipt, so the next read finds the queue empty.
                Assert.Equal(XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY, d.XL_CanReceive(tx, ref ev));
            }
        }
    }
}
