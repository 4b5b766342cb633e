/*
 * Checks the DAIO channel at mask bit 10 through a port opened by a Session. Each test sets
 * outputs and parameters on one port and reads them back from events on that same port. The events
 * come from a requested measurement, from piggy sampling, or from a measurement frequency with no
 * request at all. Next reads one event and fails the test unless the read succeeds, and events are
 * read in queue order.
 */
using System.Threading;
using Xunit;

namespace vxlapi_NET.Tests
{
    public class DaioTests
    {
        private const ulong Io = 1 << 10;

        private static XLClass.xl_event Next(XLDriver d, int port)
        {
            XLClass.xl_event ev = new XLClass.xl_event();
            Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_Receive(port, ref ev));
            return ev;
        }

        [Fact]
        public void MeasurementReturnsDrivenOutputs()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int port = s.Open(Io, XLDefine.XL_BusTypes.XL_BUS_TYPE_DAIO);
                // Digital masks 0x0F and 0xF0 combine into the 0xFF mask_digital checked later,
                // and analog masks 0x3 and 0xC combine into mask_analog 0x0F.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_DAIOSetDigitalParameters(port, Io, 0x0F, 0xF0));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_DAIOSetAnalogParameters(port, Io, 0x3, 0xC, 0));
                // Output value 0xA0 under mask 0xF0 is what value_digital reads back.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_DAIOSetDigitalOutput(port, Io, 0xF0, 0xA0));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_DAIOSetAnalogOutput(port, Io, 1000, 2000, 3000, 4000));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_DAIOSetPWMOutput(port, Io, 1000, 0x1234));
                // Only the status of the analog trigger call is checked, since the measurement
                // below is requested rather than triggered.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_DAIOSetAnalogTrigger(port, Io, 0x1, 2500, XLDefine.XL_DAIO_TriggerMode.XL_DAIO_TRIGGER_MODE_ANALOG_ASCENDING));
                // One request yields one XL_RECEIVE_DAIO_DATA event, whose flags mark digital,
                // analog and PWM values as all present.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_DAIORequestMeasurement(port, Io));

