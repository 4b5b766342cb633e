/*
 * Turns the command-line arguments into CAN frames, transmits them on one of two virtual CAN
 * channels, and counts and prints the events read from the other channel. It stops when as many
 * events have arrived as frames were sent, or when a wait times out. The arguments are read as
 * triples of identifier, count and data, each value checked by Parse, and with no arguments a
 * single default frame is used. The driver is opened and both application channels are configured
 * before the ports are created. Both ports and the driver are closed afterwards, whether or not
 * activation worked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using vxlapi_NET;

// Sends CAN frames from one application channel to the other with two xlSingleChannelCAN_Port
// and prints what the second one receives.
// Usage: CanExample [<id> <dlc> <data>]...   for example: CanExample 0x123 8 0x1122334455667788
class Program
{
    const string AppName = "vxlapi_NET example";

    static int Main(string[] args)
    {
        List<ulong[]> frames = new List<ulong[]>();
        for (int i = 0; i < args.Length; i += 3)
        {
            ulong[] frame = new ulong[3];
            // The checks short-circuit from left to right, so the limit of 8 is tested only after
            // the second value has parsed. Four arguments fail on the second pass, since i = 3 and
            // 3 + 2 >= 4, and the program exits with code 1.
            if (i + 2 >= args.Length || !Parse(args[i], out frame[0]) || !Parse(args[i + 1], out frame[1]) || frame[1] > 8 || !Parse(args[i + 2], out frame[2]))
            {
                Console.WriteLine("usage: CanExample [<id> <dlc> <data>]...   for example: CanExample 0x123 8 0x1122334455667788");
                return 1;
            }
            frames.Add(frame);
        }
        if (frames.Count == 0)
        {
            frames.Add(new ulong[] { 0x123, 8, 0x1122334455667788 });
        }

        XLDriver driver = new XLDriver();
        driver.XL_OpenDriver();
        driver.XL_SetApplConfig(AppName, 0, XLDefine.XL_HardwareType.XL_HWTYPE_VIRTUAL, 0, 0, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);
        driver.XL_SetApplConfig(AppName, 1, XLDefine.XL_HardwareType.XL_HWTYPE_VIRTUAL, 0, 1, XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN);

        xlSingleChannelCAN_Port sender = new xlSingleChannelCAN_Port(AppName, 0);
        xlSingleChannelCAN_Port receiver = new xlSingleChannelCAN_Port(AppName, 1);
        sender.xlPrintConfig();
        if (sender.xlActivate() && receiver.xlActivate())
        {
            foreach (ulong[] frame in frames)
            {
                // The casts keep the low 32 bits of the identifier and the low 16 bits of the
                // count; the count is already at most 8.
                sender.xlTransmit((uint)frame[0], (ushort)frame[1], frame[2]);
            }

            int received = 0;
            XLClass.xl_event rxEvent = new XLClass.xl_event();
            // Every event read is counted, whatever its kind. The loop also stops when a wait of
            // 1000 ends in anything but WAIT_OBJECT_0.
            while (received < frames.Count && driver.XL_WaitForSingleObject(receiver.eventHandle, 1000) == XLDefine.WaitResults.WAIT_OBJECT_0)
            {
                // Drains every queued event before waiting again.
                while (receiver.xlReceive(ref rxEvent) == XLDefine.XL_Status.XL_SUCCESS)
                {
                    receiver.xlPrintRx(rxEvent);
                    received++;
                }
            }
        }

        sender.xlClosePort();
        receiver.xlClosePort();
        driver.XL_CloseDriver();
        // Returns 0 even when a port failed to activate.
        return 0;
    }

    // A number in decimal, or in hex with 0x.
    static bool Parse(string text, out ulong value)
    {
        // The prefix test ignores case, so 0X1F gives 31, while a bare 0x leaves nothing to parse
        // and fails. NumberStyles.None rejects signs and white space, so -1 also fails.
        if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        {
            return ulong.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
        }
        return ulong.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
    }
}
