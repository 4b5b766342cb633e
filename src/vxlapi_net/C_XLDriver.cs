using System;

namespace vxlapi_NET
{
    // Wraps-Class to load unmanaged C++ DLL 
    internal class C_XLapiLoader
    {
        internal const string VXLAPI32_FILENAME = "vxlapi.dll";
        internal const string VXLAPI64_FILENAME = "vxlapi64.dll";

        /// <summary>
        /// Always set by the constructor: the DLL-not-found bindings when the file is missing,
        /// otherwise the bindings that match the process bitness.
        /// </summary>
        public I_XLapiFunctions interfaceMarshalling;

        private bool checkFile(string filename)
        {
            return System.IO.File.Exists(filename);
        }

        /// <summary>
        /// Tries the entry assembly's folder before the system folder, so a copy next to the
        /// executable wins. An empty string means neither folder has the file.
        /// </summary>
        private string searchFilefolder(string filename)
        {
            string filepathname = "";
            bool found = false;
            // GetEntryAssembly can return null, and then no program folder is known.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly == null)
            {
                filepathname = "";
            }
            else
            {
                filepathname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assembly.Location), filename);
            }
            found = checkFile(filepathname);
            if (found)
                return filepathname;
            
            // Try to get it from the system directory
            filepathname = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), filename);
            found = checkFile(filepathname);
            if (found)
                return filepathname;

            return "";
        }

        internal C_XLapiLoader()
        { 
            string filename;
            // IntPtr.Size is 8 only in a 64-bit process. The DLL must match the process bitness to
            // be loadable.
            if (IntPtr.Size == 8) { filename = VXLAPI64_FILENAME; }     // 64bit process
            else                  { filename = VXLAPI32_FILENAME; }     // 32bit process

            string filepathname = searchFilefolder(filename);
            // The search result only chooses between real and DLL-not-found bindings. The path
            // found is not handed on.
            if (filepathname == "")
            {
                interfaceMarshalling = new C_XLapiFunctions_DLL_NOT_FOUND();
                return;
            }
            if (IntPtr.Size == 8) { interfaceMarshalling = new C_XLapiFunctions64(); }  // 64bit process
            else                  { interfaceMarshalling = new C_XLapiFunctions32(); }  // 32bit process
        }
    }

    public class xlSingleChannelCAN_Port
    {
        private XLDriver xlDriver;
        private C_XLapiLoader xlAPILoader = new C_XLapiLoader();
        private XLClass.xl_driver_config driverConf = new XLClass.xl_driver_config();
        private UInt32 messageCount = 1;
        private Byte[] array = new Byte[XLDefine.XL_EVENT_SIZE];      // contains 1 event of 48 bytes size
        /// <summary>
        /// -1 until XL_OpenPort writes a handle.
        /// </summary>
        private Int32 portHandle = -1;

        private ulong accessMask;
        private ulong permissionMask;
        private XLDefine.XL_BusTypes busType = XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN;
        private XLDefine.XL_HardwareType hwType;
        private uint hwIndex;
        private uint hwChannel;
        private XLDefine.XL_AC_Flags flags = XLDefine.XL_AC_Flags.XL_ACTIVATE_RESET_CLOCK;
        private XLClass.xl_event txEvent = new XLClass.xl_event();

        public XLClass.xl_event rxEvent = new XLClass.xl_event();
        /// <summary>
        /// Stays -1 if initPort stops before XL_SetNotification.
        /// </summary>
        public Int32 eventHandle = -1;

        /// <summary>
        /// Runs these steps in order: open the driver, resolve appName and appChannel to a hardware
        /// channel, read the driver configuration, open a port, register the event handle. It
        /// returns the first failing status and skips the steps after it, so the fields those steps
        /// set keep their earlier values. xlDriver is created before any early return, so the
        /// caller can always use it afterwards.
        /// </summary>
        private XLDefine.XL_Status initPort(String appName, UInt32 appChannel)
        {
            XLDefine.XL_Status status = XLDefine.XL_Status.XL_SUCCESS;
            xlDriver = new XLDriver();

            status = xlDriver.XL_OpenDriver();
            if (status != XLDefine.XL_Status.XL_SUCCESS) return status;
            
            status = xlDriver.XL_GetApplConfig(appName, appChannel, ref hwType, ref hwIndex, ref hwChannel, busType);
            // With no stored configuration for appName, channels 0 and 1 are written as unassigned
            // whatever appChannel is. Their results are ignored, and the status from
            // XL_GetApplConfig is returned.
            if (status != XLDefine.XL_Status.XL_SUCCESS)
            {
                // Set as none configured
                xlDriver.XL_SetApplConfig(appName, 0, XLDefine.XL_HardwareType.XL_HWTYPE_NONE, 0, 0, XLDefine.XL_BusTypes.XL_BUS_TYPE_NONE);
                xlDriver.XL_SetApplConfig(appName, 1, XLDefine.XL_HardwareType.XL_HWTYPE_NONE, 0, 0, XLDefine.XL_BusTypes.XL_BUS_TYPE_NONE);                
                return status;
            }
            status = xlDriver.XL_GetDriverConfig(ref driverConf);
            if (status != XLDefine.XL_Status.XL_SUCCESS) return status;

            accessMask = xlDriver.XL_GetChannelMask(hwType, (int)hwIndex, (int)hwChannel);            
            // Variable xPortHandle has to be an INPUT in XL_OpenPort. It is used as ID for the port
            // being opened.
            permissionMask = accessMask;

            // 4096 is the receive queue size handed to the driver.
            status = xlDriver.XL_OpenPort(ref portHandle, appName, accessMask, ref permissionMask, 4096, XLDefine.XL_InterfaceVersion.XL_INTERFACE_VERSION_V3, busType);
            if (status != XLDefine.XL_Status.XL_SUCCESS) return status;
            
            status = xlDriver.XL_SetNotification(portHandle, ref eventHandle, 1);
            if (status != XLDefine.XL_Status.XL_SUCCESS) return status;          

            return status;
        }

        /// <summary>
        /// The port is opened, then closed together with the driver, then opened again. The first
        /// pass only reports a missing DLL, and the close calls after it run even when that pass
        /// failed. Only the second pass decides whether the hardware configuration dialog is shown.
        /// </summary>
        public xlSingleChannelCAN_Port(String appName, UInt32 appChannel)
        {
            if (initPort(appName, appChannel) == XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND)
            {
                System.Console.WriteLine("\n\nPort initialization failed!\nEnsure having vxlapi.dll/vxlapi64.dll in the .NET wrapper folder.");
            }
            xlDriver.XL_ClosePort(portHandle);
            xlDriver.XL_CloseDriver();
            if (initPort(appName, appChannel) != XLDefine.XL_Status.XL_SUCCESS)
            {
                // Initialization of the requested port failed
                // Open Hardware Configuration dialog
                System.Console.WriteLine("\n\nPort initialization failed!\nPlease check application settings of \"" + appName + "(channel: " + appChannel + ")\" \nand assign it to a real hardware channel.\nRestart application.");
                xlDriver.XL_PopupHwConfig();
            }
        }


        public bool xlActivate()
        {
            if (xlDriver.XL_ActivateChannel(portHandle, accessMask, busType, flags) != XLDefine.XL_Status.XL_SUCCESS)
            {
                return false;
            }

            return true;
        }

        public bool xlCheckPort()
        {
            if (xlDriver.XL_CanRequestChipState(portHandle, accessMask) != XLDefine.XL_Status.XL_SUCCESS)
            {
                return false;
            }
            
            return true;
        }


        /// <summary>
        /// data is packed least significant byte first. For example, 0x0807060504030201 gives
        /// data[0] = 0x01 and data[7] = 0x08. All eight bytes are written whatever dlc says, and
        /// dlc is passed through unchecked.
        /// </summary>
        public XLDefine.XL_Status xlTransmit(UInt32 id, UInt16 dlc, UInt64 data)
        {
            // copy the Data to a byte Array
            txEvent.tagData.can_Msg.data[0] = (Byte)(data & 0xFF);
            txEvent.tagData.can_Msg.data[1] = (Byte)((data & 0xFF00) >> 8);
            txEvent.tagData.can_Msg.data[2] = (Byte)((data & 0xFF0000) >> 16);
            txEvent.tagData.can_Msg.data[3] = (Byte)((data & 0xFF000000) >> 24);
            txEvent.tagData.can_Msg.data[4] = (Byte)((data & 0xFF00000000) >> 32);
            txEvent.tagData.can_Msg.data[5] = (Byte)((data & 0xFF0000000000) >> 40);
            txEvent.tagData.can_Msg.data[6] = (Byte)((data & 0xFF000000000000) >> 48);
            txEvent.tagData.can_Msg.data[7] = (Byte)((data & 0xFF00000000000000) >> 56);

            txEvent.tag = XLDefine.XL_EventTags.XL_TRANSMIT_MSG;
            txEvent.tagData.can_Msg.id = id;
            txEvent.tagData.can_Msg.dlc = dlc;
            
            array = XLMarshalling.Write_CanTransmit(txEvent);

            // Calls the loader's bindings directly rather than going through xlDriver. The single
            // event packed in array matches messageCount.
            return xlAPILoader.interfaceMarshalling.internal_dll_xlCanTransmit(portHandle, accessMask, ref messageCount, array);
        }

        /// <summary>
        /// Deactivation comes first. If it fails, XL_ClosePort is not attempted and false is
        /// returned.
        /// </summary>
        public bool xlClosePort()
        {
            if (xlDriver.XL_DeactivateChannel(portHandle, accessMask) != XLDefine.XL_Status.XL_SUCCESS)
            {
                return false;
            }

            if (xlDriver.XL_ClosePort(portHandle) != XLDefine.XL_Status.XL_SUCCESS)
            {            
                return false;
            }

            return true;
        }

        public bool xlCanAddAcceptanceRange(UInt32 first_id, UInt32 last_id)
        {
            if (xlDriver.XL_CanAddAcceptanceRange(portHandle, accessMask,  first_id, last_id) != XLDefine.XL_Status.XL_SUCCESS)
            {
                return false;
            }

            return true;
        }

        public bool xlResetAcceptanceFilter()
        {
            // 0 to 0x7FF spans the whole 11-bit standard identifier range.
            if (xlDriver.XL_CanRemoveAcceptanceRange(portHandle, accessMask, 0, 0x7FF) != XLDefine.XL_Status.XL_SUCCESS)
            {
                return false;
            }

            return true;
        }

        
        public void xlPrintRx(XLClass.xl_event receivedEvent)
        {   
            // Only receive-message events are printed. Error and remote frames print just a label.
            // Frames carrying the overrun, NERR, TX_COMPLETED or TX_REQUEST flag print nothing.
            if (receivedEvent.tag == XLDefine.XL_EventTags.XL_RECEIVE_MSG) 
            {                
                if ((receivedEvent.tagData.can_Msg.flags & XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_ERROR_FRAME) == XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_ERROR_FRAME)
                {                   
                    System.Console.WriteLine("ERROR FRAME");
                    return;
                }

                if ((receivedEvent.tagData.can_Msg.flags & XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_REMOTE_FRAME) == XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_REMOTE_FRAME)
                {
                    System.Console.WriteLine("REMOTE FRAME");
                    return;
                }

                if (((receivedEvent.tagData.can_Msg.flags & XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_OVERRUN) != XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_OVERRUN) &&
                    ((receivedEvent.tagData.can_Msg.flags & XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_NERR) != XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_NERR) && 
                    ((receivedEvent.tagData.can_Msg.flags & XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_TX_COMPLETED) != XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_TX_COMPLETED) &&
                    ((receivedEvent.tagData.can_Msg.flags & XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_TX_REQUEST) != XLDefine.XL_MessageFlags.XL_CAN_MSG_FLAG_TX_REQUEST))
                {
                    System.Console.WriteLine(xlDriver.XL_GetEventString(receivedEvent));
                }
            }            
        }

        /// <summary>
        /// The parameter hides the public rxEvent field, so only the caller's variable is filled.
        /// </summary>
        public XLDefine.XL_Status xlReceive(ref XLClass.xl_event rxEvent)
        {
            return xlDriver.XL_Receive(portHandle, ref rxEvent);            
        }
        public void xlPrintConfig()
        {
            // ind indexes driverConf.channel, which holds data only if initPort got as far as
            // XL_GetDriverConfig.
            int ind = xlDriver.XL_GetChannelIndex(hwType, (int)hwIndex, (int)hwChannel);

            System.Console.WriteLine("\n\nAPPLICATION CONFIGURATION");
            System.Console.WriteLine("-------------------------------------------------------------------\n");
            System.Console.WriteLine("Configured Hardware Channel : " + driverConf.channel[ind].name);
            System.Console.WriteLine("Hardware Driver Version     : " + xlDriver.VersionToString(driverConf.channel[ind].driverVersion));
            System.Console.WriteLine("Used Transceiver            : " + driverConf.channel[ind].transceiverName);
            System.Console.WriteLine("Used Baud Rate              : " + driverConf.channel[ind].busParams.dataCan.bitrate);
            System.Console.WriteLine("-------------------------------------------------------------------\n");
        }
    }
}
