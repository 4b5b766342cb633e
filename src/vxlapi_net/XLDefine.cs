using System;

namespace vxlapi_NET
{
    /// <summary>
    /// Categorizes and specifies XL driver general and communication specific constants and definitions.
    /// </summary>
    public class XLDefine
    {
        #region Constants
        // ARINC 429
        public const int  XL_A429_MESSAGE_SIZE              = 24;
        /// <summary>
        /// These are byte counts of fixed-size records. Each must change together with the record
        /// layout it measures.
        /// </summary>
        public const int  XL_A429_PARAMS_SIZE               = 28;
        public const int  XL_A429_RX_EVENT_SIZE             = 52;
        public const int  XL_A429_MSG_CHANNEL_DIR_TX        = 1;
        public const int  XL_A429_MSG_CHANNEL_DIR_RX        = 2;
        /// <summary>
        /// The slow band runs from 10500 to 16000 bit/s and the fast band from 90000 to 110000. A
        /// transmit bitrate between 16000 and 90000 lies in neither band.
        /// </summary>
        public const int  XL_A429_MSG_BITRATE_SLOW_MIN      = 10500;
        public const int  XL_A429_MSG_BITRATE_SLOW_MAX      = 16000;
        public const int  XL_A429_MSG_BITRATE_FAST_MIN      = 90000;
        public const int  XL_A429_MSG_BITRATE_FAST_MAX      = 110000;
        public const int  XL_A429_MSG_GAP_4BIT              = 32;
        /// <summary>
        /// Receive accepts 10000 to 120000 bit/s, which is wider than both transmit bands. Either
        /// band can be received.
        /// </summary>
        public const int  XL_A429_MSG_BITRATE_RX_MIN        = 10000;
        public const int  XL_A429_MSG_BITRATE_RX_MAX        = 120000;
        /// <summary>
        /// 0x3FFFFFFF = 1073741823, the largest cycle value. The two top bits of the 32-bit value
        /// stay clear.
        /// </summary>
        public const uint XL_A429_MSG_CYCLE_MAX             = 0x3FFFFFFF;
        public const uint XL_A429_MSG_GAP_DEFAULT           = 0;
        /// <summary>
        /// 0x000FFFFF = 1048575, a 20-bit limit. The default gap just above is 0.
        /// </summary>
        public const uint XL_A429_MSG_GAP_MAX               = 0x000FFFFF;
        /// <summary>
        /// Same 0x0100 overflow bit used by the CAN FD, FlexRay and Ethernet chip flags.
        /// </summary>
        public const ushort XL_A429_QUEUE_OVERFLOW          = 0x0100;
        /// <summary>
        /// The receive FIFO size ranges from 0x2000 (8192) to 0x80000 (524288). Both limits are
        /// powers of two.
        /// </summary>
        public const int  XL_A429_RX_FIFO_QUEUE_SIZE_MAX    = 0x00080000;
        public const int  XL_A429_RX_FIFO_QUEUE_SIZE_MIN    = 0x00002000;

        // CAN FD
        public const int  XL_CANFD_RX_EVENT_HEADERSIZE      = 32;
        public const int  XL_CANFD_TX_EVENT_SIZE            = 88;
        public const int  XL_CANFD_CONFIG_SIZE              = 40;
        /// <summary>
        /// 64 bytes is the largest CAN FD payload, reached by DLC 0x0F.
        /// </summary>
        public const int  XL_CAN_MAX_DATA_LEN               = 64;
        public const int  XL_CAN_MAX_RX_EVENTSIZE           = 128;

        // Ethernet
        public const int  XL_ETH_EVENT_SIZE_HEADER          = 32;
        public const int  XL_ETH_EVENT_SIZE_MAX             = 2048;
        /// <summary>
        /// The Ethernet receive FIFO size ranges from 0x10000 (65536) to 0x800000 (8388608).
        /// </summary>
        public const int  XL_ETH_RX_FIFO_QUEUE_SIZE_MAX     = 0x00800000;
        public const int  XL_ETH_RX_FIFO_QUEUE_SIZE_MIN     = 0x00010000;
        /// <summary>
        /// 46 and 1500 bytes are the standard Ethernet payload limits. Shorter payloads are padded
        /// to 46 bytes on the wire.
        /// </summary>
        public const int  XL_ETH_PAYLOAD_SIZE_MAX           = 1500;
        public const int  XL_ETH_PAYLOAD_SIZE_MIN           = 46;
        public const int  XL_ETH_RAW_FRAME_SIZE_MAX         = 1600;
        /// <summary>
        /// A header without VLAN is 6 + 6 + 2 = 14 octets. Each VLAN tag adds 4, so one tag gives
        /// 18.
        /// </summary>
        public const int  XL_ETH_MACADDR_OCTETS             = 6;
        public const int  XL_ETH_ETHERTYPE_OCTETS           = 2;
        public const int  XL_ETH_VLANTAG_OCTETS             = 4;
        public const int  XL_ETH_CONFIG_SIZE                = 28;
        /// <summary>
        /// This is uint while the sizes above are int. C# widens int combined with uint to long, so
        /// mixed arithmetic needs a cast.
        /// </summary>
        public const uint XL_ETH_RAW_DATA_SIZE_MAX          = 1598;

        // FlexRay
        public const int  XL_FR_MAX_DATA_LENGTH             = 254;
        /// <summary>
        /// Also repeated in XL_FlexRay_Size. Change both together.
        /// </summary>
        public const int  XL_FR_MAX_EVENT_SIZE              = 512;
        public const int  XL_FR_RX_EVENT_HEADER_SIZE        = 32;
        public const int  XL_FR_CLUSTER_CONF_SIZE           = 316;
        public const int  XL_FR_CHANNEL_CONF_SIZE           = 348;

        // General
        public const int  MAX_MSG_LEN                       = 8;
        /// <summary>
        /// Equals XL_Sizes.XL_CONFIG_MAX_CHANNELS. The classic CAN limit MAX_MSG_LEN is 8 bytes,
        /// against 64 for CAN FD.
        /// </summary>
        public const int  XL_CONFIG_MAX_CHANNELS            = 64;
        public const int  XL_DRIVER_CONFIG_SIZE             = 14576;
        /// <summary>
        /// This is uint, unlike the other sizes, so mixing it with int values yields long. It
        /// equals XL_Sizes.XLEVENT_SIZE; keep both at 48.
        /// </summary>
        public const uint XL_EVENT_SIZE                     = 48;
        #endregion

        #region Enum
        /// <summary>
        /// These mirror the Windows wait codes: 0, 0x80 (128) and 0x102 (258). They must keep those
        /// numbers to be compared with a wait result.
        /// </summary>
        public enum WaitResults : int
        {
            /// <summary>
            /// When waiting on several handles, WAIT_OBJECT_0 + i reports that the handle at index
            /// i was signaled, e.g. 2 for the third handle.
            /// </summary>
            WAIT_OBJECT_0    = 0,  // The state of the specified object is signaled. 
            WAIT_ABANDONED   = 128,// The specified object is a mutex object that was not released by the thread that owned the mutex object before the owning thread terminated. Ownership of the mutex object is granted to the calling thread and the mutex is set to nonsignaled.
            WAIT_TIMEOUT     = 258,// The time-out interval elapsed, and the object's state is nonsignaled.
            /// <summary>
            /// INFINITE and WAIT_FAILED both hold -1 (0xFFFFFFFF as unsigned). INFINITE is a
            /// timeout argument, while WAIT_FAILED is a wait result. The enum value alone cannot
            /// tell which was meant, and converting -1 to text yields only one of the names.
            /// </summary>
            INFINITE         = -1,
            WAIT_FAILED      = -1,
        }
        #endregion

        #region XLDefine Constants
        /// <summary>
        /// Status code returned back from the driver, 0 = successfully executed
        /// </summary>
        public enum XL_Status : short
        {
            /// <summary>
            /// Only 0 means success. XL_PENDING (1) is a status code rather than an error, so a
            /// check against XL_SUCCESS alone treats it as a failure. Error codes start at 10.
            /// </summary>
            XL_SUCCESS                   =     0, /// <summary>:  success
          /* status codes */
            XL_PENDING                   =     1, /// <summary>:  there is nothing in the receive queue
          /* error codes */
            XL_ERR_QUEUE_IS_EMPTY        =    10, /// <summary>:  XL_receive() was called, but the receive queue was empty
            /// <summary>
            /// QUEUE_IS_EMPTY (10), just above, is the normal end of a receive loop rather than a
            /// fault. QUEUE_IS_FULL means the transmit queue has no free space until it drains.
            /// </summary>
            XL_ERR_QUEUE_IS_FULL         =    11, /// <summary>:  XL_transmit() was called, but there is no free space left in the transmit queue
            XL_ERR_TX_NOT_POSSIBLE       =    12, /// <summary>:  XL_transmit() was called, but the message could not be transmitted due to some reason (e.g. incorrect API or Driver setup, power saving on your laptop)
            XL_ERR_NO_LICENSE            =    14, /// <summary>:  XL_open_driver() was called, but no license was entered using the license manager
            XL_ERR_WRONG_PARAMETER       =   101, /// <summary>:  Function was called with a wrong parameter, see API doc
            XL_ERR_TWICE_REGISTER        =   110, /// <summary>:  Multiple registration of ressources (e.g. two applications register the same CAN channel)
            XL_ERR_INVALID_CHAN_INDEX    =   111, /// <summary>:  XL_get_driver_info() was called with an invalid autosar net name
            XL_ERR_INVALID_ACCESS        =   112, /// <summary>:  XL_activate_channel() was called, but the access mask does not exist for the CAN/LIN channel, or the channel mask is zero
            XL_ERR_PORT_IS_OFFLINE       =   113, /// <summary>:  Transmit was called but the port was deactivated
            XL_ERR_CHAN_IS_ONLINE        =   116, /// <summary>:  There was a configuration change which must be performed offline, e.g. assingment of messages
            XL_ERR_NOT_IMPLEMENTED       =   117, /// <summary>:  Action is not supported by the HW e.g. CANcard 251 HS does not support a dedicated LIN message buffer
            XL_ERR_INVALID_PORT          =   118, /// <summary>:  Wrong XL_Port number, Port does not exist
            XL_ERR_HW_NOT_READY          =   120, /// <summary>:  VN8900 power supply is off or was disturbed during boot
            XL_ERR_CMD_TIMEOUT           =   121, /// <summary>:  There is no response from the VN8900
            XL_ERR_HW_NOT_PRESENT        =   129, /// <summary>:  Corresponding hardware not found
            XL_ERR_NOTIFY_ALREADY_ACTIVE =   131, /// <summary>:  XL_set_notification() was called but a notification is already active
            XL_ERR_NO_RESOURCES          =   152, /// <summary>:  Tx queue overflow (login_mode = MODE_SINGLE_APP)
            XL_ERR_WRONG_CHIP_TYPE       =   153, /// <summary>:  On a CANcardXL: a feature was used which the actual CANcardXL does not provide.
            XL_ERR_WRONG_COMMAND         =   154, /// <summary>:  Command was aborted by sending a reset command 
            XL_ERR_INVALID_HANDLE        =   155, /// <summary>:  More than 5 clients tried to connect
            XL_ERR_RESERVED_NOT_ZERO     =   157,
            XL_ERR_INIT_ACCESS_MISSING   =   158,/// <summary>:  Used if functions are called, which require initialization access
                                                 ///           Example: If you want to transmit a CAN message the application
                                                 ///                    needs initialization access for XL_CAN_BUS to transmit a
                                                 ///                    CAN message. Other applications may use the same port/channel
                                                 ///                    with lower access level (monitor access in this case).
            XL_ERR_CANNOT_OPEN_DRIVER    =   201, /// <summary>:  Unable to load the dll, see DLL search path and product installation
            XL_ERR_WRONG_BUS_TYPE        =   202, /// <summary>:  XL_activate_channel() was called with a wrong bus type, see hardware configuration API doc
            XL_ERR_DLL_NOT_FOUND         =   203, /// <summary>:  XL_activate_channel() was called, but a DLL for this specific bustype was not found
            XL_ERR_INVALID_CHANNEL_MASK  =   204, /// <summary>:  XL_open_port() was called with an invalid masks
            XL_ERR_NOT_SUPPORTED         =   205, /// <summary>:  Function is not supported by the device or the firmware on the device
            XL_ERR_CONNECTION_BROKEN     =   210, /// <summary>:  Connection broken 
            XL_ERR_CONNECTION_CLOSED     =   211, /// <summary>:  Connection closed
            XL_ERR_INVALID_STREAM_NAME   =   212, /// <summary>:  XL_IP_stream_send() has been called with a wrong library ID
            XL_ERR_CONNECTION_FAILED     =   213, /// <summary>:  XLC TCP/IP connection failed (e.g. firewall)
            XL_ERR_STREAM_NOT_FOUND      =   214, /// <summary>:  Stream does not exist [XL_IP_stream_open()]
            XL_ERR_STREAM_NOT_CONNECTED  =   215, /// <summary>:  Client VN application was not connected to the server VN application (send/receive will fail)
            XL_ERR_QUEUE_OVERRUN         =   216, /// <summary>:  Rx queue overrun (login_mode = MODE_SINGLE_APP)
            /// <summary>
            /// 255 catches errors not listed here. The codes are sparse, so an unlisted code cast
            /// to this enum keeps its number but has no name.
            /// </summary>
            XL_ERROR                     =   255  /// <summary>:  unknown error
        }

