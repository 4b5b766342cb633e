/*
 * Exercises FlexRay between two virtual channels, with Fr1 sending and Fr2 receiving. Frame builds
 * a transmit event for a given slot, and Next reads one event, failing the test unless the receive
 * call succeeds. The first test round-trips a cluster configuration, brings the sender into normal
 * mode and sends one frame in slot 5. It then checks the receive event, its text form, the
 * sender's acknowledgement and the driver configuration. The second test shows that an acceptance
 * filter can block that frame while a symbol window still passes, and that spy mode delivers the
 * frame anyway.
 */
using System;
using System.Reflection;
using Xunit;

namespace vxlapi_NET.Tests
{
    public class FlexRayTests
    {
        /// <summary>
        /// Fr1 is mask 16 (bit 4) and Fr2 is mask 32 (bit 5).
        /// </summary>
        private const ulong Fr1 = 1 << 4, Fr2 = 1 << 5;

        private static XLClass.xl_fr_event Frame(ushort slot)
        {
            XLClass.xl_fr_event frame = new XLClass.xl_fr_event();
            frame.tag = XLDefine.XL_FlexRay_EventTags.XL_FR_TX_FRAME;
            frame.tagData.frTxFrame.slotID = slot;
            // The length is 4 while eight data bytes are filled, and the receive checks expect all
            // eight back, matching FlexRay's payload length counted in two-byte words.
            frame.tagData.frTxFrame.payloadLength = 4;
            for (int i = 0; i < 8; i++) frame.tagData.frTxFrame.data[i] = (byte)(i + 1);
            return frame;
        }

        private static XLClass.xl_fr_event Next(XLDriver d, int port)
        {
            XLClass.xl_fr_event ev = new XLClass.xl_fr_event();
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrReceive(port, ref ev));
            return ev;
        }

