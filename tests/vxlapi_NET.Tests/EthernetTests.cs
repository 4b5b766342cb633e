/*
 * Drives one Ethernet round trip between two virtual channels and checks the status of each driver
 * call. The test opens a sending port on Eth1 and a receiving port on Eth2. It writes a link
 * configuration and reads it back, then sends one full-size broadcast frame. It then reads the
 * receiving port for that frame and the sending port for the events the frame produced. Crc32
 * recomputes the frame check sequence, so the received fcs is checked against an independent
 * value. Events on the sending port must come in a fixed order: the configuration result, then the
 * transmit acknowledgement, then an empty queue.
 */
using System.Linq;
using Xunit;

namespace vxlapi_NET.Tests
{
    public class EthernetTests
    {
        /// <summary>
        /// Channel masks with one bit each: Eth1 is 64 (bit 6) and Eth2 is 128 (bit 7).
        /// </summary>
        private const ulong Eth1 = 1 << 6, Eth2 = 1 << 7;

        /// <summary>CRC-32 as Ethernet's frame check sequence uses it (reflected, polynomial 0xEDB88320).</summary>
        private static uint Crc32(byte[] bytes)
        {
            // Starts from all ones, and the result is inverted at the end; each byte is folded
            // into the low bits and shifted out one bit at a time, xoring in the polynomial
            // whenever the bit leaving is 1.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        [Fact]
        public void ConfigurationFrameAndAcknowledgement()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int tx = s.Open(Eth1, XLDefine.XL_BusTypes.XL_BUS_TYPE_ETHERNET);
                int rx = s.Open(Eth2, XLDefine.XL_BusTypes.XL_BUS_TYPE_ETHERNET);
                XLClass.T_XL_ETH_CONFIG config = new XLClass.T_XL_ETH_CONFIG
                {
                    speed = XLDefine.XLethernetSettings_Speed.XL_ETH_MODE_SPEED_FIXED_100,
                    duplex = XLDefine.XLethernetSettings_Duplex.XL_ETH_MODE_DUPLEX_FULL,
                    connector = XLDefine.XLethernetSettings_Connector.XL_ETH_MODE_CONNECTOR_RJ45,
                    phy = XLDefine.XLethernetSettings_Phy.XL_ETH_MODE_PHY_IEEE_802_3,
                    clockMode = XLDefine.XLethernetSettings_ClockMode.XL_ETH_MODE_CLOCK_AUTO,
                    mdiMode = XLDefine.XLethernetSettings_MdiMode.XL_ETH_MODE_MDI_AUTO,
                    brPairs = XLDefine.XLethernetSettings_BRpairs.XL_ETH_MODE_BR_PAIR_DONT_CARE
                };
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthSetConfig(tx, Eth1, 1, config));
                XLClass.T_XL_ETH_CONFIG readBack = new XLClass.T_XL_ETH_CONFIG();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthGetConfig(tx, Eth1, 1, ref readBack));
                // Only speed, duplex, connector and phy are compared; clock, MDI and pair settings
                // are written but not checked.
                Assert.Equal((config.speed, config.duplex, config.connector, config.phy), (readBack.speed, readBack.duplex, readBack.connector, readBack.phy));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthSetBypass(tx, Eth1, 1, XLDefine.XLethernet_BypassMode.XL_ETH_BYPASS_INACTIVE));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthTwinkleStatusLed(tx, Eth1, 1));

                // frameIdentifier 7 comes back both in the received frame and in the transmit
                // acknowledgement, which ties the two events to this frame.
                XLClass.T_XL_ETH_DATAFRAME_TX frame = new XLClass.T_XL_ETH_DATAFRAME_TX { frameIdentifier = 7, dataLen = (ushort)XLDefine.XL_ETH_RAW_DATA_SIZE_MAX };
                frame.destMAC = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                frame.sourceMAC = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x01 };
                frame.frameData.ethFrame.etherType = 0x0800;
                // Payload byte i holds i+1 truncated to a byte, so byte 1595 holds 1596 mod 256 =
                // 60, which is checked again after receipt.
                for (int i = 0; i < 1596; i++) frame.frameData.ethFrame.payload[i] = (byte)(i + 1);
                // 0x55 is the user handle, and the acknowledgement is expected to return it
                // unchanged.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthTransmit(tx, Eth1, 0x55, frame));

                XLClass.T_XL_ETH_EVENT ev = new XLClass.T_XL_ETH_EVENT();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthReceive(rx, ref ev));
                Assert.Equal(XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMERX, ev.tag);
                XLClass.T_XL_ETH_DATAFRAME_RX received = ev.tagData.frameRxOk;
                // 1598 is the 2-byte etherType plus the 1596 payload bytes.
                Assert.Equal((7u, (ushort)1598), (received.frameIdentifier, received.dataLen));
                Assert.Equal(frame.destMAC, received.destMAC);
                Assert.Equal(frame.sourceMAC, received.sourceMAC);
                Assert.Equal(0x0800, received.frameData.ethFrame.etherType);
                Assert.Equal(frame.frameData.ethFrame.payload[0..1596], received.frameData.ethFrame.payload[0..1596]);
                Assert.Equal((byte)(1596 % 256), received.frameData.ethFrame.payload[1595]);
                // The FCS covers the destination MAC, the source MAC and the first 1598 bytes of
                // rawData, the same count as dataLen, so rawData is read here as the etherType
                // followed by the payload.
                Assert.Equal(Crc32(received.destMAC.Concat(received.sourceMAC).Concat(received.frameData.rawData.Take(1598)).ToArray()), received.fcs);

                // The configuration result from XL_EthSetConfig is queued ahead of the
                // acknowledgement, so reading them in the other order would fail these checks.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthReceive(tx, ref ev));
                Assert.Equal((XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_CONFIGRESULT, 0u), (ev.tag, ev.tagData.configResult.result));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_EthReceive(tx, ref ev));
                Assert.Equal((XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMETX_ACK, 7u, 0x55u), (ev.tag, ev.tagData.frameTxAck.frameIdentifier, ev.userHandle));
                Assert.Equal(XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY, d.XL_EthReceive(tx, ref ev));
            }
        }
    }
}