        /// <summary>
        /// 
        /// </summary>
        [Flags]
        public enum XL_MessageFlags : ushort
        {
            /// <summary>:  No flags
            XL_CAN_MSG_FLAG_NONE                = 0x0000, 
            /// <summary>: The message is an error frame (ErrorFrm)
            XL_CAN_MSG_FLAG_ERROR_FRAME         = 0x0001, 
            /// <summary>: Receive queue overrun
            XL_EVENT_FLAG_OVERRUN               = 0x0001, 
            /// <summary>: A CAN controller overrun
            XL_CAN_MSG_FLAG_OVERRUN             = 0x0002,
            /// <summary>: Node error at the end of the message (NErrF)
            XL_CAN_MSG_FLAG_NERR                = 0x0004,
            /// <summary>: CAN message transmitted or received in Wakeup mode
            XL_CAN_MSG_FLAG_WAKEUP              = 0x0008,
            /// <summary>: Message is a CAN RTR (RemoteFrm)
            XL_CAN_MSG_FLAG_REMOTE_FRAME        = 0x0010,
            /// <summary>: FlexRay: the message was received in simulated mode
            XL_CAN_MSG_FLAG_RESERVED_1          = 0x0020,
            /// <summary>: The message was transmitted
            XL_CAN_MSG_FLAG_TX_COMPLETED        = 0x0040,
            /// <summary>: A CAN transmit request for this message 
            XL_CAN_MSG_FLAG_TX_REQUEST          = 0x0080,
            /// <summary>: The message is a LIN Tx message
            XL_LIN_MSGFLAG_TX                   = 0x0040, 
            /// <summary>: LIN CRC error
            XL_LIN_MSGFLAG_CRCERROR             = 0x0081,  
        }

        /// <summary>
        /// Code which specifies the event type
        /// </summary>
        public enum XL_EventTags : byte
        {
            /// <summary>
            /// Legacy tags fit in one byte (at most 0x22). The CAN FD, FlexRay, ARINC 429 and
            /// Ethernet tag enums are 16-bit.
            /// </summary>
            XL_RECEIVE_MSG              = 0x0001, // Legacy CAN receive: message received
            XL_CHIP_STATE               = 0x0004,
            XL_TRANSCEIVER_INFO         = 0x0006, // Transceiver state change
            /// <summary>
            /// Same value as XL_TRANSCEIVER_INFO. Either name matches tag 6, and converting 6 back
            /// to text yields only one of them.
            /// </summary>
            XL_TRANSCEIVER              = 0x0006,
            XL_TIMER_EVENT              = 0x0008,
            /// <summary>
            /// Same value as XL_TIMER_EVENT. Either name matches tag 8.
            /// </summary>
            XL_TIMER                    = 0x0008, // Timer event
            XL_TRANSMIT_MSG             = 0x000A, // CAN or LIN transmit: message transmitted
            /// <summary>
            /// The sync pulse keeps 0x000B in the legacy, CAN FD and ARINC 429 tag enums. The same
            /// number marks a sync pulse whichever event layout carried it.
            /// </summary>
            XL_SYNC_PULSE               = 0x000B,
            XL_APPLICATION_NOTIFICATION = 0x000F,
            XL_LIN_MSG                  = 0x0014, // LIN message was received completely
            XL_LIN_ERRMSG               = 0x0015,
            XL_LIN_SYNCERR              = 0x0016,
            XL_LIN_NOANS                = 0x0017,
            XL_LIN_WAKEUP               = 0x0018,
            XL_LIN_SLEEP                = 0x0019,
            XL_LIN_CRCINFO              = 0x001A,
            XL_RECEIVE_DAIO_DATA        = 0x0020,
            XL_RECEIVE_DAIO_PIGGY       = 0x0022,
        };

        /// <summary>
        /// CAN FD receive event tags
        /// </summary>
        public enum XL_CANFD_RX_EventTags : ushort
        {
            /// <summary>
            /// CAN FD receive tags occupy 0x0400 to 0x0409. The transmit tag 0x0440 lives in its
            /// own enum and never collides with them.
            /// </summary>
            XL_CAN_EV_TAG_RX_OK        = 0x0400, // CAN receive: message received
            XL_CAN_EV_TAG_RX_ERROR     = 0x0401, // CAN receive: receive error
            XL_CAN_EV_TAG_TX_ERROR     = 0x0402, // CAN transmit: message lost
            XL_CAN_EV_TAG_TX_REQUEST   = 0x0403, // CAN transmit: message requested
            XL_CAN_EV_TAG_TX_OK        = 0x0404, // CAN transmit: message transmitted
            XL_CAN_EV_TAG_CHIP_STATE   = 0x0409, // CAN chip state was changed
            /// <summary>
            /// Same number as XL_EventTags.XL_SYNC_PULSE. It sits outside the 0x04xx range of the
            /// CAN FD tags.
            /// </summary>
            XL_SYNC_PULSE              = 0x000B,
        };

        /// <summary>
        /// CAN FD transmit event tags
        /// </summary>
        public enum XL_CANFD_TX_EventTags : ushort
        {
            XL_CAN_EV_TAG_TX_MSG       = 0x0440
        };

        /// <summary>
        /// CAN FD receive message flags
        /// </summary>
        [Flags]
        public enum XL_CANFD_RX_MessageFlags : uint
        {
            XL_CAN_RXMSG_FLAG_NONE          = 0x00000000,
            /// <summary>
            /// Without EDL the received frame is classic CAN, and BRS and ESI carry no meaning for
            /// it.
            /// </summary>
            XL_CAN_RXMSG_FLAG_EDL           = 0x00000001,
            XL_CAN_RXMSG_FLAG_BRS           = 0x00000002,
            XL_CAN_RXMSG_FLAG_ESI           = 0x00000004,
            XL_CAN_RXMSG_FLAG_EF            = 0x00000200,
            XL_CAN_RXMSG_FLAG_ARB_LOST      = 0x00000400,
            XL_CAN_RXMSG_FLAG_ERR_PREACK    = 0x00000800,
            XL_CAN_RXMSG_FLAG_ERR_FASTSEG   = 0x00001000
        };

        /// <summary>
        /// CAN FD transmit message flags
        /// </summary>
        [Flags]
        public enum XL_CANFD_TX_MessageFlags : uint
        {
            XL_CAN_TXMSG_FLAG_NONE          = 0x00000000,
            XL_CAN_TXMSG_FLAG_EDL           = 0x00000001,
            /// <summary>
            /// In CAN FD the bitrate switch only exists on frames that carry EDL. A switched frame
            /// needs EDL | BRS = 0x3; BRS alone describes no valid frame.
            /// </summary>
            XL_CAN_TXMSG_FLAG_BRS           = 0x00000002,
            /// <summary>
            /// Remote frames exist only in classic CAN, so this flag does not belong together with
            /// EDL.
            /// </summary>
            XL_CAN_TXMSG_FLAG_RTR           = 0x00000010,
            XL_CAN_TXMSG_FLAG_HIGHPRIO      = 0x00000080,
            XL_CAN_TXMSG_FLAG_WAKEUP        = 0x00000200
        };

        /// <summary>
        /// CAN FD chip flags
        /// </summary>
        public enum XL_CANFD_FLAGSCHIP : ushort
        {
            XL_CAN_COMMON_USE_RESERVED_1    = 0x0080,
            /// <summary>
            /// Same 0x0100 overflow bit as the ARINC 429, FlexRay and Ethernet flags.
            /// </summary>
            XL_CAN_QUEUE_OVERFLOW           = 0x0100,
            XL_CAN_HIGH_PRECISION_TIMER     = 0x0400,
            XL_CAN_COMMON_USE_RESERVED_2    = 0x4000
        };

