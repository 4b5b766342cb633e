/*
 * Tests LIN traffic between a master port on Lin1 and a slave port on Lin2. MasterAndSlave sets
 * both channels to 19200 baud and LIN 2.1. It gives the master a length only for id 0x12 and gives
 * the slave a four-byte response for that id. Each test then sends requests from the master and
 * reads the resulting events through Next. The first test checks a full response with its enhanced
 * checksum and text form; the second checks the no-answer cases, then wake-up and sleep as seen by
 * the slave.
 */
using Xunit;

namespace vxlapi_NET.Tests
{
    public class LinTests
    {
        /// <summary>
        /// Lin1 is mask 4 (bit 2) and Lin2 is mask 8 (bit 3).
        /// </summary>
        private const ulong Lin1 = 1 << 2, Lin2 = 1 << 3;

        /// <summary>Master port on the first LIN channel, slave port on the second, with a response for 0x12.</summary>
        private static (int master, int slave) MasterAndSlave(Session s)
        {
            XLDriver d = s.Driver;
            int master = s.Open(Lin1, XLDefine.XL_BusTypes.XL_BUS_TYPE_LIN);
            int slave = s.Open(Lin2, XLDefine.XL_BusTypes.XL_BUS_TYPE_LIN);
            XLClass.xl_linStatPar par = new XLClass.xl_linStatPar { LINMode = XLDefine.XL_LIN_Mode.XL_LIN_MASTER, baudrate = 19200, LINVersion = XLDefine.XL_LIN_Version.XL_LIN_VERSION_2_1 };
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinSetChannelParams(master, Lin1, par));
            // The slave reuses the same parameters, with only the mode changed.
            par.LINMode = XLDefine.XL_LIN_Mode.XL_LIN_SLAVE;
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinSetChannelParams(slave, Lin2, par));
            // Holds one length per LIN id from 0 to 63; every id except 0x12 stays 0.
            byte[] dlc = new byte[64];
            dlc[0x12] = 4;
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinSetDLC(master, Lin1, dlc));
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinSetChecksum(master, Lin1, new byte[60]));
            // Response bytes 1, 2, 3, 4 with length 4 and the enhanced checksum, which covers the
            // protected id as well as the data.
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinSetSlave(slave, Lin2, 0x12, new byte[] { 1, 2, 3, 4, 0, 0, 0, 0 }, 4, XLDefine.XL_LIN_CalcChecksum.XL_LIN_CALC_CHECKSUM_ENHANCED));
            return (master, slave);
        }

        private static XLClass.xl_event Next(XLDriver d, int port)
        {
            XLClass.xl_event ev = new XLClass.xl_event();
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_Receive(port, ref ev));
            return ev;
        }

        [Fact]
        public void MasterRequestGetsSlaveResponseWithEnhancedChecksum()
        {
            using (Session s = new Session())
            {
                (int master, int slave) = MasterAndSlave(s);
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_LinSendRequest(master, Lin1, 0x12, 0));
                XLClass.xl_event ev = Next(s.Driver, master);
                Assert.Equal(XLDefine.XL_EventTags.XL_LIN_MSG, ev.tag);
                XLClass.xl_lin_msg msg = ev.tagData.linMsgApi.linMsg;
                Assert.Equal((0x12, 4), (msg.id, msg.dlc));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, msg.data[0..4]);
                // Protected id of 0x12 (010010b): P0 = 0^1^0^1 = 0, P1 = !(1^0^1^0) = 1, so 0x92.
                // 0x92 + 1 + 2 + 3 + 4 = 0x9C without carry; inverted: 0x63.
                Assert.Equal(0x63, msg.crc);
                // The response is reported on the master port and carries the TX flag.
                Assert.Equal(XLDefine.XL_MessageFlags.XL_LIN_MSGFLAG_TX, msg.flags);
                // The event string shows the id and the data bytes in hex without separators.
                Assert.Contains("id=12 l=4, 01020304", s.Driver.XL_GetEventString(ev));
            }
        }

        [Fact]
        public void NoAnswerSwitchedOffSlaveWakeUpAndSleep()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                (int master, int slave) = MasterAndSlave(s);
                // No slave response is set for 0x13, so the master sees a no-answer event naming
                // that id.
                d.XL_LinSendRequest(master, Lin1, 0x13, 0);
                XLClass.xl_event ev = Next(d, master);
                Assert.Equal((XLDefine.XL_EventTags.XL_LIN_NOANS, (byte)0x13), (ev.tag, ev.tagData.linMsgApi.linNoAns.id));

                // Switching the slave off for 0x12 turns the request that succeeded in the first
                // test into a no-answer.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinSwitchSlave(slave, Lin2, 0x12, XLDefine.XL_LIN_SlaveMode.XL_LIN_SLAVE_OFF));
                d.XL_LinSendRequest(master, Lin1, 0x12, 0);
                ev = Next(d, master);
                Assert.Equal((XLDefine.XL_EventTags.XL_LIN_NOANS, (byte)0x12), (ev.tag, ev.tagData.linMsgApi.linNoAns.id));

                // Clears whatever the slave port queued during the earlier requests, so the next
                // read gets the wake-up event.
                d.XL_FlushReceiveQueue(slave);
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinWakeUp(master, Lin1));
                ev = Next(d, slave);
                Assert.Equal((XLDefine.XL_EventTags.XL_LIN_WAKEUP, XLDefine.XL_LIN_WakeUp.XL_LIN_WAKUP_INTERNAL), (ev.tag, ev.tagData.linMsgApi.linWakeUp.flag));
                // The silent sleep request on the master shows up on the slave as a sleep event
                // with the set-sleep-mode flag.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_LinSetSleepMode(master, Lin1, XLDefine.XL_LIN_SleepMode.XL_LIN_SET_SILENT, 0));
                ev = Next(d, slave);
                Assert.Equal((XLDefine.XL_EventTags.XL_LIN_SLEEP, XLDefine.XL_LIN_Sleep.XL_LIN_SET_SLEEPMODE), (ev.tag, ev.tagData.linMsgApi.linSleep.flag));
            }
        }
    }
}