        [Fact]
        public void ClusterConfigurationAndFrameInSlot5()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int tx = s.Open(Fr1, XLDefine.XL_BusTypes.XL_BUS_TYPE_FLEXRAY);
                int rx = s.Open(Fr2, XLDefine.XL_BusTypes.XL_BUS_TYPE_FLEXRAY);
                XLClass.xl_fr_cluster_configuration cluster = new XLClass.xl_fr_cluster_configuration();
                // Each public field gets its position plus one, so the first field gets 1 and the
                // third gets 3; the value is converted to the field's enum type when it has one.
                // Distinct values make a field that is lost or swapped in the round trip show up
                // as a mismatch below.
                FieldInfo[] fields = typeof(XLClass.xl_fr_cluster_configuration).GetFields();
                for (int i = 0; i < fields.Length; i++)
                {
                    Type type = fields[i].FieldType;
                    fields[i].SetValue(cluster, type.IsEnum ? Enum.ToObject(type, i + 1) : (object)(uint)(i + 1));
                }
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrSetConfiguration(tx, Fr1, ref cluster));
                XLClass.xl_fr_channel_config channelConfig = new XLClass.xl_fr_channel_config();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrGetChannelConfiguration(tx, Fr1, ref channelConfig));
                foreach (FieldInfo field in fields)
                {
                    // The read-back cluster configuration sits inside the channel configuration
                    // and must match the written one field by field.
                    Assert.Equal(field.GetValue(cluster), field.GetValue(channelConfig.xlFrClusterConfig));
                }
                XLClass.xl_fr_set_modes modes = new XLClass.xl_fr_set_modes { frMode = XLDefine.XL_FlexRay_Mode.XL_FR_MODE_NORMAL, frStartupAttributes = XLDefine.XL_FlexRay_StartupAttributes.XL_FR_MODE_COLDSTART_LEADING };
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrSetMode(tx, Fr1, modes));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrInitStartupAndSync(tx, Fr1, new XLClass.xl_fr_event()));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrSetTransceiverMode(tx, Fr1, XLDefine.XL_FlexRay_FlagsChip.XL_FR_CHANNEL_A, XLDefine.XL_FlexRay_TansceiverMode.XL_FR_TRANSCEIVER_MODE_NORMAL));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrSetupSymbolWindow(tx, Fr1, XLDefine.XL_FlexRay_FlagsChip.XL_FR_CHANNEL_A, XLDefine.XL_FlexRay_SymbolWindowMask.XL_FR_SYMBOL_MTS));
                int handle = -1;
                // The notification handle belongs to the receiving port, and the wait below uses
                // it to learn that an event is queued before reading.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_SetTimerBaseNotify(rx, ref handle));

                XLClass.xl_fr_event frame = Frame(5);
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrTransmit(tx, Fr1, ref frame));
                // WAIT_OBJECT_0 means the handle was signalled within the 1000 ms timeout.
                Assert.Equal(XLDefine.WaitResults.WAIT_OBJECT_0, d.XL_WaitForSingleObject(handle, 1000));
                XLClass.xl_fr_event rxFrame = Next(d, rx);
                Assert.Equal(XLDefine.XL_FlexRay_EventTags.XL_FR_RX_FRAME, rxFrame.tag);
                Assert.Equal((5, 4), (rxFrame.tagData.frRxFrame.slotID, rxFrame.tagData.frRxFrame.payloadLength));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, rxFrame.tagData.frRxFrame.data[0..8]);
                // The text form is expected to show the slot number and the data bytes in hex.
                string text = d.XL_GetFREventString(rxFrame);
                Assert.Contains("Slot ID      :  5", text);
                Assert.Contains("0x01 0x02 0x03 0x04 0x05 0x06 0x07 0x08", text);
                // The acknowledgement arrives on the sending port, not the receiving one, and
                // carries the same slot.
                XLClass.xl_fr_event ack = Next(d, tx);
                Assert.Equal((XLDefine.XL_FlexRay_EventTags.XL_FR_TXACK_FRAME, (ushort)5), (ack.tag, ack.tagData.frTxAckFrame.slotID));

                XLClass.xl_driver_config config = new XLClass.xl_driver_config();
                d.XL_GetDriverConfig(ref config);
                // Index 5 is the bit set in Fr2's mask, and the driver is expected to report it as
                // FlexRay at 10000000.
                Assert.Equal(XLDefine.XL_BusTypes.XL_BUS_TYPE_FLEXRAY, config.channel[5].busParams.busType);
                Assert.Equal(10000000u, config.channel[5].busParams.dataFr.baudrate);
            }
        }

        [Fact]
        public void BlockedSlotSymbolWindowSpyFrameAndEmptyQueue()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int tx = s.Open(Fr1, XLDefine.XL_BusTypes.XL_BUS_TYPE_FLEXRAY);
                int rx = s.Open(Fr2, XLDefine.XL_BusTypes.XL_BUS_TYPE_FLEXRAY);
                // Blocks data frames in slots 1 to 10 on channel A for the receiving port; slot 5
                // falls inside that range.
                XLClass.xl_fr_acceptance_filter filter = new XLClass.xl_fr_acceptance_filter
                {
                    filterStatus = (uint)XLDefine.XL_FlexRay_FilterStatus.XL_FR_FILTER_BLOCK,
                    filterTypeMask = (uint)XLDefine.XL_FlexRay_FilterType.XL_FR_FILTER_TYPE_DATA,
                    filterFirstSlot = 1,
                    filterLastSlot = 10,
                    filterChannelMask = (uint)XLDefine.XL_FlexRay_FilterChannel.XL_FR_FILTER_CHANNEL_A
                };
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrSetAcceptanceFilter(rx, Fr2, filter));
                XLClass.xl_fr_event frame = Frame(5);
                // The transmit status is not checked here; the check is that nothing reaches the
                // receiving queue.
                d.XL_FrTransmit(tx, Fr1, ref frame);
                XLClass.xl_fr_event ev = new XLClass.xl_fr_event();
                Assert.Equal(XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY, d.XL_FrReceive(rx, ref ev));

                // The filter's type mask names only data frames, so the symbol window event still
                // reaches the receiver.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrSendSymbolWindow(tx, Fr1, XLDefine.XL_FlexRay_SymbolWindowMask.XL_FR_SYMBOL_MTS));
                ev = Next(d, rx);
                Assert.Equal((XLDefine.XL_FlexRay_EventTags.XL_FR_SYMBOL_WINDOW, XLDefine.XL_FlexRay_SymbolWindowMask.XL_FR_SYMBOL_MTS), (ev.tag, ev.tagData.frSymbolWindow.symbol));

                // In asynchronous spy mode, the same slot-5 frame reaches the receiver as a spy
                // frame despite the blocking filter.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FrActivateSpy(rx, Fr2, XLDefine.XL_FlexRay_SpyMode.XL_FR_SPY_MODE_ASYNCHRONOUS));
                d.XL_FrTransmit(tx, Fr1, ref frame);
                ev = Next(d, rx);
                Assert.Equal(XLDefine.XL_FlexRay_EventTags.XL_FR_SPY_FRAME, ev.tag);
                Assert.Equal((5, 4), (ev.tagData.frSpyFrame.slotID, ev.tagData.frSpyFrame.payloadLength));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, ev.tagData.frSpyFrame.data[0..8]);
            }
        }
    }
}
