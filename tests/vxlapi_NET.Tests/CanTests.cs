/*
 * Checks classic CAN traffic and the receive queue on virtual channels, with each test running
 * inside its own Session in a using block. Frames go from the port on Can1 to the port on Can2.
 * The receiver is checked through a notification handle, the queue level, a batch XL_Receive and a
 * queue flush. Further tests cover an empty queue and a failing wait, chip-state requests, timer
 * and sync-pulse events, the clock and the global time-sync switch.
 */
using System.Collections.Generic;
using Xunit;

namespace vxlapi_NET.Tests
{
    public class CanTests
    {
        private const ulong Can1 = 1, Can2 = 2;

        [Fact]
        public void FramesTravelBetweenTwoPorts()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int tx = s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                int rx = s.Open(Can2, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                int handle = -1;
                // Creates a notification handle for the receiving port, which the test waits on
                // before looking at the queue.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_SetNotification(rx, ref handle, 1));

                // A collection of two events sent in one call: ID 0x123 with two data bytes, and
                // ID 0x456 with the eight bytes 1 to 8.
                XLClass.xl_event_collection frames = new XLClass.xl_event_collection(2);
                frames.xlEvent[0].tag = XLDefine.XL_EventTags.XL_TRANSMIT_MSG;
                frames.xlEvent[0].tagData.can_Msg.id = 0x123;
                frames.xlEvent[0].tagData.can_Msg.dlc = 2;
                frames.xlEvent[0].tagData.can_Msg.data[0] = 0x11;
                frames.xlEvent[0].tagData.can_Msg.data[1] = 0x22;
                frames.xlEvent[1].tag = XLDefine.XL_EventTags.XL_TRANSMIT_MSG;
                frames.xlEvent[1].tagData.can_Msg.id = 0x456;
                frames.xlEvent[1].tagData.can_Msg.dlc = 8;
                for (byte i = 0; i < 8; i++) frames.xlEvent[1].tagData.can_Msg.data[i] = (byte)(i + 1);
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanTransmit(tx, Can1, frames));
                // After the call, messageCount still equals the two frames in the collection.
                Assert.Equal(2u, frames.messageCount);