        /// <summary>
        /// CAN and CAN FD data length codes
        /// </summary>
        public enum XL_CANFD_DLC : byte
        {
            DLC_CAN_CANFD_0_BYTES   = 0x00,
            DLC_CAN_CANFD_1_BYTES   = 0x01,
            DLC_CAN_CANFD_2_BYTES   = 0x02,
            DLC_CAN_CANFD_3_BYTES   = 0x03,
            DLC_CAN_CANFD_4_BYTES   = 0x04,
            DLC_CAN_CANFD_5_BYTES   = 0x05,
            DLC_CAN_CANFD_6_BYTES   = 0x06,
            DLC_CAN_CANFD_7_BYTES   = 0x07,
            DLC_CAN_CANFD_8_BYTES   = 0x08,
            /// <summary>
            /// Codes 0 to 8 equal the byte count. From 9 the count steps up: 9→12, 10→16, 11→20,
            /// 12→24, 13→32, 14→48, 15→64. A payload between steps, such as 13 bytes, needs the
            /// next code up, 0x0A (16 bytes). Classic CAN uses only codes 0 to 8.
            /// </summary>
            DLC_CANFD_12_BYTES      = 0x09,
            DLC_CANFD_16_BYTES      = 0x0A,
            DLC_CANFD_20_BYTES      = 0x0B,
            DLC_CANFD_24_BYTES      = 0x0C,
            DLC_CANFD_32_BYTES      = 0x0D,
            DLC_CANFD_48_BYTES      = 0x0E,
            DLC_CANFD_64_BYTES      = 0x0F
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_Sync_PulseCode : byte
        {
	        XL_SYNC_PULSE_EXTERNAL      = 0x00,
	        XL_SYNC_PULSE_OUR           = 0x01,
	        XL_SYNC_PULSE_OUR_SHARED    = 0x02
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_FlexRay_ConfigMode : uint
        {
	        /// <summary>:  Syncfrmchannelset in dynamic segment equals zero.
            XL_FR_CHANNEL_CFG_MODE_SYNCHRONOUS  = 0x00000001,
	        /// <summary>:  Syncfrmchannelset in dynamic segment equals one.
            XL_FR_CHANNEL_CFG_MODE_COMBINED     = 0x00000002,
	        /// <summary>:  Syncfrmchannelset in dynamic segment equals zero.
            XL_FR_CHANNEL_CFG_MODE_ASYNCHRONOUS = 0x00000003
        };
        /// <summary>
        /// 
        /// </summary>
        [Flags]
        public enum XL_FlexRay_Status : uint
        {
	        /// <summary>
	        /// As the zero member it matches every value under Enum.HasFlag. Test for no status
	        /// with == 0 instead.
	        /// </summary>
	        XL_FR_CHANNEL_CFG_STATUS_NONE               = 0x00000000,
	        /// <summary>:  No PC-based Init application present - always TRUE.
            XL_FR_CHANNEL_CFG_STATUS_INIT_APP_PRESENT   = 0x00000001,
	        /// <summary>:  During registration process the channel is already active.
            XL_FR_CHANNEL_CFG_STATUS_CHANNEL_ACTIVATED  = 0x00000002,
	        /// <summary>:  All settings are validated.
            XL_FR_CHANNEL_CFG_STATUS_VALID_CLUSTER_CFG  = 0x00000004,
	        /// <summary>:  Valid combination of cfgmode and channel is used.
            XL_FR_CHANNEL_CFG_STATUS_VALID_CFG_MODE     = 0x00000008,
        };
        /// <summary>
        /// Identifies the internal CC Cluster states.
        /// </summary>
        public enum XL_FlexRay_StatusType : uint
        {
 	        /// <summary>: This is the CC state after a macrotick tick after the baud rate was set.
	        XL_FR_STATUS_DEFAULT_CONFIG                     = 0x00,
	        /// <summary>: This is the CCs state after the CC has been configured properly. This state node allows a soft controller host reset.
	        XL_FR_STATUS_READY                              = 0x01,
	        /// <summary>: Active default cold start state of the protocol operation control state.
	        XL_FR_STATUS_NORMAL_ACTIVE                      = 0x02,
	        /// <summary>: Passive default cold start state of the protocol operation control state.
	        XL_FR_STATUS_NORMAL_PASSIVE                     = 0x03,
	        /// <summary>: Default cold start control state.
 	        XL_FR_STATUS_HALT                               = 0x04,
	        /// <summary>: Default monitor mode.
	        XL_FR_STATUS_MONITOR_MODE                       = 0x05,
	        /// <summary>: This state is entered for configuration changes.
	        XL_FR_STATUS_CONFIG                             = 0x0F,
	        /// <summary>: Sub state during wake up pattern transmission
	        XL_FR_STATUS_WAKEUP_STANDBY                     = 0x10,
	        /// <summary>: Initial wakeup state
	        XL_FR_STATUS_WAKEUP_LISTEN                      = 0x11,
	        /// <summary>: Sub state during wake up pattern transmission
	        XL_FR_STATUS_WAKEUP_SEND                        = 0x12,
	        /// <summary>: Synchronous policy final wakeup substate
	        XL_FR_STATUS_WAKEUP_DETECT                      = 0x13,
	        /// <summary>: Startup preparation state
	        XL_FR_STATUS_STARTUP_PREPARE                    = 0x20,
	        /// <summary>: Startup coldstart listen state
	        XL_FR_STATUS_COLDSTART_LISTEN                   = 0x21,
	        /// <summary>: Startup coldstart collision resolution check
	        XL_FR_STATUS_COLDSTART_COLLISION_RESOLUTION     = 0x22,
	        /// <summary>: Startup coldstart consistency check
	        XL_FR_STATUS_COLDSTART_CONSISTENCY_CHECK        = 0x23,
	        /// <summary>: Startup coldstart gap
	        XL_FR_STATUS_COLDSTART_GAP                      = 0x24,
	        /// <summary>: Startup coldstart join
	        XL_FR_STATUS_COLDSTART_JOIN                     = 0x25,
	        /// <summary>: Startup integration coldstart check
	        XL_FR_STATUS_INTEGRATION_COLDSTART_CHECK        = 0x26,
	        /// <summary>: Startup integration listen
	        XL_FR_STATUS_INTEGRATION_LISTEN                 = 0x27,
	        /// <summary>: Startup integration consistency check
	        XL_FR_STATUS_INTEGRATION_CONSISTENCY_CHECK      = 0x28,
	        /// <summary>: Startup initialize schedule
	        XL_FR_STATUS_INITIALIZE_SCHEDULE                = 0x29,
	        /// <summary>: Startup abort startup
	        XL_FR_STATUS_ABORT_STARTUP                      = 0x2A,
	        /// <summary>: Startup finished successfully
	        XL_FR_STATUS_STARTUP_SUCCESS                    = 0x2B
        };
        /// <summary>
        /// EventTag used for Events returned from hardware channel.
        /// </summary>
        public enum XL_FlexRay_EventTags : ushort
        {
	        XL_FR_START_CYCLE               = 0x0080,
	        XL_FR_RX_FRAME                  = 0x0081,
	        XL_FR_TX_FRAME                  = 0x0082,
	        XL_FR_TXACK_FRAME               = 0x0083,
	        XL_FR_INVALID_FRAME             = 0x0084,
	        XL_FR_WAKEUP                    = 0x0085,
	        XL_FR_SYMBOL_WINDOW             = 0x0086,
	        /// <summary>
	        /// The entries valued 1 to 6 that follow are not event tags. They are subtypes of this
	        /// tag, read from the error field of an XL_FR_ERROR event. Compared with the tag itself
	        /// they match nothing, since tags here lie in 0x0080 to 0x008F.
	        /// </summary>
	        XL_FR_ERROR                     = 0x0087,
		        //Description of XL_FR_ERROR subtypes: Eventtag = XL_FR_ERROR, Byte 31 tagData.err is valid
		        XL_FR_ERROR_POC_MODE                    = 0x00000001, // Mode is indicated n poc.status in Ev_Error
    	        XL_FR_ERROR_SYNC_FRAMES_BELOWMIN        = 0x00000002, // Clocksync problem n
    	        XL_FR_ERROR_SYNC_FRAMES_OVERLOAD        = 0x00000003, // Clocksync problem n
    	        XL_FR_ERROR_CLOCK_CORR_FAILURE          = 0x00000004, // Clocksync problem (see clockCorr.cause for reason)
    	        XL_FR_ERROR_NIT_FAILURE                 = 0x00000005, // NIT problem (see nit.status if identified)
    	        XL_FR_ERROR_CC_ERROR                    = 0x00000006, // CC error (see cc.errorMode[xx] for detailed information)
      	        // The following entries may be needed on some controllers
    	        XL_FR_STATUS                    = 0x0088,
    	        XL_FR_NM_VECTOR                 = 0x008A,
    	        XL_FR_TRANCEIVER_STATUS         = 0x008B,
    	        // XL_Tag additions for FlexRay Spy
    	        XL_FR_SPY_FRAME                 = 0x008E,
    	        XL_FR_SPY_SYMBOL                = 0x008F
        };

        /// <summary>
        /// Filter configuration for XL_FR_SET_FILTER
        /// </summary>
        public enum XL_FlexRay_FilterType : uint
        {
             /// <summary>
             /// Filter types are distinct single bits: 1, 2 and 4.
             /// </summary>
             XL_FR_FILTER_TYPE_DATA          = 0x00000001,
             XL_FR_FILTER_TYPE_NF            = 0x00000002,
             XL_FR_FILTER_TYPE_FILLUP_NF     = 0x00000004,
        };
        /// <summary>
        /// 
        /// </summary>
        public enum XL_FlexRay_FilterStatus  : uint
        {
 	        /// <summary>
 	        /// PASS is 0, so a zero-filled filter status passes frames.
 	        /// </summary>
 	        XL_FR_FILTER_PASS               = 0x00000000,
 	        XL_FR_FILTER_BLOCK              = 0x00000001
        };       
        /// <summary>
        /// 
        /// </summary>
        public enum XL_FlexRay_FilterChannel : uint
        {
 	         /// <summary>
 	         /// A = 1 and B = 2, the same bits as XL_FR_CHANNEL_A and XL_FR_CHANNEL_B in
 	         /// XL_FlexRay_FlagsChip.
 	         /// </summary>
 	         XL_FR_FILTER_CHANNEL_A          = 0x00000001,
 	         XL_FR_FILTER_CHANNEL_B          = 0x00000002
        };
        /// <summary>
        /// Definition of s_xl_fr_status.statusType
        /// </summary>
        public enum XL_FlexRay_WakeupStatus : byte
        {
 	         XL_FR_WAKEUP_UNDEFINED                  = 0x00,
	         XL_FR_WAKEUP_RECEIVED_HEADER            = 0x01,
	         XL_FR_WAKEUP_RECEIVED_WUP               = 0x02,
	         XL_FR_WAKEUP_COLLISION_HEADER 	         = 0x03,
	         XL_FR_WAKEUP_COLLISION_WUP              = 0x04,
	         XL_FR_WAKEUP_COLLISION_UNKNOWN          = 0x05,
	         XL_FR_WAKEUP_TRANSMITTED                = 0x06,
	         XL_FR_WAKEUP_EXTERNAL_WAKEUP            = 0x07,
	         XL_FR_WAKEUP_WUP_RECEIVED_WITHOUT_WUS_TX= 0x10,
	         XL_FR_WAKEUP_RESERVED                   = 0xFF
        };
        /// <summary>
        /// NM Vector related definitions
        /// </summary>
        public enum XL_FlexRay_IncrementSize : byte
        {
	        /// <summary>
	        /// Each value equals the increment in bits: 0x08 = 8, 0x10 = 16, 0x20 = 32.
	        /// </summary>
	        XL_FR_PAYLOAD_INCREMENT_8BIT = 0x08,
	        XL_FR_PAYLOAD_INCREMENT_16BIT = 0x10,
    	    XL_FR_PAYLOAD_INCREMENT_32BIT = 0x20
        };

        // ErrorSymbolStatus
        // New in 6.0

        public enum XL_FlexRay_SymbolStatus : uint
        {
	        XL_FR_SYMBOL_STATUS_SESA            = 0x00000001,
	        XL_FR_SYMBOL_STATUS_SBSA            = 0x00000002,
	        XL_FR_SYMBOL_STATUS_TCSA            = 0x00000004,
	        /// <summary>
	        /// Channel B bits are the channel A bits shifted left by 3: SESA 0x1 → SESB 0x8, and
	        /// TCSA 0x4 → TCSB 0x20. MTSA and MTSB sit next to each other at 0x40 and 0x80.
	        /// </summary>
	        XL_FR_SYMBOL_STATUS_SESB            = 0x00000008,
	        XL_FR_SYMBOL_STATUS_SBSB            = 0x00000010,
	        XL_FR_SYMBOL_STATUS_TCSB            = 0x00000020,
	        XL_FR_SYMBOL_STATUS_MTSA            = 0x00000040,
	        XL_FR_SYMBOL_STATUS_MTSB            = 0x00000080
        };
        /// <summary>
        /// Definition of additional flags for s_xl_fr_event.tagData.frameCRC
        /// </summary>
        public enum XL_FlexRay_FrameCRC : uint
        {
	        /// <summary>
	        /// This is the top bit of tagData.frameCRC and is not part of the CRC value. Mask with
	        /// 0x7FFFFFFF before using the CRC, e.g. 0x80001234 carries CRC 0x1234 with the
	        /// new-layout flag set.
	        /// </summary>
	        XL_FR_SPY_FRAMEFLAG_FRAME_CRC_NEW_LAYOUT    = 0x80000000
        };
        // definition of s_xl_fr_event.tagData.errorFlags
        // New in 6.0
        public enum XL_FlexRay_ErrorFlags : uint
        {
	        /// <summary>: No offset correction calculation has yet been performed. At least one valid offset correction value should be detected before integration
            XL_FR_ERROR_MISSING_OFFSET_CORRECTION        = 0x00000001,
	        /// <summary>: The maximum of the offset correction value has been reached. If corresponding ErrorModeChecking was enabled CC should be in ERROR_POC_MODE
            XL_FR_ERROR_MAX_OFFSET_CORRECTION_REACHED    = 0x00000002,
	        /// <summary>: No rate correction calculation has yet been performed. At least one valid rate correction value should be detected before integration. If corresponding ErrorModeChecking was enabled CC should be in ERROR_POC_MODE
            XL_FR_ERROR_MISSING_RATE_CORRECTION          = 0x00000004,
	        /// <summary>: The maximum of the rate correction value has been reached. If corresponding ErrorModeChecking was enabled CC should be in ERROR_POC_MODE
            XL_FR_ERROR_MAX_RATE_CORRECTION_REACHED      = 0x00000008
        };
        /// <summary>
        /// Indication of the own POC state.
        /// New in 6.0
        /// </summary>
        public enum XL_FlexRay_ErrorMode : byte
        {
 	        /// <summary>: normal active mode
            XL_FR_ERROR_POC_ACTIVE      = 0x00,
 	        /// <summary>: normal passive mode and this node has not sent an error frame in the last two communication cycles in this channel. 
            XL_FR_ERROR_POC_PASSIVE     = 0x01,
 	        /// <summary>: normal passive mode and this node has sent an error frame in the last two communication cycles in this channel. It has to leave this mode on its own without passing the HALT state 
            XL_FR_ERROR_POC_COMM_HALT   = 0x02
        };
        // XL_FlexRay_TXMode has been added in V6.10
        public enum XL_FlexRay_TXMode : byte
        {
	        XL_FR_TX_MODE_CYCLIC            = 0x01,
	        XL_FR_TX_MODE_SINGLE_SHOT       = 0x02,
	        /// <summary>
	        /// NONE is 0xFF, not 0. A zero-filled field therefore holds no named mode.
	        /// </summary>
	        XL_FR_TX_MODE_NONE              = 0xFF
        };

        // XL_FlexRay_StartupAttributes,  New in 6.0
        public enum XL_FlexRay_StartupAttributes : uint
        {
	        XL_FR_MODE_NONE                             = 0x00000000,
	        XL_FR_MODE_WAKEUP                           = 0x00000001,
	        XL_FR_MODE_COLDSTART_LEADING                = 0x00000002,
	        XL_FR_MODE_COLDSTART_FOLLOWING              = 0x00000003,
	        /// <summary>
	        /// Startup attributes are whole codes, not bits. WAKEUP | COLDSTART_LEADING gives 1 | 2
	        /// = 3, which is the coldstart-following code, not 4. Pick one value instead of ORing.
	        /// </summary>
	        XL_FR_MODE_WAKEUP_AND_COLDSTART_LEADING     = 0x00000004,
	        XL_FR_MODE_WAKEUP_AND_COLDSTART_FOLLOWING   = 0x00000005
        };

        // Flags, New in 6.0
        public enum XL_FlexRay_FlagsChip : ushort
        {
	        XL_FR_CHANNEL_A               = 0x0001,
	        XL_FR_CHANNEL_B               = 0x0002,
	        /// <summary>
	        /// AB is the union of the two channels: 1 | 2 = 3.
	        /// </summary>
	        XL_FR_CHANNEL_AB              = 0x0003,
	        XL_FR_CC_COLD_A               = 0x0004,
	        XL_FR_CC_COLD_B               = 0x0008,
	        /// <summary>
	        /// AB is the union of the two coldstart bits: 4 | 8 = 0x0C.
	        /// </summary>
	        XL_FR_CC_COLD_AB              = 0x000C,
	        XL_FR_SPY_CHANNEL_A           = 0x0010,
	        XL_FR_SPY_CHANNEL_B           = 0x0020,
	        /// <summary>
	        /// Queue overflow is bit 0x0100 here, as in the CAN FD, ARINC 429 and Ethernet chip
	        /// flags. The same test value works for every bus type.
	        /// </summary>
	        XL_FR_QUEUE_OVERFLOW          = 0x0100
        };

        // ebMultipleConfigurationMode, New in 6.0
        public enum XL_FlexRay_Mode : uint
        {
	        /// <summary>
	        /// NORMAL is 0, so a zero-filled field selects it. COLD_NORMAL is 4.
	        /// </summary>
	        XL_FR_MODE_NORMAL                              = 0x00000000, // Previously XL_FR_MODE_COLD
	        XL_FR_MODE_COLD_NORMAL                         = 0x00000004 // Previously XL_FR_MODE_COLD_N
        };

        /// <summary>
        /// Definitions of LIN operation modes at driver initialization
        /// </summary>
        public enum XL_LIN_Mode : uint
        {
	        XL_LIN_MASTER   = 0x00000001,
	        XL_LIN_SLAVE    = 0x00000002
        };

        /// <summary>
        /// Starts / Stops the LIN Slave
        /// </summary>
        public enum XL_LIN_SlaveMode : byte
        {
	        /// <summary>
	        /// ON is 0xFF rather than 1. Other nonzero values are not named states.
	        /// </summary>
	        XL_LIN_SLAVE_ON = 0xFF,
	        XL_LIN_SLAVE_OFF = 0x00
        };

        /// <summary>
        /// Sleep modes of LIN at message deactivation
        /// </summary>
        public enum XL_LIN_Sleep : byte
        {
	        XL_LIN_STAYALIVE            = 0x00,
	        XL_LIN_SET_SLEEPMODE        = 0x01,
	        XL_LIN_COMESFROM_SLEEPMODE  = 0x02
};

        /// <summary>
        /// Definitions of LIN sleep mode values
        /// </summary>
        public enum XL_LIN_SleepMode : uint
        {
	        XL_LIN_SET_SILENT       = 0x00000001, 
	        /// <summary>
	        /// 3 includes bit 1, so masking with SET_SILENT is also true for SET_WAKEUPID. Compare
	        /// whole values instead.
	        /// </summary>
	        XL_LIN_SET_WAKEUPID     = 0x00000003
        };

        /// <summary>
        /// WakeUp values 
        /// </summary>
        public enum XL_LIN_WakeUp : byte
        {
	        XL_LIN_WAKUP_INTERNAL = 0x01
        };

        /// <summary>
        /// LIN version numbers
        /// </summary>
        public enum XL_LIN_Version : uint
        {
	        /// <summary>
	        /// Version codes are ordinals 1 to 3, not version numbers. Version 2.1 is stored as 3.
	        /// </summary>
	        XL_LIN_VERSION_1_3  = 0x00000001,
	        XL_LIN_VERSION_2_0  = 0x00000002,
	        XL_LIN_VERSION_2_1  = 0x00000003
        };

        /// <summary>
        /// xl_lin_msg.Checksum;
        /// </summary>
        public enum XL_LINChecksum : byte
        {
	        XL_LIN_CHECKSUM_CLASSIC     = 0x00,
	        /// <summary>
	        /// Classic is 0, so a zero-initialized checksum field selects classic. UNDEFINED is
	        /// 0xFF.
	        /// </summary>
	        XL_LIN_CHECKSUM_ENHANCED    = 0x01,
	        XL_LIN_CHECKSUM_UNDEFINED   = 0xFF
        };

        /// <summary>
        /// LIN event flags
        /// </summary>
        public enum XL_LIN_CalcChecksum : ushort
        {
	        XL_LIN_CALC_CHECKSUM                = 0x0100,
	        XL_LIN_CALC_CHECKSUM_ENHANCED       = 0x0200
        };

        /// <summary>
        /// This repeats the class's FlexRay size constants as uint members. Both copies must stay
        /// equal.
        /// </summary>
        public enum XL_FlexRay_Size : uint
        {
	        XL_FR_RX_EVENT_HEADER_SIZE                      = 32,
	        XL_FR_MAX_EVENT_SIZE                            = 512,
            /// <summary>
            /// 0xFE = 254, the same as the constant XL_FR_MAX_DATA_LENGTH.
            /// </summary>
            XL_FR_MAX_DATA_LENGTH                           = 0xFE // 254
        };

        public enum XL_FlexRay_SpyMode : uint
        {
 	        XL_FR_SPY_MODE_ASYNCHRONOUS     = 0x0001
        };

        public enum XL_FlexRay_TriggerSource : uint
        {
	        /// <summary>
	        /// These are the same numbers as XL_Sync_PulseCode (0, 1, 2), held on a 32-bit type.
	        /// Keep the two enums in step.
	        /// </summary>
	        XL_FR_SYNC_PULSE_EXTERNAL           = 0x00000000,
	        XL_FR_SYNC_PULSE_OUR                = 0x00000001,
	        XL_FR_SYNC_PULSE_OUR_SHARED         = 0x00000002
        };

        public enum XL_FlexRay_TansceiverMode : uint
        {
	        /// <summary>
	        /// Transceiver modes are ordinals 1 to 4, not bits.
	        /// </summary>
	        XL_FR_TRANSCEIVER_MODE_SLEEP        = 0x00000001,
	        XL_FR_TRANSCEIVER_MODE_NORMAL       = 0x00000002,
	        XL_FR_TRANSCEIVER_MODE_RECEIVE_ONLY = 0x00000003,
	        XL_FR_TRANSCEIVER_MODE_STANDBY      = 0x00000004
        };

        public enum XL_FlexRay_ErayEir : uint
        {
	        XL_FR_ERROR_CC_PERR         = 0x00000040,
	        XL_FR_ERROR_CC_IIBA         = 0x00000200,
	        XL_FR_ERROR_CC_IOBA         = 0x00000400,
	        XL_FR_ERROR_CC_MHF          = 0x00000800,
	        XL_FR_ERROR_CC_EDA          = 0x00010000,
	        XL_FR_ERROR_CC_LTVA         = 0x00020000,
	        XL_FR_ERROR_CC_TABA         = 0x00040000,
	        /// <summary>
	        /// Channel B error bits are the channel A bits shifted left by 8: EDA 0x10000 → EDB
	        /// 0x1000000, and TABA 0x40000 → TABB 0x4000000.
	        /// </summary>
	        XL_FR_ERROR_CC_EDB          = 0x01000000,
	        XL_FR_ERROR_CC_LTVB         = 0x02000000,
	        XL_FR_ERROR_CC_TABB         = 0x04000000
        };

        public enum XL_FlexRay_NITError  : uint
        {
	        XL_FR_ERROR_NIT_SENA        = 0x00000100,
	        XL_FR_ERROR_NIT_SBNA        = 0x00000200,
	        /// <summary>
	        /// Channel B bits are the channel A bits shifted left by 2: SENA 0x100 → SENB 0x400.
	        /// </summary>
	        XL_FR_ERROR_NIT_SENB        = 0x00000400,
	        XL_FR_ERROR_NIT_SBNB        = 0x00000800
        };

        public enum XL_FlexRay_FrameError : byte
        {
	        XL_FR_SPY_FRAMEFLAG_FRAMING_ERROR   = 0x01,
	        XL_FR_SPY_FRAMEFLAG_HEADER_CRC_ERROR= 0x02,
	        XL_FR_SPY_FRAMEFLAG_FRAME_CRC_ERROR = 0x04
        };

        public enum XL_FlexRay_FrameFlags : ushort
        {
	        XL_FR_FRAMEFLAG_STARTUP                 = 0x0001,
	        XL_FR_FRAMEFLAG_SYNC                    = 0x0002,
	        XL_FR_FRAMEFLAG_NULLFRAME               = 0x0004,
	        XL_FR_FRAMEFLAG_PAYLOAD_PREAMBLE        = 0x0008,
	        XL_FR_FRAMEFLAG_FR_RESERVED             = 0x0010,
	        XL_FR_FRAMEFLAG_REQ_TXACK               = 0x0020,
	        /// <summary>
	        /// Three names share bit 0x0020: REQ_TXACK, TXACK_SS and RX_UNEXPECTED. A test for any
	        /// one of them also matches the other two, so read the bit in the context of the event
	        /// that carried it.
	        /// </summary>
	        XL_FR_FRAMEFLAG_TXACK_SS                = 0x0020,
	        XL_FR_FRAMEFLAG_RX_UNEXPECTED           = 0x0020,
	        XL_FR_FRAMEFLAG_NEW_DATA_TX             = 0x0040,
	        XL_FR_FRAMEFLAG_DATA_UPDATE_LOST        = 0x0080,
	        XL_FR_FRAMEFLAG_SYNTAX_ERROR            = 0x0200,
	        XL_FR_FRAMEFLAG_CONTENT_ERROR           = 0x0400,
	        XL_FR_FRAMEFLAG_SLOT_BOUNDARY_VIOLATION = 0x0800,
	        XL_FR_FRAMEFLAG_TX_CONFLICT             = 0x1000,
	        XL_FR_FRAMEFLAG_EMPTY_SLOT              = 0x2000,
	        XL_FR_FRAMEFLAG_FRAME_TRANSMITTED       = 0x8000
        };

        public enum XL_FlexRay_SymbolWindowMask : uint
        {
	        XL_FR_SYMBOL_MTS = 0x00000001,
	        XL_FR_SYMBOL_CAS = 0x00000002
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_HardwareType : byte
        {
	        XL_HWTYPE_NONE          = 0,
        	XL_HWTYPE_VIRTUAL       = 1,
        	XL_HWTYPE_CANCARDX      = 2,
        	XL_HWTYPE_CANAC2PCI     = 6,
        	XL_HWTYPE_CANCARDY      = 12,
        	XL_HWTYPE_CANCARDXL     = 15,
        	XL_HWTYPE_CANCASEXL     = 21,
	
        	XL_HWTYPE_CANCASEXL_LOG_OBSOLETE        = 23,
        	XL_HWTYPE_CANBOARDXL                    = 25,
        	XL_HWTYPE_CANBOARDXL_PXI                = 27,
        	XL_HWTYPE_VN2600                        = 29,
        	/// <summary>
        	/// This shares 29 with the entry above. Enum.ToString and Enum.GetName return only one
        	/// name for 29, so a printed name cannot tell the two types apart.
        	/// </summary>
        	XL_HWTYPE_VN2610                        = 29,

        	XL_HWTYPE_VN3300        = 37,
        	XL_HWTYPE_VN3600        = 39,
        	XL_HWTYPE_VN7600        = 41,
        	XL_HWTYPE_CANCARDXLE    = 43,
        	XL_HWTYPE_VN8900        = 45,
        	XL_HWTYPE_VN8950        = 47,

        	XL_HWTYPE_VN2640    = 53,
        	XL_HWTYPE_VN1610    = 55,
        	XL_HWTYPE_VN1630    = 57,
        	XL_HWTYPE_VN1640    = 59,
        	XL_HWTYPE_VN8970    = 61,
        	XL_HWTYPE_VN1611    = 63,
        	XL_HWTYPE_VN5610    = 65,
        	XL_HWTYPE_VN7570    = 67,
        	XL_HWTYPE_IPCLIENT  = 69,
        	XL_HWTYPE_IPSERVER  = 71,
        	XL_HWTYPE_VX1121    = 73,
        	XL_HWTYPE_VX1131    = 75,
        	XL_HWTYPE_VT6204    = 77,
        	XL_HWTYPE_VN1630_LOG= 79,
	
	        XL_HWTYPE_VN7610    = 81,
        	XL_HWTYPE_VN7572    = 83,
        	XL_HWTYPE_VN8972    = 85,
	
	        XL_HWTYPE_VN0601    = 87,
        	XL_HWTYPE_VX0312    = 91,
        	XL_HWTYPE_VN8800    = 95,
        	XL_HWTYPE_IPCL8800  = 96,
        	XL_HWTYPE_IPSRV8800 = 97,
        	XL_HWTYPE_CSMCAN    = 98,

	        /// <summary>
	        /// This is the highest listed type code, 98, and it shares that value with the entry
	        /// above. Keep it equal to the largest code when a type is added.
	        /// </summary>
	        XL_MAX_HWTYPE       = 98
        };

        /// <summary>
        /// Port properties.
        /// </summary>
        public enum XL_AcceptanceFilter : uint
        {

	        /// <summary>:  mask only standard identifiers
	        XL_CAN_STD                          = 0x00000001,

	        /// <summary>:  mask only extended identifiers
	        XL_CAN_EXT                          = 0x00000002
        };

        /// <summary>
        /// xl_bus_type;
        /// </summary>
        public enum XL_BusTypes : uint
        {
	        /// <summary>
	        /// Bus types are single bits, so a mask of several buses is their OR, e.g. CAN | LIN =
	        /// 0x3. NONE (0) sets no bit and so matches no bus.
	        /// </summary>
	        XL_BUS_TYPE_NONE              =   0x00000000,

	        XL_BUS_TYPE_CAN               =   0x00000001,
	        XL_BUS_TYPE_LIN               =   0x00000002,
	        XL_BUS_TYPE_FLEXRAY           =   0x00000004,
	        XL_BUS_TYPE_MOST              =   0x00000010,
	        XL_BUS_TYPE_DAIO              =   0x00000040,
	        XL_BUS_TYPE_J1708             =   0x00000100,
	        XL_BUS_TYPE_ETHERNET          =   0x00001000,
	        XL_BUS_TYPE_A429              =   0x00002000
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_BusCapabilities : uint
        {       
            // COMPATIBILITY
            // two bits per bustype, LS bit: 0 if not logically compatible, 1 if logically compatible
	        // MS bit: 0 if software components must be updated, 1 if not
	        // software updates: (1) rebuild of the application, (2) exchange of the (dynamic) bustype library
	        XL_BUS_COMPATIBLE_CAN        = 0x00000001,
	        XL_BUS_COMPATIBLE_LIN        = 0x00000002,
	        XL_BUS_COMPATIBLE_FLEXRAY    = 0x00000004,

	        XL_BUS_COMPATIBLE_MOST       = 0x00000010,

	        XL_BUS_COMPATIBLE_DAIO       = 0x00000040,

	        XL_BUS_COMPATIBLE_J1708      = 0x00000100,

	        XL_BUS_COMPATIBLE_ETHERNET   = 0x00001000,


            // ACTIVE_CAP
            // one bit per bustype, 1 if the bustype is present in the channels capability mask
	        XL_BUS_ACTIVE_CAP_CAN        = 0x00010000,   //	 65536
	        /// <summary>
	        /// Each ACTIVE_CAP bit is the matching COMPATIBLE bit shifted left by 16. For example,
	        /// LIN 0x2 becomes 0x20000 and Ethernet 0x1000 becomes 0x10000000.
	        /// </summary>
	        XL_BUS_ACTIVE_CAP_LIN        = 0x00020000,   //	131072
	        XL_BUS_ACTIVE_CAP_FLEXRAY    = 0x00040000,   //	262144

	        XL_BUS_ACTIVE_CAP_MOST       = 0x00100000,   // 1048576

	        XL_BUS_ACTIVE_CAP_DAIO       = 0x00400000,   // 4194304

	        XL_BUS_ACTIVE_CAP_J1708      = 0x01000000,   //16777216

	        XL_BUS_ACTIVE_CAP_ETHERNET   = 0x10000000    //268435456
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_ChannelCapabilities : uint
        {
            XL_CHANNEL_FLAG_TIME_SYNC_RUNNING   = 0x00000001,
            XL_CHANNEL_FLAG_TIME_SYNC_POSSIBLE  = 0x00000002,
            XL_CHANNEL_FLAG_TIME_SYNC_ENABLED   = 0x00000004,

            XL_CHANNEL_FLAG_NO_HWSYNC_SUPPORT   = 0x00000400,

            XL_CHANNEL_FLAG_TX_OFF_MODE_ENABLED = 0x00000008,
            XL_CHANNEL_FLAG_32MHZ_CAN_CLOCK     = 0x00000010,
            XL_CHANNEL_FLAG_FR_SPY_ONLY_SUPPORT = 0x00000020,
            XL_CHANNEL_FLAG_FR_IL_SUPPORT       = 0x00001000,
            XL_CHANNEL_FLAG_LOG_CAPABLE         = 0x00002000,
            
            XL_CHANNEL_FLAG_SPDIF_CAPABLE       = 0x00004000,

            XL_CHANNEL_FLAG_CANFD_BOSCH_SUPPORT = 0x20000000,
            /// <summary>
            /// The ISO bit is 0x80000000, the top bit. It stays positive on this uint enum but
            /// turns negative when cast to int.
            /// </summary>
            XL_CHANNEL_FLAG_CANFD_ISO_SUPPORT   = 0x80000000
	    };

        /// <summary>
        /// xl_poll_api_port
        /// </summary>
        public enum XL_DAIO_Polling : uint
        {
 	        XL_DAIO_POLLING_NONE    = 0x000,
 	        // multiple polling modes can be used at the same time -> bitmask
 	        // please keep in mind, that DAIO modules with full feature (polling method 1)
 	        // always use PWM input and output!
        };

        /// <summary>
        /// xl_io_trigger_type
        /// </summary>
        // service mode definitions
        public enum XL_DAIO_PortTriggerType : uint
        {
 	        XL_DAIO_TRIGGER_TYPE_CYCLIC    = 0x0001,
 	        XL_DAIO_TRIGGER_TYPE_PORT      = 0x0002
        };

        /// <summary>
        /// xl_io_trigger_level
        /// </summary>
        // trigger levels
        public enum XL_DAIO_TriggerLev : uint    
        {
	         XL_DAIO_TRIGGER_LEVEL_NONE      = 0x000
        };

        public enum XL_DAIO_Config : uint
        {
	         XL_DAIO_DIGITAL_ENABLED         = 0x0001,
	         XL_DAIO_DIGITAL_INPUT           = 0x0002,
	         XL_DAIO_DIGITAL_TRIGGER         = 0x0004,
	
	         /// <summary>
	         /// The analog settings reuse bits 1, 2 and 4 of the digital settings. Which meaning
	         /// applies depends on the field being set, since the numbers alone cannot tell them
	         /// apart.
	         /// </summary>
	         XL_DAIO_ANALOG_ENABLED          = 0x0001,
	         XL_DAIO_ANALOG_INPUT            = 0x0002,
	         XL_DAIO_ANALOG_TRIGGER          = 0x0004,
	         XL_DAIO_ANALOG_RANGE_32V        = 0x0008
        };

        /// <summary>
        /// XL_DAIO_DataType
        /// </summary>
        public enum XL_DAIO_DataMask : ushort
        {
	        /// <summary>
	        /// GET is the top bit of the 16-bit mask, kept apart from the value bits 0x0001 to
	        /// 0x0020.
	        /// </summary>
	        XL_DAIO_DATA_GET                    = 0x8000,
	        XL_DAIO_DATA_VALUE_DIGITAL          = 0x0001,
	        XL_DAIO_DATA_VALUE_ANALOG           = 0x0002,
	        XL_DAIO_DATA_PWM                    = 0x0010,
	        XL_DAIO_MODE_PULSE                  = 0x0020
        };

        /// <summary>
        /// definition of custom event IDs for piggyback module state monitoring
        /// </summary>
        public enum XL_DAIO_EventIDs : uint
        {
	         XL_DAIO_EVT_ID_DIGITAL          = 0x00000001,
	         XL_DAIO_EVT_ID_ANALOG           = 0x00000002
        };

        /// <summary>
        /// definition of digital output levels#
        /// </summary>
        public enum XL_DAIO_OutputLevel : uint
        {
	        /// <summary>
	        /// Each level equals its voltage: 5 means 5 V.
	        /// </summary>
	        XL_DAIO_DO_LEVEL_0V         = 0,
	        XL_DAIO_DO_LEVEL_5V         = 5,
	        XL_DAIO_DO_LEVEL_12V        = 12
        }

        /// <summary>
        /// digital and analog port configuration defines# 
        /// </summary>
        public enum XL_DAIO_TriggerMode : uint
        {
	         XL_DAIO_TRIGGER_MODE_NONE               = 0x0000,
	         XL_DAIO_TRIGGER_MODE_DIGITAL            = 0x0001,
	         XL_DAIO_TRIGGER_MODE_ANALOG_ASCENDING   = 0x0002,
	         XL_DAIO_TRIGGER_MODE_ANALOG_DESCENDING  = 0x0004,
	         /// <summary>
	         /// Equals ASCENDING | DESCENDING (2 | 4 = 6), so a trigger on either analog edge sets
	         /// both bits.
	         /// </summary>
	         XL_DAIO_TRIGGER_MODE_ANALOG             = 0x0006
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_DAIO_TriggerLevel : uint
        {
	         XL_DAIO_TRIGGER_MODE_NONE               = 0x0000,
	         XL_DAIO_TRIGGER_MODE_DIGITAL            = 0x0001,
	         XL_DAIO_TRIGGER_MODE_ANALOG_ASCENDING   = 0x0002,
	         XL_DAIO_TRIGGER_MODE_ANALOG_DESCENDING  = 0x0004,
	         /// <summary>
	         /// Equals ASCENDING | DESCENDING (2 | 4 = 6), as in XL_DAIO_TriggerMode.
	         /// </summary>
	         XL_DAIO_TRIGGER_MODE_ANALOG             = 0x0006
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_DAIO_TriggerType : uint
        {
	        XL_DAIO_TRIGGER_TYPE_RISING     = 0x0001,
	        XL_DAIO_TRIGGER_TYPE_FALLING    = 0x0002,
	        /// <summary>
	        /// BOTH is RISING | FALLING (1 | 2 = 3). NONE takes its own bit, 4, and is not the zero
	        /// value.
	        /// </summary>
	        XL_DAIO_TRIGGER_TYPE_BOTH       = 0x0003,
	        XL_DAIO_TRIGGER_TYPE_NONE       = 0x0004
        };

        /// <summary>
        /// XL_IO_portMask
        /// </summary>
        public enum XL_DAIO_DigitalPortMask : uint
        {
	        /// <summary>
	        /// Each digital bit is Dn = 1 &lt;&lt; n, e.g. D5 = 0x20.
	        /// </summary>
	        XL_DAIO_PORT_MASK_DIGITAL_D0            = 0x0000001,
	        XL_DAIO_PORT_MASK_DIGITAL_D1            = 0x0000002,
	        XL_DAIO_PORT_MASK_DIGITAL_D2            = 0x0000004,
	        XL_DAIO_PORT_MASK_DIGITAL_D3            = 0x0000008,
	        XL_DAIO_PORT_MASK_DIGITAL_D4            = 0x0000010,
	        XL_DAIO_PORT_MASK_DIGITAL_D5            = 0x0000020,
	        XL_DAIO_PORT_MASK_DIGITAL_D6            = 0x0000040,
	        XL_DAIO_PORT_MASK_DIGITAL_D7            = 0x0000080
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_DAIO_PortTypeMask : uint
        {
	        XL_DAIO_PORT_TYPE_MASK_DIGITAL  = 0x00000001,
	        XL_DAIO_PORT_TYPE_MASK_ANALOG   = 0x00000002
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_DAIO_PortFunction : uint
        {
	        // digital
	        XL_DAIO_PORT_DIGITAL_IN         = 0x0,          // digital input port
	        /// <summary>
	        /// Digital and analog port functions share the numbers 0 to 2. OFF (3) exists only for
	        /// analog.
	        /// </summary>
	        XL_DAIO_PORT_DIGITAL_PUSHPULL   = 0x1,          // digital output push-pull
	        XL_DAIO_PORT_DIGITAL_OPENDRAIN  = 0x2,          // digital output open drain

	        // analog
	        XL_DAIO_PORT_ANALOG_IN          = 0x0,          // analog input port
	        XL_DAIO_PORT_ANALOG_OUT         = 0x1,          // analog output port
	        XL_DAIO_PORT_ANALOG_DIFF        = 0x2,          // analog differential voltage measurement mode
	        XL_DAIO_PORT_ANALOG_OFF         = 0x3
        };

        /// <summary>
        /// xl_io_analog_type
        /// </summary>
        public enum XL_DAIO_AnalogPortMask : uint
        {
	        /// <summary>
	        /// Each analog bit is An = 1 &lt;&lt; n, e.g. A3 = 0x8.
	        /// </summary>
	        XL_DAIO_PORT_MASK_ANALOG_A0             = 0x0000001,
	        XL_DAIO_PORT_MASK_ANALOG_A1             = 0x0000002,
	        XL_DAIO_PORT_MASK_ANALOG_A2             = 0x0000004,
	        XL_DAIO_PORT_MASK_ANALOG_A3             = 0x0000008,
        };

        [Flags]
        public enum XL_IO_PortMask : uint
        {
	        /// <summary>
	        /// As the zero member it matches every value under Enum.HasFlag. Compare with 0 to
	        /// detect an empty mask.
	        /// </summary>
	        XL_DAIO_PORT_MASK_DIGITAL_NONE          = 0x00000000,

	        /// <summary>
	        /// Each of the low four bits selects a port usable as digital or analog. D4 to D7 (0x10
	        /// to 0x80) are digital only, and all eight digital ports together give 0xFF.
	        /// </summary>
	        XL_DAIO_PORT_MASK_DIGITAL_D0_ANALOG_A0  = 0x00000001,   // only for VN89xx
	        XL_DAIO_PORT_MASK_DIGITAL_D1_ANALOG_A1  = 0x00000002,   // only for VN89xx
	        XL_DAIO_PORT_MASK_DIGITAL_D2_ANALOG_A2  = 0x00000004,   // only for VN89xx
	        XL_DAIO_PORT_MASK_DIGITAL_D3_ANALOG_A3  = 0x00000008,   // only for VN89xx

	        XL_DAIO_PORT_MASK_DIGITAL_D4            = 0x00000010,
	        XL_DAIO_PORT_MASK_DIGITAL_D5            = 0x00000020,
	        XL_DAIO_PORT_MASK_DIGITAL_D6            = 0x00000040,
	        XL_DAIO_PORT_MASK_DIGITAL_D7            = 0x00000080
        };

        /// <summary>
        /// analog input and output configuration types
        /// </summary>
        [Flags]
        public enum XL_IO_PortMaskAnalog : uint
        {
	        XL_DAIO_PORT_MASK_ANALOG_NONE           = 0x00000000,
	        /// <summary>
	        /// These bits match the low four bits of XL_IO_PortMask, so A2 is 0x4 in both.
	        /// </summary>
	        XL_DAIO_PORT_MASK_ANALOG_A0             = 0x00000001,
	        XL_DAIO_PORT_MASK_ANALOG_A1             = 0x00000002,
	        XL_DAIO_PORT_MASK_ANALOG_A2             = 0x00000004,
	        XL_DAIO_PORT_MASK_ANALOG_A3             = 0x00000008,
        };

        /// <summary>
        /// Reasons are ordinals 1 to 3, not bits.
        /// </summary>
        public enum XL_NotifyReason : uint
        {
	        XL_NOTIFY_REASON_CHANNEL_ACTIVATION     = 0x00000001,
	        XL_NOTIFY_REASON_CHANNEL_DEACTIVATION   = 0x00000002,
	        XL_NOTIFY_REASON_PORT_CLOSED            = 0x00000003
        };

        /// <summary>
        /// Specifies driver acivation. If a driver is activated during the hot plug event, all HWTYPE_NONE access bits are changed to the new 
        /// driver access and all requested message assignments are done. All busparameters and chip states remains unchanged. 
        /// So further configuration is not necessary.If driver deactivation is requested, nothing must be done, 
        /// because during the deactivation there is also a deactivation event triggered and all port or channel events become invalid.
        /// </summary>
        public enum XL_AC_Flags : uint
        {
	        XL_ACTIVATE_NONE           = 0x00000000,
	        XL_ACTIVATE_RESET_CLOCK    = 0x00000008
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_MessageFlagsExtended : uint
        {
	        /// <summary>:  indicates an extended 29-bit identifier
            XL_CAN_EXT_MSG_ID = 0x80000000
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_BusStatus : byte
        {
	        /// <summary>:  bus off status flag
	        XL_CHIPSTAT_BUSOFF              = 0x01,

	        /// <summary>:  error passive status flag
	        XL_CHIPSTAT_ERROR_PASSIVE       = 0x02,
	        /// <summary>:  error warning status flag
	        XL_CHIPSTAT_ERROR_WARNING       = 0x04,
	        /// <summary>:  error active status flag
	        XL_CHIPSTAT_ERROR_ACTIVE        = 0x08
        };

        /// <summary>
        /// Container definitions (channel related constants)
        /// </summary>
        public enum XL_Sizes : uint
        {
	        // this sets the maximum length of application names
	        XL_MAX_APPNAME  = 32,
	        // Maximum length of candriver channel name
	        XL_MAX_LENGTH   = 31,
	        // Maximum number of channels visible in the busconfiguration. 
	        XL_CONFIG_MAX_CHANNELS = 64,
	        /// <summary>
	        /// Matches the class constant XL_EVENT_SIZE (48). Keep both equal.
	        /// </summary>
	        XLEVENT_SIZE = 48
        };

        /// <summary>
        /// Protocol version for communication between CANcaseX/XL and PC.
        /// </summary>
        public enum XL_InterfaceVersion : uint
        {
 	        XL_INTERFACE_VERSION_V2     = 2,
 	        XL_INTERFACE_VERSION_V3     = 3,
 	        XL_INTERFACE_VERSION_V4     = 4,
 	        /// <summary>
 	        /// This is an alias of V3 (3). Converting 3 to text yields only one of the two names.
 	        /// </summary>
 	        XL_INTERFACE_VERSION        = 3
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_OutputMode : int
        {
 	        /// <summary>
 	        /// SILENT is 0, so a zero value means silent output rather than normal.
 	        /// </summary>
 	        XL_OUTPUT_MODE_SILENT               = 0,
 	        XL_OUTPUT_MODE_NORMAL               = 1,
 	        XL_OUTPUT_MODE_TX_OFF               = 2,
 	        XL_OUTPUT_MODE_SJA_1000_SILENT      = 3
        };

        /// <summary>
        /// 
        /// </summary>
        public enum XL_TimeSyncNewValue : ulong
        {
 	        /// <summary>
 	        /// NO_CHANGE is 0, so a zero value leaves time sync as it is.
 	        /// </summary>
 	        XL_SET_TIMESYNC_NO_CHANGE            =   0,

            XL_SET_TIMESYNC_ON                   =   1,
            XL_SET_TIMESYNC_OFF                  =	 2
        };

        /// <summary>
        /// Transceiver events
        /// </summary>
        public enum XL_Transceiver_Events : uint
        {
            /// <summary>
            /// Events are ordinals, not bits. STATE_CHANGE is 3, which only numerically equals
            /// INSERTED | REMOVED.
            /// </summary>
            XL_TRANSCEIVER_EVENT_NONE           = 0x00000000,
            XL_TRANSCEIVER_EVENT_INSERTED       = 0x00000001,
            XL_TRANSCEIVER_EVENT_REMOVED        = 0x00000002,
            XL_TRANSCEIVER_EVENT_STATE_CHANGE   = 0x00000003
        };

        /// <summary>
        /// Transceiver modes
        /// </summary>
        public enum XL_Transceiver_Modes : uint
        {
            XL_TRANSCEIVER_EVENT_ERROR          = 0x00000001,
            XL_TRANSCEIVER_EVENT_CHANGED        = 0x00000002
        };

        /// <summary>
        /// Transceiver line modes
        /// </summary>
        public enum XL_Transceiver_OperationModes : uint
        {
            /// <summary>
            /// Line modes are ordinals from 0 to 0x10, one mode per value.
            /// </summary>
            XL_TRANSCEIVER_LINEMODE_NA          = 0x00000000,
            XL_TRANSCEIVER_LINEMODE_TWO_LINE    = 0x00000001,
            XL_TRANSCEIVER_LINEMODE_CAN_H       = 0x00000002,
            XL_TRANSCEIVER_LINEMODE_CAN_L       = 0x00000003,
            XL_TRANSCEIVER_LINEMODE_SWC_SLEEP   = 0x00000004,
            XL_TRANSCEIVER_LINEMODE_SWC_NORMAL  = 0x00000005,
            XL_TRANSCEIVER_LINEMODE_SWC_FAST    = 0x00000006,
            XL_TRANSCEIVER_LINEMODE_SWC_WAKEUP  = 0x00000007,
            XL_TRANSCEIVER_LINEMODE_SLEEP       = 0x00000008,
            XL_TRANSCEIVER_LINEMODE_NORMAL      = 0x00000009,
            XL_TRANSCEIVER_LINEMODE_STDBY       = 0x0000000A,
            XL_TRANSCEIVER_LINEMODE_TT_CAN_H    = 0x0000000B,
            XL_TRANSCEIVER_LINEMODE_TT_CAN_L    = 0x0000000C,
            XL_TRANSCEIVER_LINEMODE_EVA_00      = 0x0000000D,
            XL_TRANSCEIVER_LINEMODE_EVA_01      = 0x0000000E,
            XL_TRANSCEIVER_LINEMODE_EVA_10      = 0x0000000F,
            XL_TRANSCEIVER_LINEMODE_EVA_11      = 0x00000010
        };

        /// <summary>
        /// Transceiver status
        /// </summary>
        public enum XL_Transceiver_Status : short
        {
            /// <summary>
            /// These are the same bits as XL_Transceiver_StatusFlags, but on a signed 16-bit type.
            /// Keep the two enums in step.
            /// </summary>
            XL_TRANSCEIVER_STATUS_PRESENT           = 0x0001,
            XL_TRANSCEIVER_STATUS_POWER_GOOD        = 0x0010,
            XL_TRANSCEIVER_STATUS_EXT_POWER_GOOD    = 0x0020,
            XL_TRANSCEIVER_STATUS_NOT_SUPPORTED     = 0x0040
        };

        /// <summary>
        /// Transceiver status flags
        /// </summary>
        [Flags]
        public enum XL_Transceiver_StatusFlags : uint
        {
            /// <summary>
            /// As the zero member it matches every value under Enum.HasFlag. Test for PRESENT, or
            /// compare with 0, instead.
            /// </summary>
            XL_TRANSCEIVER_STATUS                   = 0x00000000,
            XL_TRANSCEIVER_STATUS_PRESENT           = 0x00000001,
            XL_TRANSCEIVER_STATUS_POWER_GOOD        = 0x00000010,
            XL_TRANSCEIVER_STATUS_EXT_POWER_GOOD    = 0x00000020,
            XL_TRANSCEIVER_STATUS_NOT_SUPPORTED     = 0x00000040
        };

        /// <summary>
        /// Transceiver types
        /// </summary>
        public enum XL_Transceiver_Types : ushort
        {
            XL_TRANSCEIVER_TYPE_NONE                    = 0x0000,
            XL_TRANSCEIVER_TYPE_CAN_251                 = 0x0001,
            XL_TRANSCEIVER_TYPE_CAN_252                 = 0x0002,
            XL_TRANSCEIVER_TYPE_CAN_DNOPTO              = 0x0003,
            XL_TRANSCEIVER_TYPE_CAN_SWC_PROTO           = 0x0005,
            XL_TRANSCEIVER_TYPE_CAN_SWC                 = 0x0006,
            XL_TRANSCEIVER_TYPE_CAN_EVA                 = 0x0007,
            XL_TRANSCEIVER_TYPE_CAN_FIBER               = 0x0008,
            XL_TRANSCEIVER_TYPE_CAN_1054_OPTO           = 0x000B,
            XL_TRANSCEIVER_TYPE_CAN_SWC_OPTO            = 0x000C,
            XL_TRANSCEIVER_TYPE_CAN_B10011S             = 0x000D,
            XL_TRANSCEIVER_TYPE_CAN_1050                = 0x000E,
            XL_TRANSCEIVER_TYPE_CAN_1050_OPTO           = 0x000F,
            XL_TRANSCEIVER_TYPE_CAN_1041                = 0x0010,
            XL_TRANSCEIVER_TYPE_CAN_1041_OPTO           = 0x0011,
            XL_TRANSCEIVER_TYPE_LIN_6258_OPTO           = 0x0017,
            XL_TRANSCEIVER_TYPE_LIN_6259_OPTO           = 0x0019,
            XL_TRANSCEIVER_TYPE_DAIO_8444_OPTO          = 0x001D,
            XL_TRANSCEIVER_TYPE_CAN_1041A_OPTO          = 0x0021,
            XL_TRANSCEIVER_TYPE_LIN_6259_MAG            = 0x0023,
            XL_TRANSCEIVER_TYPE_LIN_7259_MAG            = 0x0025,
            XL_TRANSCEIVER_TYPE_LIN_7269_MAG            = 0x0027,
            XL_TRANSCEIVER_TYPE_CAN_1054_MAG            = 0x0033,
            XL_TRANSCEIVER_TYPE_CAN_251_MAG             = 0x0035,
            XL_TRANSCEIVER_TYPE_CAN_1050_MAG            = 0x0037,
            XL_TRANSCEIVER_TYPE_CAN_1040_MAG            = 0x0039,
            XL_TRANSCEIVER_TYPE_CAN_1041A_MAG           = 0x003B,
            XL_TRANSCEIVER_TYPE_TWIN_CAN_1041A_MAG      = 0x0080,
            XL_TRANSCEIVER_TYPE_TWIN_LIN_7269_MAG       = 0x0081,
            XL_TRANSCEIVER_TYPE_TWIN_CAN_1041AV2_MAG    = 0x0082,
            XL_TRANSCEIVER_TYPE_TWIN_CAN_1054_1041A_MAG = 0x0083,
            XL_TRANSCEIVER_TYPE_PB_CAN_251              = 0x0101,
            XL_TRANSCEIVER_TYPE_PB_CAN_1054             = 0x0103,
            XL_TRANSCEIVER_TYPE_PB_CAN_251_OPTO         = 0x0105,
            XL_TRANSCEIVER_TYPE_PB_CAN_SWC              = 0x010B,
            XL_TRANSCEIVER_TYPE_PB_CAN_1054_OPTO        = 0x0115,
            XL_TRANSCEIVER_TYPE_PB_CAN_SWC_OPTO         = 0x0117,
            XL_TRANSCEIVER_TYPE_PB_CAN_TT_OPTO          = 0x0119,
            XL_TRANSCEIVER_TYPE_PB_CAN_1050             = 0x011B,
            XL_TRANSCEIVER_TYPE_PB_CAN_1050_OPTO        = 0x011D,
            XL_TRANSCEIVER_TYPE_PB_CAN_1041             = 0x011F,
            XL_TRANSCEIVER_TYPE_PB_CAN_1041_OPTO        = 0x0121,
            XL_TRANSCEIVER_TYPE_PB_LIN_6258_OPTO        = 0x0129,
            XL_TRANSCEIVER_TYPE_PB_LIN_6259_OPTO        = 0x012B,
            XL_TRANSCEIVER_TYPE_PB_LIN_6259_MAG         = 0x012D,
            XL_TRANSCEIVER_TYPE_PB_CAN_1041A_OPTO       = 0x012F,
            XL_TRANSCEIVER_TYPE_PB_LIN_7259_MAG         = 0x0131,
            XL_TRANSCEIVER_TYPE_PB_LIN_7269_MAG         = 0x0133,
            XL_TRANSCEIVER_TYPE_PB_CAN_251_MAG          = 0x0135,
            XL_TRANSCEIVER_TYPE_PB_CAN_1050_MAG         = 0x0136,
            XL_TRANSCEIVER_TYPE_PB_CAN_1040_MAG         = 0x0137,
            XL_TRANSCEIVER_TYPE_PB_CAN_1041A_MAG        = 0x0138,
            XL_TRANSCEIVER_TYPE_PB_DAIO_8444_OPTO       = 0x0139,
            XL_TRANSCEIVER_TYPE_PB_CAN_1054_MAG         = 0x013B,
            XL_TRANSCEIVER_TYPE_CAN_1051_CAP_FIX        = 0x013C,
            XL_TRANSCEIVER_TYPE_DAIO_1021_FIX           = 0x013D,
            XL_TRANSCEIVER_TYPE_LIN_7269_CAP_FIX        = 0x013E,
            XL_TRANSCEIVER_TYPE_PB_CAN_1051_CAP         = 0x013F,
            XL_TRANSCEIVER_TYPE_PB_CAN_SWC_7356_CAP     = 0x0140,
            XL_TRANSCEIVER_TYPE_PB_CAN_1055_CAP         = 0x0141,
            XL_TRANSCEIVER_TYPE_PB_CAN_1057_CAP         = 0x0142,
            XL_TRANSCEIVER_TYPE_PB_FR_1080              = 0x0201,
            XL_TRANSCEIVER_TYPE_PB_FR_1080_MAG          = 0x0202,
            XL_TRANSCEIVER_TYPE_PB_FR_1080A_MAG         = 0x0203,
            XL_TRANSCEIVER_TYPE_PB_FR_1082_CAP          = 0x0204,
            XL_TRANSCEIVER_TYPE_PB_FRC_1082_CAP         = 0x0205,
            XL_TRANSCEIVER_TYPE_MOST150_ONBOARD         = 0x0220,
            XL_TRANSCEIVER_TYPE_ETH_BCM54810_FIX        = 0x0230,
            XL_TRANSCEIVER_TYPE_PB_DAIO_8642            = 0x0280
        };
        #endregion

        #region XL A429 CONSTANTS
        /// <summary>
        /// ARINC 429 event tags
        /// </summary>
        public enum XL_A429_EventTags : ushort
        {
            /// <summary>
            /// ARINC 429 tags use the 0x06xx range: transmit at 0x0600 and 0x0601, receive at
            /// 0x0608 and 0x0609, statistics at 0x060F.
            /// </summary>
            XL_A429_EV_TAG_TX_OK            = 0x0600,
            XL_A429_EV_TAG_TX_ERR           = 0x0601,
            XL_A429_EV_TAG_RX_OK            = 0x0608,
            XL_A429_EV_TAG_RX_ERR           = 0x0609,
            XL_A429_EV_TAG_BUS_STATISTIC    = 0x060F,
            /// <summary>
            /// Same number as the sync pulse tag in the legacy and CAN FD enums.
            /// </summary>
            XL_SYNC_PULSE                   = 0x000B
        };

        /// <summary>
        /// Values for XL_A429_PARAMS auto baudrate
        /// </summary>
        public enum XL_A429_PARAMS_AutoBaudrate : byte
        {
            /// <summary>
            /// Disabled is 0, so zero-filled parameters leave auto baudrate off.
            /// </summary>
            XL_A429_MSG_AUTO_BAUDRATE_DISABLED  = 0x00,
            XL_A429_MSG_AUTO_BAUDRATE_ENABLED   = 0x01
        };

        /// <summary>
        /// Values for XL_A429_PARAMS parity
        /// </summary>
        public enum XL_A429_PARAMS_Parity : byte
        {
            XL_A429_MSG_PARITY_DEFAULT      = 0x00,
            /// <summary>
            /// DEFAULT is 0 and DISABLED is 1. A zero-filled parameter block asks for default
            /// parity, not for no parity.
            /// </summary>
            XL_A429_MSG_PARITY_DISABLED     = 0x01,
            XL_A429_MSG_PARITY_ODD          = 0x02,
            XL_A429_MSG_PARITY_EVEN         = 0x03
        };

        /// <summary>
        /// Receive error reasons
        /// </summary>
        public enum XL_A429_RX_EVENT_ErrorReason : byte
        {
            /// <summary>
            /// GAP_VIOLATION is 0, so a reason of zero reports a gap violation rather than "no
            /// error".
            /// </summary>
            XL_A429_EV_RX_ERROR_GAP_VIOLATION       = 0x00,
            XL_A429_EV_RX_ERROR_PARITY              = 0x01,
            XL_A429_EV_RX_ERROR_BITRATE_LOW         = 0x02,
            XL_A429_EV_RX_ERROR_BITRATE_HIGH        = 0x03,
            XL_A429_EV_RX_ERROR_FRAME_FORMAT        = 0x04,
            XL_A429_EV_RX_ERROR_CODING_RZ           = 0x05,
            XL_A429_EV_RX_ERROR_DUTY_FACTOR         = 0x06,
            XL_A429_EV_RX_ERROR_AVG_BIT_LENGTH      = 0x07
        };

        /// <summary>
        /// Message control
        /// </summary>
        public enum XL_A429_RX_EVENT_MsgCtrl : byte
        {
            XL_A429_EV_TX_MSG_CTRL_ON_REQUEST   = 0x00,
            XL_A429_EV_TX_MSG_CTRL_CYCLIC       = 0x01
        };

        /// <summary>
        /// Transmit error reasons
        /// </summary>
        public enum XL_A429_TX_EVENT_ErrorReason : byte
        {
            /// <summary>
            /// ACCESS_DENIED is 0, so a reason of zero is itself an error reason.
            /// </summary>
            XL_A429_EV_TX_ERROR_ACCESS_DENIED       = 0x00,
            XL_A429_EV_TX_ERROR_TRANSMISSION_ERROR  = 0x01
        };

        /// <summary>
        /// Transmit message flags
        /// </summary>
        [Flags]
        public enum XL_A429_TX_MSG_Flags : uint
        {
            /// <summary>
            /// These are three distinct bits: 1, 2 and 4.
            /// </summary>
            XL_A429_MSG_FLAG_ON_REQUEST     = 0x00000001,
            XL_A429_MSG_FLAG_CYCLIC         = 0x00000002,
            XL_A429_MSG_FLAG_DELETE_CYCLIC  = 0x00000004
        };
        #endregion

        #region XL ETH CONSTANTS
        //XL_ETH_CONFIG

        /// <summary>
        /// Values for XLethernet_CFG.connector
        /// </summary>
        public enum XLethernetSettings_Connector : ushort
        {
	         /// <summary>
	         /// AUTO (3) numerically equals RJ45 | DSUB (1 | 2).
	         /// </summary>
	         XL_ETH_MODE_CONNECTOR_RJ45   = 0x0001,
	         XL_ETH_MODE_CONNECTOR_DSUB   = 0x0002,
	         XL_ETH_MODE_CONNECTOR_AUTO   = 0x0003
        }

        /// <summary>
        /// Values for XLethernet_CFG.phy
        /// </summary>
        public enum XLethernetSettings_Phy : ushort
        {
	         XL_ETH_MODE_PHY_IEEE_802_3   = 0x0001,
	         XL_ETH_MODE_PHY_BROADR_REACH = 0x0002,
       	     XL_ETH_MODE_PHY_AUTO         = 0x0003
        };

        /// <summary>
        /// Values for XLethernet_CFG.speed
        /// </summary>
        public enum XLethernetSettings_Speed : ushort
        {
	         XL_ETH_MODE_SPEED_AUTO_100        = 0x0002,
	         XL_ETH_MODE_SPEED_AUTO_1000       = 0x0004,
	         /// <summary>
	         /// 5 is a code of its own, not AUTO_100 | AUTO_1000 (2 | 4 = 6). Use this value to
	         /// allow both speeds.
	         /// </summary>
	         XL_ETH_MODE_SPEED_AUTO_100_1000   = 0x0005,
	         XL_ETH_MODE_SPEED_FIXED_100       = 0x0008
        };

        /// <summary>
        /// Values for XLethernet_CFG.duplex
        /// </summary>
        public enum XLethernetSettings_Duplex : ushort
        {
	         /// <summary>
	         /// DONT_CARE is 0, so zero-filled settings hold this value. FULL is 3.
	         /// </summary>
	         XL_ETH_MODE_DUPLEX_DONT_CARE    = 0x0000,
	         XL_ETH_MODE_DUPLEX_AUTO         = 0x0001,
	         XL_ETH_MODE_DUPLEX_FULL         = 0x0003
        }

        /// <summary>
        /// Values for XLethernet_CFG.mdiMode
        /// </summary>
        public enum XLethernetSettings_MdiMode : ushort
        {
	         XL_ETH_MODE_MDI_AUTO        = 0x0001,
	         XL_ETH_MODE_MDI_STRAIGHT    = 0x0002,
	         XL_ETH_MODE_MDI_CROSSOVER   = 0x0003
        };

        /// <summary>
        /// Values for XLethernet_CFG.brPairs
        /// </summary>
        public enum XLethernetSettings_BRpairs : ushort
        {
	         XL_ETH_MODE_BR_PAIR_DONT_CARE   = 0x0000,
	         XL_ETH_MODE_BR_PAIR_1PAIR       = 0x0001,
	         XL_ETH_MODE_BR_PAIR_AUTO        = 0x0004
        };

        /// <summary>
        /// Values for XLethernet_CFG.clockMode
        /// </summary>
        public enum XLethernetSettings_ClockMode : ushort      
        {
	         XL_ETH_MODE_CLOCK_DONT_CARE   = 0x0000,
	         XL_ETH_MODE_CLOCK_AUTO        = 0x0001,
	         XL_ETH_MODE_CLOCK_MASTER      = 0x0002,
	         XL_ETH_MODE_CLOCK_SLAVE       = 0x0003
        };
        #endregion       

        #region XLethernetChannelStatus

        /// <summary>
        /// XLethernetChannelStatus.activeConnector
        /// </summary>
        public enum XLethernetChannelStatus_ActiveConnector : uint
        {
	         XL_ETH_STATUS_CONNECTOR_RJ45   = 0x0001,
	         XL_ETH_STATUS_CONNECTOR_DSUB   = 0x0002
        };

        /// <summary>
        /// XLethernetChannelStatus.activePhy
        /// </summary>
        public enum XLethernetChannelStatus_ActivePhy : uint
        {
	         XL_ETH_STATUS_PHY_UNKNOWN          = 0x0000,
	         XL_ETH_STATUS_PHY_IEEE_802_3       = 0x0001,
	         XL_ETH_STATUS_PHY_BROADR_REACH     = 0x0002
        };

        /// <summary>
        /// Values for XLethernetChannelStatus.link
        /// </summary>
        public enum XLethernetChannelStatus_Link : uint
        {
	         XL_ETH_STATUS_LINK_UNKNOWN    = 0x0000,
	         XL_ETH_STATUS_LINK_DOWN       = 0x0001,
	         XL_ETH_STATUS_LINK_UP         = 0x0002,
	         XL_ETH_STATUS_LINK_ERROR      = 0x0004
        };

        /// <summary>
        /// Values for XLethernetChannelStatus.speed
        /// </summary>
        public enum XLethernetChannelStatus_Speed : uint
        {
	         /// <summary>
	         /// Status speeds are ordinals, not rates: 3 means 1000 Mbit/s, not 3 Mbit/s.
	         /// </summary>
	         XL_ETH_STATUS_SPEED_UNKNOWN      = 0x0000,
	         XL_ETH_STATUS_SPEED_10           = 0x0001,
	         XL_ETH_STATUS_SPEED_100          = 0x0002,
	         XL_ETH_STATUS_SPEED_1000         = 0x0003,
        };

        /// <summary>
        /// Values for XLethernetChannelStatus.duplex
        /// </summary>
        public enum XLethernetChannelStatus_Duplex : uint
        {
	         XL_ETH_STATUS_DUPLEX_UNKNOWN    = 0x0000,
	         XL_ETH_STATUS_DUPLEX_HALF       = 0x0001,
	         XL_ETH_STATUS_DUPLEX_FULL       = 0x0002
        };

        /// <summary>
        /// Values for XLethernetChannelStatus.mdiMode
        /// </summary>
        public enum XLethernetChannelStatus_MDImode : uint
        {
	         XL_ETH_STATUS_MDI_UNKNOWN      = 0x0000,
	         XL_ETH_STATUS_MDI_STRAIGHT     = 0x0001,
	         XL_ETH_STATUS_MDI_CROSSOVER    = 0x0002
        };

        /// <summary>
        /// Values for XLethernetChannelStatus.brPairs
        /// </summary>
        public enum XLethernetChannelStatus_BRpairs : uint
        {
	         XL_ETH_STATUS_BR_PAIR_DONT_CARE   = 0x0000,
	         XL_ETH_STATUS_BR_PAIR_1PAIR       = 0x0001
        };

        /// <summary>
        /// Values for XLethernetChannelStatus.clockMode
        /// </summary>
        public enum XLethernetChannelStatus_ClockMode : uint
        {
	         XL_ETH_STATUS_CLOCK_DONT_CARE   = 0x0000,
	         XL_ETH_STATUS_CLOCK_MASTER      = 0x0001,
	         XL_ETH_STATUS_CLOCK_SLAVE       = 0x0002
        };
        #endregion

        #region Eth Driver Status Event Definitions
        /// <summary>
        /// Flags for the eRxErrors field of XLethernetChannelStatus. Multiple flags may be ORed together.
        /// </summary>
        [Flags]
        public enum XLethernetStatus_RX_ErrorFlags : uint
        {
	        /// <summary>
	        /// As the zero member it matches every value under Enum.HasFlag. Test for no receive
	        /// error with == 0.
	        /// </summary>
	        XL_ETH_RX_ERROR_NONE        			= 0x00000000,
	        XL_ETH_RX_ERROR_INVALID_LENGTH          = 0x00000001,
	        XL_ETH_RX_ERROR_INVALID_CRC             = 0x00000002,
	        XL_ETH_RX_ERROR_PHY_ERROR               = 0x00000004,
	        XL_ETH_RX_ERROR_COLLISION               = 0x00000008
        };

        /// <summary>
        /// Values for the eTxErrors field of XLethernetChannelStatus
        /// </summary>
        public enum XLethernetStatus_TX_ErrorType : uint
        {
	         /// <summary>
	         /// Transmit error types are ordinals 1 to 3, not bits, unlike the receive error flags
	         /// above.
	         /// </summary>
	         XL_ETH_TX_ERROR_BYPASS_ENABLED          = 0x00000001,
	         XL_ETH_TX_ERROR_NO_LINK                 = 0x00000002,
	         XL_ETH_TX_ERROR_PHY_NOT_CONFIGURED      = 0x00000003
        };
        #endregion

        #region Eth Driver XLethernetBypassMode
        /// <summary>
        /// Values for XLethernetSettings.bypass
        /// XL_EthernetStatus.bypass
        /// </summary>
        public enum XLethernet_BypassMode : uint   
        {
	         XL_ETH_BYPASS_INACTIVE      = 0x00000000,   // No active bypass
	         XL_ETH_BYPASS_PHY           = 0x00000001,   // Bypass via PHY
	         XL_ETH_BYPASS_MACCORE       = 0x00000002    // Bypass via MAC core (Multi-MAC)
        };
        #endregion

        #region Eth Driver enum definitions
        /// <summary>
        /// 
        /// </summary>
        public enum XLethernet_EventTags : ushort
        {
	        /// <summary>
	        /// Ethernet tags use the 0x05xx range.
	        /// </summary>
	        XL_ETH_EVENT_TAG_FRAMERX                    = 0x500, // Frame has been received
	        XL_ETH_EVENT_TAG_FRAMERX_ERROR              = 0x501, // RX error (e.g. CRC error)
	        /// <summary>
	        /// Each switch variant is its base tag plus one: error 0x506 → 0x507 and ack 0x510 →
	        /// 0x511. The ack and error tags for other applications sit at 0x513 and 0x514.
	        /// </summary>
	        XL_ETH_EVENT_TAG_FRAMETX_ERROR              = 0x506, // Frame could not be sent, eDir and tagData.error.location are valid
	        XL_ETH_EVENT_TAG_FRAMETX_ERROR_SWITCH       = 0x507, // Frame could not be sent via switch, eDir and tagData.error.location are valid
	        XL_ETH_EVENT_TAG_FRAMETX_ACK                = 0x510, // Frame has been sent successfully, eDir and tagData.ack.location are valid
	        XL_ETH_EVENT_TAG_FRAMETX_ACK_SWITCH         = 0x511, // Frame has been sent via switch, eDir and tagData.ack.location are valid
	        XL_ETH_EVENT_TAG_FRAMETX_ACK_OTHER_APP      = 0x513, // Frame has been sent by another port (e.g. via switch), eDir and tagData.ack.location are valid
	        XL_ETH_EVENT_TAG_FRAMETX_ERROR_OTHER_APP    = 0x514, // Frame could not be sent by another port (e.g. via switch), eDir and tagData.error.location are valid
	        XL_ETH_EVENT_TAG_CHANNEL_STATUS             = 0x520, // Channel status (e.g. Link status changed)
	        XL_ETH_EVENT_TAG_CONFIGRESULT               = 0x530, // Result from any config command following XL_ETH_CMD_BROADCAST
	        XL_ETH_EVENT_TAG_LOSTEVENT                  = 0x5FE, // Event queue overrun , at least one event lost
	        XL_ETH_EVENT_TAG_ERROR                      = 0x5FF  // Error event
        };
        #endregion

        #region Eth Driver ethernetEvent_FlagsChip
        /// <summary>
        /// Chip flags for XLethernetEvent.flagsChip
        /// </summary>
        [Flags]
        public enum XLethernetEvent_FlagsChip : ushort
        {
	         /// <summary>
	         /// As the zero member it matches every value under Enum.HasFlag. Compare with 0 to
	         /// detect no chip flags.
	         /// </summary>
	         XL_ETH_NONE                 = 0x0000,
	         XL_ETH_CONNECTOR_RJ45       = 0x0001,
	         XL_ETH_CONNECTOR_DSUB       = 0x0002,
	         XL_ETH_PHY_IEEE             = 0x0004,
	         XL_ETH_PHY_BROADR           = 0x0008,
	         XL_ETH_FRAME_BYPASSED       = 0x0010,

	         // queue overflow
	         XL_ETH_QUEUE_OVERFLOW       = 0x0100,

	         // bypass queue overflow
	         XL_ETH_BYPASS_QUEUE_OVERFLOW = 0x8000 
        };
        #endregion

        #region Eth Driver XLethernetFrameType
        /// <summary>
        /// Values for XLethernetFrame.framesTyp
        /// </summary>
        public enum XLethernet_FrameType : byte
        {
	         XL_ETH_DATAFRAME_TYPE_NO_VLAN    = 0x00,
	         XL_ETH_DATAFRAME_TYPE_VLAN_1     = 0x01,
	         XL_ETH_DATAFRAME_TYPE_VLAN_2     = 0x02,   // like Bridge Service (IEEE 802.1ad)
	         XL_ETH_DATAFRAME_TYPE_VLAN_3     = 0x03    // like Backbone Service (IEEE 802.1ai)
        };
        #endregion

        #region Eth Driver XLethernet_TX_Flags
        /// <summary>
        /// Flags for XLethernetFrame->flagsTx. Multiple flags can be combined.
        /// </summary>
        [Flags]
        public enum XLethernet_TX_Flags : uint
        {
	         /// <summary>
	         /// As the zero member it matches every value under Enum.HasFlag. Compare with 0 to
	         /// detect no transmit flags.
	         /// </summary>
	         XL_ETH_DATAFRAME_FLAGS_NONE             = 0x00000000,
	         // replace the source (MAC) address normal Ethernet headers by the EthernetSourceAddress that is part of the XLethernetFrame struct
	         XL_ETH_DATAFRAME_FLAGS_USE_SOURCE_MAC   = 0x00000001
        };
        #endregion

    }
}