                XLClass.xl_event ev = Next(d, port);
                Assert.Equal(XLDefine.XL_EventTags.XL_RECEIVE_DAIO_DATA, ev.tag);
                XLClass.xl_daio_data data = ev.tagData.daioData;
                Assert.Equal(XLDefine.XL_DAIO_DataMask.XL_DAIO_DATA_VALUE_DIGITAL | XLDefine.XL_DAIO_DataMask.XL_DAIO_DATA_VALUE_ANALOG | XLDefine.XL_DAIO_DataMask.XL_DAIO_DATA_PWM, data.flags);
                Assert.Equal((0xFF, 0xA0, 0x0F), (data.mask_digital, data.value_digital, data.mask_analog));
                // The four analog outputs come back in the order they were set, and PWM frequency
                // and value echo the PWM call.
                Assert.Equal(new ushort[] { 1000, 2000, 3000, 4000 }, data.value_analog);
                Assert.Equal((1000u, (ushort)0x1234), (data.pwm_frequency, data.pwm_value));
            }
        }

        [Fact]
        public void PiggySamplingReturnsDigitalAndAnalogOutputs()
        {
            using (Session s = new Session())
            {
                XLDriver d = s.Driver;
                int port = s.Open(Io, XLDefine.XL_BusTypes.XL_BUS_TYPE_DAIO);
                // Configures digital ports D4 and D6, and sets their function at indexes 4 and 6
                // of portFunction to match the two mask bits.
                XLClass.xl_daio_set_port setPort = new XLClass.xl_daio_set_port { portType = XLDefine.XL_DAIO_PortTypeMask.XL_DAIO_PORT_TYPE_MASK_DIGITAL, portMask = XLDefine.XL_IO_PortMask.XL_DAIO_PORT_MASK_DIGITAL_D4 | XLDefine.XL_IO_PortMask.XL_DAIO_PORT_MASK_DIGITAL_D6 };
                setPort.portFunction[4] = setPort.portFunction[6] = XLDefine.XL_DAIO_PortFunction.XL_DAIO_PORT_DIGITAL_PUSHPULL;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_IoConfigurePorts(port, Io, setPort));
                // portMask and valueMask 0x50 cover bits 4 and 6, the same two ports, and drive
                // both high; the digital sample later reads 0x50.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_IoSetDigitalOutput(port, Io, new XLClass.xl_daio_digital_params { portMask = 0x50, valueMask = 0x50 }));
                // Analog mask 0xF selects four channels, which get the values 100 to 400 through
                // value[0] to value[3].
                XLClass.xl_daio_analog_params analog = new XLClass.xl_daio_analog_params { portMask = (XLDefine.XL_IO_PortMaskAnalog)0xF };
                analog.value[0] = 100; analog.value[1] = 200; analog.value[2] = 300; analog.value[3] = 400;
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_IoSetAnalogOutput(port, Io, analog));
                // Trigger mode, input threshold and output level are checked only for a success
                // status.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_IoSetTriggerMode(port, Io, new XLClass.xl_daio_trigger_mode { portTypeMask = XLDefine.XL_DAIO_PortTypeMask.XL_DAIO_PORT_TYPE_MASK_DIGITAL, triggerType = XLDefine.XL_DAIO_TriggerType.XL_DAIO_TRIGGER_TYPE_RISING, cycleTime = 10 }));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_IoSetDigInThreshold(port, Io, 0));
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_IoSetDigOutLevel(port, Io, XLDefine.XL_DAIO_OutputLevel.XL_DAIO_DO_LEVEL_5V));
                // Sampling both port types gives one digital event followed by one analog event.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, d.XL_IoStartSampling(port, Io, XLDefine.XL_DAIO_PortTypeMask.XL_DAIO_PORT_TYPE_MASK_DIGITAL | XLDefine.XL_DAIO_PortTypeMask.XL_DAIO_PORT_TYPE_MASK_ANALOG));

                XLClass.xl_event ev = Next(d, port);
                // Both sampling results arrive as XL_RECEIVE_DAIO_PIGGY events, and daioEvtTag
                // tells the digital one from the analog one.
                Assert.Equal((XLDefine.XL_EventTags.XL_RECEIVE_DAIO_PIGGY, XLDefine.XL_DAIO_EventIDs.XL_DAIO_EVT_ID_DIGITAL), (ev.tag, ev.tagData.daioPiggyData.daioEvtTag));
                Assert.Equal(0x50u, ev.tagData.daioPiggyData.digital.digitalInputData);
                ev = Next(d, port);
                Assert.Equal(XLDefine.XL_DAIO_EventIDs.XL_DAIO_EVT_ID_ANALOG, ev.tagData.daioPiggyData.daioEvtTag);
                XLClass.xl_daio_piggy_analog measured = ev.tagData.daioPiggyData.analog;
                // The measured analog values equal the outputs set above.
                Assert.Equal((100u, 200u, 300u, 400u), (measured.measuredAnalogData0, measured.measuredAnalogData1, measured.measuredAnalogData2, measured.measuredAnalogData3));
            }
        }

        [Fact]
        public void MeasurementFrequencyBringsEventsWithoutRequest()
        {
            using (Session s = new Session())
            {
                int port = s.Open(Io, XLDefine.XL_BusTypes.XL_BUS_TYPE_DAIO);
                // With a measurement frequency set, data events are queued without
                // XL_DAIORequestMeasurement; the test sleeps 15 ms and then reads one.
                Assert.Equal(XLDefine.XL_Status.XL_SUCCESS, s.Driver.XL_DAIOSetMeasurementFrequency(port, Io, 10));
                Thread.Sleep(15);
                Assert.Equal(XLDefine.XL_EventTags.XL_RECEIVE_DAIO_DATA, Next(s.Driver, port).tag);
            }
        }
    }
}