                // The handle must be signalled within 1000 ms once frames reach the receiver, and
                // only then are the queue level and contents checked.
                Assert.Equal(XLDefine.WaitResults.WAIT_OBJECT_0, d.XL_WaitForSingleObject(handle, 1000));
                int level = 0;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_GetReceiveQueueLevel(rx, ref level));
                Assert.Equal(2, level);
                List<XLClass.xl_event> received = new List<XLClass.xl_event>();
                // Asks for up to 10 events, and the list receives the two frames in send order.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_Receive(rx, 10, ref received));
                Assert.Equal(2, received.Count);
                Assert.All(received, e => Assert.Equal(XLDefine.XL_EventTags.XL_RECEIVE_MSG, e.tag));
                // chanIndex 1 is the channel index of Can2, the receiver, not of the sender.
                Assert.All(received, e => Assert.Equal(1, e.chanIndex));
                Assert.Equal((0x123u, (ushort)2), (received[0].tagData.can_Msg.id, received[0].tagData.can_Msg.dlc));
                // Only the two bytes covered by DLC 2 are compared for the first frame.
                Assert.Equal(new byte[] { 0x11, 0x22 }, received[0].tagData.can_Msg.data[0..2]);
                Assert.Equal((0x456u, (ushort)8), (received[1].tagData.can_Msg.id, received[1].tagData.can_Msg.dlc));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, received[1].tagData.can_Msg.data);
                // The ID shows in hex without a prefix, so 0x123 appears as id=123.
                Assert.Contains("id=123", d.XL_GetEventString(received[0]));

                // One more frame is queued and then discarded by the flush, which leaves level 0.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_CanTransmit(tx, Can1, frames.xlEvent[0]));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_FlushReceiveQueue(rx));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_GetReceiveQueueLevel(rx, ref level));
                Assert.Equal(0, level);
            }
        }

        [Fact]
        public void EmptyQueueAnswersEmptyAndWaitTimesOut()
        {
            using (Session s = new Session())
            {
                int rx = s.Open(Can2, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                int handle = -1;
                // The status is not checked here; the handle only has to exist for the timeout
                // check.
                s.Driver.XL_SetNotification(rx, ref handle, 1);
                // No frame is sent, so the 10 ms wait times out.
                Assert.Equal(XLDefine.WaitResults.WAIT_TIMEOUT, s.Driver.XL_WaitForSingleObject(handle, 10));
                // int.MaxValue is not a handle the driver gave out, so the wait fails instead of
                // timing out.
                Assert.Equal(XLDefine.WaitResults.WAIT_FAILED, s.Driver.XL_WaitForSingleObject(int.MaxValue, 10));
                List<XLClass.xl_event> received = new List<XLClass.xl_event>();
                // Reading an empty queue returns XL_ERR_QUEUE_IS_EMPTY and adds nothing to the
                // list.
                Assert.Equal(XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY, s.Driver.XL_Receive(rx, 10, ref received));
                Assert.Empty(received);
            }
        }

        [Fact]
        public void ChipStateRequestArrivesAsChipStateEvent()
        {
            using (Session s = new Session())
            {
                int port = s.Open(Can2, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                // The chip state comes back as an event in the port's queue, not as a return
                // value.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_CanRequestChipState(port, Can2));
                XLClass.xl_event chipState = new XLClass.xl_event();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_Receive(port, ref chipState));
                Assert.Equal(XLDefine.XL_EventTags.XL_CHIP_STATE, chipState.tag);
                Assert.Equal(1, chipState.chanIndex);
                // With no traffic sent, the channel reports error-active and both error counters
                // at 0.
                Assert.Equal(XLDefine.XL_BusStatus.XL_CHIPSTAT_ERROR_ACTIVE, chipState.tagData.chipState.busStatus);
                Assert.Equal((0, 0), (chipState.tagData.chipState.txErrorCounter, chipState.tagData.chipState.rxErrorCounter));
            }
        }

        [Fact]
        public void TimerSyncPulseAndGlobalTimeSync()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int port = s.Open(Can1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
                int handle = 0;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_SetNotification(port, ref handle, 1));
                // Turns on timer events for the port; the handle must be signalled within 500 ms,
                // and the first event read is an XL_TIMER event.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_SetTimerRate(port, 1000000));
                Assert.Equal(XLDefine.WaitResults.WAIT_OBJECT_0, d.XL_WaitForSingleObject(handle, 500));
                XLClass.xl_event ev = new XLClass.xl_event();
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_Receive(port, ref ev));
                Assert.Equal(XLDefine.XL_EventTags.XL_TIMER, ev.tag);

                ulong timerMask = Can1;
                uint rate = 0;
                // timerMask and rate are passed by reference, and with rate 0 the call hands back
                // Can1 and 0 unchanged.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_SetTimerRateAndChannel(port, ref timerMask, ref rate));
                Assert.Equal((Can1, 0u), (timerMask, rate));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_ResetClock(port));
                // Starting from ulong.MaxValue shows that the call wrote a value, and after the
                // clock reset that value must be below 1000000000.
                ulong time = ulong.MaxValue;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_GetSyncTime(port, ref time));
                Assert.True(time < 1000000000);
                // The sync pulse arrives as an XL_SYNC_PULSE event on the same port.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_GenerateSyncPulse(port, Can1));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_Receive(port, ref ev));
                Assert.Equal(XLDefine.XL_EventTags.XL_SYNC_PULSE, ev.tag);

                XLDefine.XL_TimeSyncNewValue previous = XLDefine.XL_TimeSyncNewValue.XL_SET_TIMESYNC_NO_CHANGE;
                // previous receives the setting in force before each call, so switching off right
                // after switching on must report ON.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_SetGlobalTimeSync(XLDefine.XL_TimeSyncNewValue.XL_SET_TIMESYNC_ON, ref previous));
                // The status of this second call is not checked; only the previous value it
                // returns is.
                d.XL_SetGlobalTimeSync(XLDefine.XL_TimeSyncNewValue.XL_SET_TIMESYNC_OFF, ref previous);
                Assert.Equal(XLDefine.XL_TimeSyncNewValue.XL_SET_TIMESYNC_ON, previous);
            }
        }
    }
}
