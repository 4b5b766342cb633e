/*
 * Checks the driver's A429 support with one transmit port and one receive port opened through a
 * Session. TxAndRx opens both ports and sets their channel parameters. Send queues one on-request
 * word on the transmit port. Next reads one event from a port and fails the test unless the read
 * succeeds. Each test sets the parameters before any Send, then reads events in queue order:
 * receive events on the RX port, then a transmit receipt on the TX port.
 */
using Xunit;

namespace vxlapi_NET.Tests
{
    public class A429Tests
    {
        /// <summary>
        /// Channel-mask bits for the transmit and receive channels; bit 8 and bit 9 line up with
        /// the config.channel[8] and config.channel[9] entries read in the first test.
        /// </summary>
        private const ulong A429Tx = 1 << 8, A429Rx = 1 << 9;

        /// <summary>A TX channel (100000 bit/s, odd parity) and an RX channel with the given parity.</summary>
        private static (int tx, int rx) TxAndRx(Session s, XLDefine.XL_A429_PARAMS_Parity rxParity)
        {
            int tx = s.Open(A429Tx, XLDefine.XL_BusTypes.XL_BUS_TYPE_A429);
            int rx = s.Open(A429Rx, XLDefine.XL_BusTypes.XL_BUS_TYPE_A429);
            XLClass.XL_A429_PARAMS txParams = new XLClass.XL_A429_PARAMS { channelDirection = XLDefine.XL_A429_MSG_CHANNEL_DIR_TX, bitrate = 100000, parity = (uint)XLDefine.XL_A429_PARAMS_Parity.XL_A429_MSG_PARITY_ODD, minGap = 32 };
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_A429SetChannelParams(tx, A429Tx, txParams));
            XLClass.XL_A429_PARAMS rxParams = new XLClass.XL_A429_PARAMS { channelDirection = XLDefine.XL_A429_MSG_CHANNEL_DIR_RX, bitrate = 100000, minBitrate = 90000, maxBitrate = 110000, parity = (uint)rxParity, minGap = 16, autoBaudrate = 1 };
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_A429SetChannelParams(rx, A429Rx, rxParams));
            return (tx, rx);
        }

        private static void Send(XLDriver d, int tx, byte label, uint data, XLDefine.XL_A429_PARAMS_Parity parity = XLDefine.XL_A429_PARAMS_Parity.XL_A429_MSG_PARITY_DEFAULT)
        {
            // Sends a single message flagged on-request. Parity defaults to
            // XL_A429_MSG_PARITY_DEFAULT, and a caller can pass a per-message parity that differs
            // from the channel setting.
            XLClass.XL_A429_MSG_TX msg = new XLClass.XL_A429_MSG_TX { flags = (uint)XLDefine.XL_A429_TX_MSG_Flags.XL_A429_MSG_FLAG_ON_REQUEST, label = label, parity = (byte)parity, data = data };
            uint sent = 0;
            // A count of 1 goes in and the driver writes the number it accepted into sent, which
            // must also be 1.
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_A429Transmit(tx, A429Tx, 1, ref sent, ref msg));
            Assert.Equal(1u, sent);
        }

        private static XLClass.XLa429RxEvent Next(XLDriver d, int port)
        {
            XLClass.XLa429RxEvent ev = new XLClass.XLa429RxEvent();
            // Each call removes one event from the port's queue; an empty queue gives
            // XL_ERR_QUEUE_IS_EMPTY and fails this assertion.
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_A429Receive(port, ref ev));
            return ev;
        }

        [Fact]
        public void ParametersInDriverConfigAndMessagesReceived()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                (int tx, int rx) = TxAndRx(s, XLDefine.XL_A429_PARAMS_Parity.XL_A429_MSG_PARITY_ODD);
                XLClass.xl_driver_config config = new XLClass.xl_driver_config();
                // The driver config reflects the parameters just set: direction reads 1 for TX and
                // 2 for RX, and the odd parity chosen for both channels reads back as 2.
                d.XL_GetDriverConfig(ref config);
                XLClass.xl_bus_params_a429 txBus = config.channel[8].busParams.dataA429, rxBus = config.channel[9].busParams.dataA429;
                Assert.Equal((1, 100000, 2, 32), (txBus.channelDirection, txBus.a429Tx.bitrate, txBus.a429Tx.parity, txBus.a429Tx.minGap));
                Assert.Equal((2, 100000, 90000, 110000), (rxBus.channelDirection, rxBus.a429Rx.bitrate, rxBus.a429Rx.minBitrate, rxBus.a429Rx.maxBitrate));
                Assert.Equal((2, 16, 1), (rxBus.a429Rx.parity, rxBus.a429Rx.minGap, rxBus.a429Rx.autoBaudrate));

                Send(d, tx, 0x83, 0x12345);   // label 203 (octal)
                Send(d, tx, 0xC8, 0x6789A);   // label 310 (octal)
                // Both words arrive on the RX port in send order, each reporting bitrate 100000.
                XLClass.XLa429RxEvent ev = Next(d, rx);
                Assert.Equal((XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_RX_OK, (byte)0x83, 0x12345u, 100000u), (ev.tag, ev.a429RxOkMsg.label, ev.a429RxOkMsg.data, ev.a429RxOkMsg.bitrate));
                ev = Next(d, rx);
                Assert.Equal((XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_RX_OK, (byte)0xC8, 0x6789Au, 100000u), (ev.tag, ev.a429RxOkMsg.label, ev.a429RxOkMsg.data, ev.a429RxOkMsg.bitrate));
                // Only the first TX_OK receipt on the transmit port is checked; the receipt for
                // the second word is left in the queue.
                ev = Next(d, tx);
                Assert.Equal((XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_TX_OK, (byte)0x83, 0x12345u), (ev.tag, ev.a429TxOkMsg.label, ev.a429TxOkMsg.data));
            }
        }

        [Fact]
        public void ParityMismatchGivesRxErrorThenEmptyQueue()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                (int tx, int rx) = TxAndRx(s, XLDefine.XL_A429_PARAMS_Parity.XL_A429_MSG_PARITY_EVEN);
                // Sent with the default message parity, the word fails the even-parity check and
                // arrives as an RX_ERR event that still carries its label and data.
                Send(d, tx, 0x83, 0x12345);
                XLClass.XLa429RxEvent ev = Next(d, rx);
                Assert.Equal(XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_RX_ERR, ev.tag);
                Assert.Equal(((byte)XLDefine.XL_A429_RX_EVENT_ErrorReason.XL_A429_EV_RX_ERROR_PARITY, (byte)0x83, 0x12345u), (ev.a429RxErrMsg.errorReason, ev.a429RxErrMsg.label, ev.a429RxErrMsg.data));
                // The error event takes the word's place instead of following it, so after one
                // read the queue is empty.
                Assert.Equal(XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY, d.XL_A429Receive(rx, ref ev));

                // Overriding the parity to even for this one message lets it pass the receiver's
                // check.
                Send(d, tx, 0x83, 0x12345, XLDefine.XL_A429_PARAMS_Parity.XL_A429_MSG_PARITY_EVEN);
                Assert.Equal(XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_RX_OK, Next(d, rx).tag);
            }
        }
    }
}
