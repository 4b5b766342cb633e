/*
 * Declares plain managed holders with public fields for the driver's configuration, parameter and
 * event structures across several bus types. Field initializers create every nested object and
 * every fixed-length array up front, with lengths taken from XLDefine constants. A new instance is
 * therefore fully populated with zeroed values, and the only null reference fields are the three
 * strings. Alternative payloads of an event are kept as separate side-by-side objects rather than
 * overlapping storage, so all of them exist at once. The private NewArray helper fills the object
 * arrays of the driver configuration and both event collections. All types are reference types
 * except xl_linStatPar_API, a sequential struct.
 */
using System;

namespace vxlapi_NET
{
    /// <summary>
    /// Categorizes the XL driver structures that are exchanged with the driver (events, configurations and parameters).
    /// </summary>
    public class XLClass
    {
        #region General
        /// <summary>
        /// Driver configuration with the channels of all known hardware.
        /// </summary>
        public class xl_driver_config
        {
            public uint dllVersion;
            public uint channelCount;
            /// <summary>
            /// The array always has XL_CONFIG_MAX_CHANNELS slots, whatever channelCount holds; this
            /// class does not keep the two in step. NewArray gives every slot its own
            /// xl_channel_config with its own busParams, so walking all slots never meets null.
            /// </summary>
            public xl_channel_config[] channel = NewArray<xl_channel_config>(XLDefine.XL_CONFIG_MAX_CHANNELS);
        }

        /// <summary>
        /// Configuration of one channel.
        /// </summary>
        public class xl_channel_config
        {
            /// <summary>
            /// Unlike the other reference fields, name and transceiverName start as null, so
            /// calling name.Length on a fresh instance throws NullReferenceException.
            /// </summary>
            public string name;
            public XLDefine.XL_HardwareType hwType;
            public byte hwIndex;
            public byte hwChannel;
            public XLDefine.XL_Transceiver_Types transceiverType;
            public XLDefine.XL_Transceiver_Status transceiverState;
            public byte channelIndex;
            public ulong channelMask;
            public XLDefine.XL_ChannelCapabilities channelCapabilities;
            public XLDefine.XL_BusCapabilities channelBusCapabilities;
            public byte isOnBus;
            public XLDefine.XL_BusTypes connectedBusType;
            /// <summary>
            /// Pre-built with all five bus-specific parameter sets, so fields such as
            /// busParams.dataCan.bitrate can be written without creating objects first.
            /// </summary>
            public xl_bus_params busParams = new xl_bus_params();
            public uint driverVersion;
            public XLDefine.XL_InterfaceVersion interfaceVersion;
            public uint serialNumber;
            public uint articleNumber;
            public string transceiverName;
        }

        /// <summary>
        /// Bus parameters of a channel, by bus type.
        /// </summary>
        public class xl_bus_params
        {
            /// <summary>
            /// busType is a separate value: this class neither selects nor clears the five data
            /// objects by it. Values left in, say, dataCanFd stay there while busType names another
            /// bus.
            /// </summary>
            public XLDefine.XL_BusTypes busType;
            public xl_bus_params_can dataCan = new xl_bus_params_can();
            public xl_bus_params_canfd dataCanFd = new xl_bus_params_canfd();
            public xl_bus_params_most dataMost = new xl_bus_params_most();
            public xl_bus_params_flexray dataFr = new xl_bus_params_flexray();
            public xl_bus_params_a429 dataA429 = new xl_bus_params_a429();
        }

        /// <summary>
        /// CAN bus parameters.
        /// </summary>
        public class xl_bus_params_can
        {
            public uint bitrate;
            /// <summary>
            /// The timing fields are bytes (0 to 255). Assigning an int needs an explicit cast, and
            /// an unchecked cast keeps only the low 8 bits, so 300 becomes 44.
            /// </summary>
            public byte sjw;
            public byte tseg1;
            public byte tseg2;
            public byte sam;
            public byte outputMode;
            public byte canOpMode;
        }

        /// <summary>
        /// CAN FD bus parameters.
        /// </summary>
        public class xl_bus_params_canfd
        {
            /// <summary>
            /// Arbitration-phase fields carry the Abr suffix and data-phase fields the Dbr suffix.
            /// samAbr has no data-phase counterpart, and outputMode sits between the two groups
            /// while canOpMode comes last.
            /// </summary>
            public uint arbitrationBitRate;
            public byte sjwAbr;
            public byte tseg1Abr;
            public byte tseg2Abr;
            public byte samAbr;
            public byte outputMode;
            public byte sjwDbr;
            public byte tseg1Dbr;
            public byte tseg2Dbr;
            public uint dataBitRate;
            public byte canOpMode;
        }

        /// <summary>
        /// MOST bus parameters.
        /// </summary>
        public class xl_bus_params_most
        {
            public uint activeSpeedGrade;
            public uint compatibleSpeedGrade;
            public uint inicFwVersion;
        }

        /// <summary>
        /// FlexRay bus parameters.
        /// </summary>
        public class xl_bus_params_flexray
        {
            /// <summary>
            /// Plain uint fields, whereas xl_fr_channel_config holds the matching status and
            /// cfgMode as enum types, so moving values between the two needs casts.
            /// </summary>
            public uint status;
            public uint cfgMode;
            public uint baudrate;
        }

        /// <summary>
        /// ARINC 429 bus parameters.
        /// </summary>
        public class xl_bus_params_a429
        {
            /// <summary>
            /// Both the transmit and the receive sets are built regardless of channelDirection; the
            /// class does not tie either one to it.
            /// </summary>
            public ushort channelDirection;
            public xl_bus_params_a429_tx a429Tx = new xl_bus_params_a429_tx();
            public xl_bus_params_a429_rx a429Rx = new xl_bus_params_a429_rx();
        }

        /// <summary>
        /// ARINC 429 bus parameters of a transmit channel.
        /// </summary>
        public class xl_bus_params_a429_tx
        {
            /// <summary>
            /// These fields are int, while XL_A429_PARAMS holds same-named fields as uint. An
            /// unchecked cast of -1 to uint wraps to 4294967295.
            /// </summary>
            public int bitrate;
            public int parity;
            public int minGap;
        }

        /// <summary>
        /// ARINC 429 bus parameters of a receive channel.
        /// </summary>
        public class xl_bus_params_a429_rx
        {
            /// <summary>
            /// Nothing here checks that bitrate lies between minBitrate and maxBitrate.
            /// </summary>
            public int bitrate;
            public int minBitrate;
            public int maxBitrate;
            public int parity;
            public int minGap;
            public int autoBaudrate;
        }

        /// <summary>
        /// License of a channel.
        /// </summary>
        public class xl_license_info
        {
            /// <summary>
            /// bAvailable is a byte, not a bool, and C# has no implicit byte-to-bool conversion, so
            /// tests must compare it with a number. licName starts as null.
            /// </summary>
            public byte bAvailable;
            public string licName;
        }
        #endregion

        #region CAN / LIN / DAIO events
        /// <summary>
        /// XL event (48 bytes) of CAN, LIN and DAIO.
        /// </summary>
        public class xl_event
        {
            public XLDefine.XL_EventTags tag;
            public byte chanIndex;
            public ushort transId;
            /// <summary>
            /// portHandle is a ushort, and chanIndex is a single byte.
            /// </summary>
            public ushort portHandle;
            public XLDefine.XL_MessageFlags flags;
            public byte reserved;
            public ulong timeStamp;
            /// <summary>
            /// Pre-built with all five payload objects. Since they are separate objects, filling
            /// can_Msg leaves chipState and the rest unchanged, and the event's tag is not enforced
            /// here.
            /// </summary>
            public xl_tag_data tagData = new xl_tag_data();
        }

        /// <summary>
        /// A number of XL events to transmit at once.
        /// </summary>
        public class xl_event_collection
        {
            /// <summary>
            /// The constructor sets messageCount equal to the array length. Both fields are public
            /// and unchecked, so replacing xlEvent or changing messageCount later breaks that
            /// match.
            /// </summary>
            public uint messageCount;
            public xl_event[] xlEvent;

            public xl_event_collection(uint count)
            {
                messageCount = count;
                // The uint count widens to long for NewArray. A count of 3 yields three distinct
                // xl_event objects, each with its own tagData, and a count of 0 yields an empty
                // array.
                xlEvent = NewArray<xl_event>(count);
            }
        }

        /// <summary>
        /// Tag data of an XL event, by tag.
        /// </summary>
        public class xl_tag_data
        {
            /// <summary>
            /// Five independent objects rather than shared storage, so every event carries the
            /// memory of all of them. Which one is meaningful is not recorded in this class.
            /// </summary>
            public xl_can_msg can_Msg = new xl_can_msg();
            public xl_chip_state chipState = new xl_chip_state();
            public xl_lin_msg_api linMsgApi = new xl_lin_msg_api();
            public xl_daio_data daioData = new xl_daio_data();
            public xl_daio_piggy_data daioPiggyData = new xl_daio_piggy_data();
        }

        /// <summary>
        /// CAN message.
        /// </summary>
        public class xl_can_msg
        {
            /// <summary>
            /// dlc and the length of data are independent: data always has MAX_MSG_LEN bytes, and
            /// nothing here checks dlc against data.Length.
            /// </summary>
            public uint id;
            /// <summary>
            /// The same flag type also appears on xl_event.flags; the two are separate fields, and
            /// setting one leaves the other unchanged.
            /// </summary>
            public XLDefine.XL_MessageFlags flags;
            public ushort dlc;
            public ulong res1;
            public byte[] data = new byte[XLDefine.MAX_MSG_LEN];
            public ulong res2;
        }

        /// <summary>
        /// CAN chip state.
        /// </summary>
        public class xl_chip_state
        {
            /// <summary>
            /// This type is used both for xl_tag_data.chipState and for
            /// xl_can_rx_tag_data.canChipState, as separate instances. The error counters are
            /// bytes, 0 to 255.
            /// </summary>
            public XLDefine.XL_BusStatus busStatus;
            public byte txErrorCounter;
            public byte rxErrorCounter;
        }

        /// <summary>
        /// LIN events.
        /// </summary>
        public class xl_lin_msg_api
        {
            /// <summary>
            /// All five LIN payload objects are created up front, like the CAN and DAIO ones in
            /// xl_tag_data.
            /// </summary>
            public xl_lin_msg linMsg = new xl_lin_msg();
            public xl_lin_no_ans linNoAns = new xl_lin_no_ans();
            public xl_lin_wake_up linWakeUp = new xl_lin_wake_up();
            public xl_lin_sleep linSleep = new xl_lin_sleep();
            public xl_lin_crc_info linCRCinfo = new xl_lin_crc_info();
        }

        /// <summary>
        /// LIN message.
        /// </summary>
        public class xl_lin_msg
        {
            /// <summary>
            /// id, dlc and crc are single bytes, and data has the same MAX_MSG_LEN length as the
            /// CAN message's data.
            /// </summary>
            public byte id;
            public byte dlc;
            public XLDefine.XL_MessageFlags flags;
            public byte[] data = new byte[XLDefine.MAX_MSG_LEN];
            public byte crc;
        }

        /// <summary>
        /// LIN no answer.
        /// </summary>
        public class xl_lin_no_ans
        {
            public byte id;
        }

        /// <summary>
        /// LIN wake up.
        /// </summary>
        public class xl_lin_wake_up
        {
            public XLDefine.XL_LIN_WakeUp flag;
        }

        /// <summary>
        /// LIN sleep.
        /// </summary>
        public class xl_lin_sleep
        {
            public XLDefine.XL_LIN_Sleep flag;
        }

        /// <summary>
        /// LIN checksum information.
        /// </summary>
        public class xl_lin_crc_info
        {
            public byte id;
            /// <summary>
            /// Pairs the one-byte id with a flag value of the checksum enum type.
            /// </summary>
            public XLDefine.XL_LINChecksum flags;
        }

        /// <summary>
        /// DAIO (IOcab) measurement data.
        /// </summary>
        public class xl_daio_data
        {
            /// <summary>
            /// mask_digital, value_digital and mask_analog are single bytes, and pwm_frequency is
            /// wider than pwm_value (uint against ushort).
            /// </summary>
            public XLDefine.XL_DAIO_DataMask flags;
            public uint timestamp_correction;
            public byte mask_digital;
            public byte value_digital;
            public byte mask_analog;
            /// <summary>
            /// Fixed at four entries, indexed 0 to 3; an index of 4 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public ushort[] value_analog = new ushort[4];
            public uint pwm_frequency;
            public ushort pwm_value;
        }

        /// <summary>
        /// IOpiggy sampling data.
        /// </summary>
        public class xl_daio_piggy_data
        {
            /// <summary>
            /// Both the digital and the analog object exist regardless of daioEvtTag.
            /// </summary>
            public XLDefine.XL_DAIO_EventIDs daioEvtTag;
            public xl_daio_piggy_digital digital = new xl_daio_piggy_digital();
            public xl_daio_piggy_analog analog = new xl_daio_piggy_analog();
        }

        /// <summary>
        /// IOpiggy digital data.
        /// </summary>
        public class xl_daio_piggy_digital
        {
            public uint digitalInputData;
        }

        /// <summary>
        /// IOpiggy analog data.
        /// </summary>
        public class xl_daio_piggy_analog
        {
            /// <summary>
            /// Four separate fields instead of an array, unlike value_analog in xl_daio_data, so
            /// copying between the two needs four explicit assignments.
            /// </summary>
            public uint measuredAnalogData0;
            public uint measuredAnalogData1;
            public uint measuredAnalogData2;
            public uint measuredAnalogData3;
        }
        #endregion

        #region CAN / CAN FD parameters and events
        /// <summary>
        /// CAN chip parameters.
        /// </summary>
        public class xl_chip_params
        {
            /// <summary>
            /// Same field names and types as the first five fields of xl_bus_params_can, but a
            /// distinct type; nothing here converts between them.
            /// </summary>
            public uint bitrate;
            public byte sjw;
            public byte tseg1;
            public byte tseg2;
            public byte sam;
        }

        /// <summary>
        /// CAN FD configuration.
        /// </summary>
        public class XLcanFdConf
        {
            /// <summary>
            /// Every field here is a uint, while xl_bus_params_canfd holds the same timing values
            /// as bytes. Copying into that class needs casts that keep only the low 8 bits, so 300
            /// becomes 44.
            /// </summary>
            public uint arbitrationBitRate;
            public uint sjwAbr;
            public uint tseg1Abr;
            public uint tseg2Abr;
            public uint dataBitRate;
            public uint sjwDbr;
            public uint tseg1Dbr;
            public uint tseg2Dbr;
        }

        /// <summary>
        /// CAN FD transmit event (88 bytes).
        /// </summary>
        public class XLcanTxEvent
        {
            public XLDefine.XL_CANFD_TX_EventTags tag;
            public byte channelIndex;
            /// <summary>
            /// A single transmit message, not a set of alternatives like the receive side's
            /// xl_can_rx_tag_data.
            /// </summary>
            public xl_can_tx_msg tagData = new xl_can_tx_msg();
        }

        /// <summary>
        /// CAN FD transmit message.
        /// </summary>
        public class xl_can_tx_msg
        {
            public uint canId;
            public XLDefine.XL_CANFD_TX_MessageFlags msgFlags;
            /// <summary>
            /// data always keeps its full XL_CAN_MAX_DATA_LEN length; nothing here derives the
            /// number of used bytes from dlc.
            /// </summary>
            public XLDefine.XL_CANFD_DLC dlc;
            public byte[] data = new byte[XLDefine.XL_CAN_MAX_DATA_LEN];
        }

        /// <summary>
        /// A number of CAN FD transmit events to transmit at once.
        /// </summary>
        public class xl_canfd_event_collection
        {
            public uint messageCount;
            /// <summary>
            /// Built the same way as xl_event_collection: the constructor fills every slot through
            /// NewArray and sets messageCount to the same count, with no later check.
            /// </summary>
            public XLcanTxEvent[] xlCANFDEvent;

            public xl_canfd_event_collection(uint count)
            {
                messageCount = count;
                xlCANFDEvent = NewArray<XLcanTxEvent>(count);
            }
        }

        /// <summary>
        /// CAN FD receive event.
        /// </summary>
        public class XLcanRxEvent
        {
            /// <summary>
            /// size is not computed here; it stays 0 on a new instance until something assigns it.
            /// </summary>
            public uint size;
            public XLDefine.XL_CANFD_RX_EventTags tag;
            public byte channelIndex;
            public uint userHandle;
            public XLDefine.XL_CANFD_FLAGSCHIP flagsChip;
            public ulong timeStamp;
            public xl_can_rx_tag_data tagData = new xl_can_rx_tag_data();
        }

        /// <summary>
        /// Tag data of a CAN FD receive event, by tag.
        /// </summary>
        public class xl_can_rx_tag_data
        {
            /// <summary>
            /// canRxOkMsg and canTxOkMsg share the type xl_can_ev_rx_msg but are separate
            /// instances. All six payloads are built up front.
            /// </summary>
            public xl_can_ev_rx_msg canRxOkMsg = new xl_can_ev_rx_msg();
            public xl_can_ev_rx_msg canTxOkMsg = new xl_can_ev_rx_msg();
            public xl_can_ev_tx_request canTxRequest = new xl_can_ev_tx_request();
            public xl_can_ev_error canError = new xl_can_ev_error();
            public xl_chip_state canChipState = new xl_chip_state();
            public xl_sync_pulse canSyncPulse = new xl_sync_pulse();
        }

        /// <summary>
        /// CAN FD message received or transmitted.
        /// </summary>
        public class xl_can_ev_rx_msg
        {
            public uint canId;
            public XLDefine.XL_CANFD_RX_MessageFlags msgFlags;
            /// <summary>
            /// crc is a uint and totalBitCnt a ushort, both stored alongside the fixed-length data.
            /// </summary>
            public uint crc;
            public ushort totalBitCnt;
            public XLDefine.XL_CANFD_DLC dlc;
            public byte[] data = new byte[XLDefine.XL_CAN_MAX_DATA_LEN];
        }

        /// <summary>
        /// CAN FD transmit request.
        /// </summary>
        public class xl_can_ev_tx_request
        {
            public uint canId;
            public XLDefine.XL_CANFD_RX_MessageFlags msgFlags;
            public XLDefine.XL_CANFD_DLC dlc;
            /// <summary>
            /// Unlike the received message, the transmit request adds a one-byte txAttemptConf.
            /// </summary>
            public byte txAttemptConf;
            public byte[] data = new byte[XLDefine.XL_CAN_MAX_DATA_LEN];
        }

        /// <summary>
        /// CAN FD receive error.
        /// </summary>
        public class xl_can_ev_error
        {
            public byte errorCode;
        }

        /// <summary>
        /// Sync pulse.
        /// </summary>
        public class xl_sync_pulse
        {
            /// <summary>
            /// Holds the same trigger and time values as XL_A429_SYNC_PULSE, which additionally has
            /// a reserved uint between them.
            /// </summary>
            public uint triggerSource;
            public ulong time;
        }
        #endregion

        #region LIN
        /// <summary>
        /// LIN channel parameters.
        /// </summary>
        public class xl_linStatPar
        {
            /// <summary>
            /// Uses enum types, while xl_linStatPar_API holds the same four fields as uint. Filling
            /// the struct from this class takes a cast per enum, such as (uint)LINMode.
            /// </summary>
            public XLDefine.XL_LIN_Mode LINMode;
            public uint baudrate;
            public XLDefine.XL_LIN_Version LINVersion;
            public uint reserved;
        }

        /// <summary>
        /// LIN channel parameters as the driver takes them (by value).
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public struct xl_linStatPar_API
        {
            /// <summary>
            /// Sequential layout keeps the four 4-byte fields in declaration order, 16 bytes with
            /// no gaps. Being a struct, it is copied on assignment and when passed without ref.
            /// </summary>
            public uint LINMode;
            public uint baudrate;
            public uint LINVersion;
            public uint reserved;
        }
        #endregion

        #region FlexRay
        /// <summary>
        /// FlexRay cluster configuration.
        /// </summary>
        public class xl_fr_cluster_configuration
        {
            /// <summary>
            /// All 64 fields are uint except pWakeupChannel, which uses the same enum type as
            /// xl_fr_event.flagsChip. Nothing is preset, so every field starts at 0.
            /// </summary>
            public uint busGuardianEnable;
            public uint baudrate;
            public uint busGuardianTick;
            public uint externalClockCorrectionMode;
            public uint gColdStartAttempts;
            public uint gListenNoise;
            public uint gMacroPerCycle;
            public uint gMaxWithoutClockCorrectionFatal;
            public uint gMaxWithoutClockCorrectionPassive;
            public uint gNetworkManagementVectorLength;
            public uint gNumberOfMinislots;
            public uint gNumberOfStaticSlots;
            public uint gOffsetCorrectionStart;
            public uint gPayloadLengthStatic;
            public uint gSyncNodeMax;
            public uint gdActionPointOffset;
            public uint gdDynamicSlotIdlePhase;
            public uint gdMacrotick;
            public uint gdMinislot;
            public uint gdMiniSlotActionPointOffset;
            public uint gdNIT;
            public uint gdStaticSlot;
            public uint gdSymbolWindow;
            public uint gdTSSTransmitter;
            public uint gdWakeupSymbolRxIdle;
            public uint gdWakeupSymbolRxLow;
            public uint gdWakeupSymbolRxWindow;
            public uint gdWakeupSymbolTxIdle;
            public uint gdWakeupSymbolTxLow;
            public uint pAllowHaltDueToClock;
            public uint pAllowPassiveToActive;
            public uint pChannels;
            public uint pClusterDriftDamping;
            public uint pDecodingCorrection;
            public uint pDelayCompensationA;
            public uint pDelayCompensationB;
            public uint pExternOffsetCorrection;
            public uint pExternRateCorrection;
            public uint pKeySlotUsedForStartup;
            public uint pKeySlotUsedForSync;
            public uint pLatestTx;
            public uint pMacroInitialOffsetA;
            public uint pMacroInitialOffsetB;
            public uint pMaxPayloadLengthDynamic;
            public uint pMicroInitialOffsetA;
            public uint pMicroInitialOffsetB;
            public uint pMicroPerCycle;
            public uint pMicroPerMacroNom;
            public uint pOffsetCorrectionOut;
            public uint pRateCorrectionOut;
            public uint pSamplesPerMicrotick;
            public uint pSingleSlotEnabled;
            public XLDefine.XL_FlexRay_FlagsChip pWakeupChannel;
            public uint pWakeupPattern;
            public uint pdAcceptedStartupRange;
            public uint pdListenTimeout;
            public uint pdMaxDrift;
            public uint pdMicrotick;
            public uint gdCASRxLowMax;
            public uint gChannels;
            public uint vExternOffsetControl;
            public uint vExternRateControl;
            public uint pChannelsMTS;
            public uint framePresetData;
        }

        /// <summary>
        /// FlexRay channel configuration.
        /// </summary>
        public class xl_fr_channel_config
        {
            /// <summary>
            /// status and cfgMode are typed enums here, in contrast to the uint fields of
            /// xl_bus_params_flexray. The cluster configuration is built with the instance.
            /// </summary>
            public XLDefine.XL_FlexRay_Status status;
            public XLDefine.XL_FlexRay_ConfigMode cfgMode;
            public xl_fr_cluster_configuration xlFrClusterConfig = new xl_fr_cluster_configuration();
        }

        /// <summary>
        /// FlexRay communication mode and startup attributes.
        /// </summary>
        public class xl_fr_set_modes
        {
            public XLDefine.XL_FlexRay_Mode frMode;
            public XLDefine.XL_FlexRay_StartupAttributes frStartupAttributes;
        }

        /// <summary>
        /// FlexRay acceptance filter.
        /// </summary>
        public class xl_fr_acceptance_filter
        {
            /// <summary>
            /// Nothing here checks that filterFirstSlot is not above filterLastSlot.
            /// </summary>
            public uint filterStatus;
            public uint filterTypeMask;
            public uint filterFirstSlot;
            public uint filterLastSlot;
            public uint filterChannelMask;
        }

        /// <summary>
        /// FlexRay event (up to 512 bytes).
        /// </summary>
        public class xl_fr_event
        {
            /// <summary>
            /// size is an enum type, not a plain number. The event keeps two timestamps, timeStamp
            /// and timeStamp_Sync.
            /// </summary>
            public XLDefine.XL_FlexRay_Size size;
            public XLDefine.XL_FlexRay_EventTags tag;
            public ushort channelIndex;
            public uint userHandle;
            public XLDefine.XL_FlexRay_FlagsChip flagsChip;
            public ushort reserved;
            public ulong timeStamp;
            public ulong timeStamp_Sync;
            public xl_fr_tag_data tagData = new xl_fr_tag_data();
        }

        /// <summary>
        /// Tag data of a FlexRay event, by tag.
        /// </summary>
        public class xl_fr_tag_data
        {
            /// <summary>
            /// All 17 payloads are built up front. frRxFrame, frTxAckFrame and frInvalidFrame share
            /// xl_fr_frame, and the two sync-frame errors share one type; each is still its own
            /// instance.
            /// </summary>
            public xl_fr_start_cycle frStartCycle = new xl_fr_start_cycle();
            public xl_fr_frame frRxFrame = new xl_fr_frame();
            public xl_fr_tx_frame frTxFrame = new xl_fr_tx_frame();
            public xl_fr_frame frTxAckFrame = new xl_fr_frame();
            public xl_fr_frame frInvalidFrame = new xl_fr_frame();
            public xl_fr_wakeup frWakeup = new xl_fr_wakeup();
            public xl_fr_symbol_window frSymbolWindow = new xl_fr_symbol_window();
            public xl_fr_error frError = new xl_fr_error();
            public xl_fr_error_poc_mode frErrorPOCMode = new xl_fr_error_poc_mode();
            public xl_fr_error_sync_frames frErrorSyncFrameBelowMin = new xl_fr_error_sync_frames();
            public xl_fr_error_sync_frames frErrorSyncFrameOverload = new xl_fr_error_sync_frames();
            public xl_fr_error_clock_corr_failure frErrorClockCorrFailure = new xl_fr_error_clock_corr_failure();
            public xl_fr_error_nit_failure frErrorNITFailure = new xl_fr_error_nit_failure();
            public xl_fr_error_cc_error frErrorCCError = new xl_fr_error_cc_error();
            public xl_fr_status frStatus = new xl_fr_status();
            public xl_fr_spy_frame frSpyFrame = new xl_fr_spy_frame();
            public xl_fr_spy_symbol frSpySymbol = new xl_fr_spy_symbol();
        }

        /// <summary>
        /// FlexRay start of cycle.
        /// </summary>
        public class xl_fr_start_cycle
        {
            public uint cycleCount;
            public int vRateCorrection;
            public int vOffsetCorrection;
            public uint vClockCorrectionFailed;
            public uint vAllowPassivToActive;
        }

        /// <summary>
        /// FlexRay frame received, acknowledged or invalid.
        /// </summary>
        public class xl_fr_frame
        {
            /// <summary>
            /// payloadLength is a byte set independently of data, which always has
            /// XL_FR_MAX_DATA_LENGTH bytes.
            /// </summary>
            public ushort flags;
            public ushort headerCRC;
            public ushort slotID;
            public byte cycleCount;
            public byte payloadLength;
            public byte[] data = new byte[XLDefine.XL_FR_MAX_DATA_LENGTH];
        }

        /// <summary>
        /// FlexRay frame to transmit.
        /// </summary>
        public class xl_fr_tx_frame
        {
            /// <summary>
            /// offset, repetition, payloadLength and incrementOffset are bytes, while txMode and
            /// incrementSize use enum types.
            /// </summary>
            public ushort flags;
            public ushort slotID;
            public byte offset;
            public byte repetition;
            public byte payloadLength;
            public XLDefine.XL_FlexRay_TXMode txMode;
            public XLDefine.XL_FlexRay_IncrementSize incrementSize;
            public byte incrementOffset;
            public byte reserved0;
            public byte reserved1;
            public byte[] data = new byte[XLDefine.XL_FR_MAX_DATA_LENGTH];
        }

        /// <summary>
        /// FlexRay wakeup.
        /// </summary>
        public class xl_fr_wakeup
        {
            public byte cycleCount;
            public XLDefine.XL_FlexRay_WakeupStatus wakeupStatus;
        }

        /// <summary>
        /// FlexRay symbol in the symbol window.
        /// </summary>
        public class xl_fr_symbol_window
        {
            public XLDefine.XL_FlexRay_SymbolWindowMask symbol;
            public XLDefine.XL_FlexRay_SymbolStatus flags;
            public byte cycleCount;
        }

        /// <summary>
        /// FlexRay error.
        /// </summary>
        public class xl_fr_error
        {
            /// <summary>
            /// tag reuses the same enum type as xl_fr_event.tag. reserved is a six-byte array
            /// created with the object.
            /// </summary>
            public XLDefine.XL_FlexRay_EventTags tag;
            public byte cycleCount;
            public byte[] reserved = new byte[6];
        }

        /// <summary>
        /// FlexRay POC mode error.
        /// </summary>
        public class xl_fr_error_poc_mode
        {
            public XLDefine.XL_FlexRay_ErrorMode errorMode;
        }

        /// <summary>
        /// FlexRay sync frames below minimum or overload.
        /// </summary>
        public class xl_fr_error_sync_frames
        {
            /// <summary>
            /// Four counters, even and odd for A and B. xl_fr_error_clock_corr_failure repeats
            /// these four before adding its own flags and counter, as a separate type.
            /// </summary>
            public ushort evenSyncFramesA;
            public ushort oddSyncFramesA;
            public ushort evenSyncFramesB;
            public ushort oddSyncFramesB;
        }

        /// <summary>
        /// FlexRay clock correction failure.
        /// </summary>
        public class xl_fr_error_clock_corr_failure
        {
            public ushort evenSyncFramesA;
            public ushort oddSyncFramesA;
            public ushort evenSyncFramesB;
            public ushort oddSyncFramesB;
            public uint flags;
            public uint clockCorrFailedCounter;
        }

        /// <summary>
        /// FlexRay NIT failure.
        /// </summary>
        public class xl_fr_error_nit_failure
        {
            public XLDefine.XL_FlexRay_NITError flags;
        }

        /// <summary>
        /// FlexRay controller error.
        /// </summary>
        public class xl_fr_error_cc_error
        {
            public XLDefine.XL_FlexRay_ErayEir ccError;
        }

        /// <summary>
        /// FlexRay status.
        /// </summary>
        public class xl_fr_status
        {
            public XLDefine.XL_FlexRay_StatusType statusType;
        }

        /// <summary>
        /// FlexRay spy frame.
        /// </summary>
        public class xl_fr_spy_frame
        {
            /// <summary>
            /// frameLength and frameCRC are uint, slotID and headerCRC ushort, and the remaining
            /// counters bytes; data has the full XL_FR_MAX_DATA_LENGTH.
            /// </summary>
            public uint frameLength;
            public byte frameError;
            public byte tssLength;
            public XLDefine.XL_FlexRay_FrameFlags headerFlags;
            public ushort slotID;
            public ushort headerCRC;
            public byte payloadLength;
            public byte cycleCount;
            public ushort reserved;
            public uint frameCRC;
            public byte[] data = new byte[XLDefine.XL_FR_MAX_DATA_LENGTH];
        }

        /// <summary>
        /// FlexRay spy symbol.
        /// </summary>
        public class xl_fr_spy_symbol
        {
            public ushort lowLength;
            public ushort reserved;
        }
        #endregion

        #region Ethernet
        /// <summary>
        /// Ethernet configuration.
        /// </summary>
        public class T_XL_ETH_CONFIG
        {
            /// <summary>
            /// Seven settings, each of its own enum type.
            /// </summary>
            public XLDefine.XLethernetSettings_Speed speed;
            public XLDefine.XLethernetSettings_Duplex duplex;
            public XLDefine.XLethernetSettings_Connector connector;
            public XLDefine.XLethernetSettings_Phy phy;
            public XLDefine.XLethernetSettings_ClockMode clockMode;
            public XLDefine.XLethernetSettings_MdiMode mdiMode;
            public XLDefine.XLethernetSettings_BRpairs brPairs;
        }

        /// <summary>
        /// Ethernet frame data: raw, or ether type and payload.
        /// </summary>
        public class T_XL_ETH_FRAMEDATA
        {
            /// <summary>
            /// rawData and ethFrame.payload are separate arrays of the same maximum length. Writing
            /// one does not update the other or etherType.
            /// </summary>
            public byte[] rawData = new byte[XLDefine.XL_ETH_RAW_DATA_SIZE_MAX];
            public T_XL_ETH_FRAME ethFrame = new T_XL_ETH_FRAME();
        }

        /// <summary>
        /// Ethernet frame: ether type and payload.
        /// </summary>
        public class T_XL_ETH_FRAME
        {
            public ushort etherType;
            public byte[] payload = new byte[XLDefine.XL_ETH_RAW_DATA_SIZE_MAX];
        }

        /// <summary>
        /// Ethernet frame to transmit, or acknowledged.
        /// </summary>
        public class T_XL_ETH_DATAFRAME_TX
        {
            /// <summary>
            /// dataLen is a ushort kept independently of the MAC and frame arrays. The two MAC
            /// arrays each have XL_ETH_MACADDR_OCTETS bytes.
            /// </summary>
            public uint frameIdentifier;
            public XLDefine.XLethernet_TX_Flags flags;
            public ushort dataLen;
            public byte[] destMAC = new byte[XLDefine.XL_ETH_MACADDR_OCTETS];
            public byte[] sourceMAC = new byte[XLDefine.XL_ETH_MACADDR_OCTETS];
            public T_XL_ETH_FRAMEDATA frameData = new T_XL_ETH_FRAMEDATA();
        }

        /// <summary>
        /// Ethernet frame received.
        /// </summary>
        public class T_XL_ETH_DATAFRAME_RX
        {
            /// <summary>
            /// Compared with the transmit frame, this carries frameDuration and fcs in place of
            /// flags.
            /// </summary>
            public uint frameIdentifier;
            public uint frameDuration;
            public ushort dataLen;
            public uint fcs;
            public byte[] destMAC = new byte[XLDefine.XL_ETH_MACADDR_OCTETS];
            public byte[] sourceMAC = new byte[XLDefine.XL_ETH_MACADDR_OCTETS];
            public T_XL_ETH_FRAMEDATA frameData = new T_XL_ETH_FRAMEDATA();
        }

        /// <summary>
        /// Ethernet frame that could not be transmitted.
        /// </summary>
        public class T_XL_ETH_DATAFRAME_TX_ERROR
        {
            public XLDefine.XLethernetStatus_TX_ErrorType errorType;
            /// <summary>
            /// The failed frame is a complete T_XL_ETH_DATAFRAME_TX built with the object,
            /// including its own frameData arrays.
            /// </summary>
            public T_XL_ETH_DATAFRAME_TX txFrame = new T_XL_ETH_DATAFRAME_TX();
        }

        /// <summary>
        /// Lost Ethernet event.
        /// </summary>
        public class T_XL_ETH_LOSTEVENT
        {
            /// <summary>
            /// reason is a plain ushort. The four info objects exist regardless of eventTypeLost.
            /// </summary>
            public XLDefine.XLethernet_EventTags eventTypeLost;
            public ushort reason;
            public T_XL_ETH_LOSTEVENT_INFO txAck = new T_XL_ETH_LOSTEVENT_INFO();
            public T_XL_ETH_LOSTEVENT_INFO txAckSw = new T_XL_ETH_LOSTEVENT_INFO();
            public T_XL_ETH_LOSTEVENT_INFO txError = new T_XL_ETH_LOSTEVENT_INFO();
            public T_XL_ETH_LOSTEVENT_INFO txErrorSw = new T_XL_ETH_LOSTEVENT_INFO();
        }

        /// <summary>
        /// Frame of a lost Ethernet event.
        /// </summary>
        public class T_XL_ETH_LOSTEVENT_INFO
        {
            public XLDefine.XLethernetStatus_TX_ErrorType errorType;
            public uint frameIdentifier;
            public uint fcs;
            /// <summary>
            /// Only sourceMAC is kept, with no destination address.
            /// </summary>
            public byte[] sourceMAC = new byte[XLDefine.XL_ETH_MACADDR_OCTETS];
        }

        /// <summary>
        /// Ethernet configuration result.
        /// </summary>
        public class T_XL_ETH_CONFIG_RESULT
        {
            public uint result;
        }

        /// <summary>
        /// Ethernet channel status.
        /// </summary>
        public class T_XL_ETH_CHANNEL_STATUS
        {
            /// <summary>
            /// Eight status values, each of its own enum type, mirroring the style of
            /// T_XL_ETH_CONFIG.
            /// </summary>
            public XLDefine.XLethernetChannelStatus_Link link;
            public XLDefine.XLethernetChannelStatus_Speed speed;
            public XLDefine.XLethernetChannelStatus_Duplex duplex;
            public XLDefine.XLethernetChannelStatus_MDImode mdiMode;
            public XLDefine.XLethernetChannelStatus_ActiveConnector activeConnector;
            public XLDefine.XLethernetChannelStatus_ActivePhy activePhy;
            public XLDefine.XLethernetChannelStatus_ClockMode clockMode;
            public XLDefine.XLethernetChannelStatus_BRpairs brPairs;
        }

        /// <summary>
        /// Ethernet event.
        /// </summary>
        public class T_XL_ETH_EVENT
        {
            public uint size;
            public XLDefine.XLethernet_EventTags tag;
            public ushort channelIndex;
            public uint userHandle;
            public XLDefine.XLethernetEvent_FlagsChip flagsChip;
            /// <summary>
            /// Only timeStampSync is kept, with no plain timeStamp field.
            /// </summary>
            public ulong timeStampSync;
            public T_XL_ETH_TAG_DATA tagData = new T_XL_ETH_TAG_DATA();
        }

        /// <summary>
        /// Tag data of an Ethernet event, by tag.
        /// </summary>
        public class T_XL_ETH_TAG_DATA
        {
            /// <summary>
            /// Beside rawData, ten typed payloads are built. frameRxOk, the three acknowledgements
            /// and the three errors each own a frameData, which comes to 14 arrays of
            /// XL_ETH_RAW_DATA_SIZE_MAX bytes per event.
            /// </summary>
            public byte[] rawData = new byte[XLDefine.XL_ETH_EVENT_SIZE_MAX];
            public T_XL_ETH_DATAFRAME_RX frameRxOk = new T_XL_ETH_DATAFRAME_RX();
            public T_XL_ETH_DATAFRAME_TX frameTxAck = new T_XL_ETH_DATAFRAME_TX();
            public T_XL_ETH_DATAFRAME_TX frameTxAckOtherApp = new T_XL_ETH_DATAFRAME_TX();
            public T_XL_ETH_DATAFRAME_TX frameTxAckSwitch = new T_XL_ETH_DATAFRAME_TX();
            public T_XL_ETH_DATAFRAME_TX_ERROR frameTxError = new T_XL_ETH_DATAFRAME_TX_ERROR();
            public T_XL_ETH_DATAFRAME_TX_ERROR frameTxErrorOtherApp = new T_XL_ETH_DATAFRAME_TX_ERROR();
            public T_XL_ETH_DATAFRAME_TX_ERROR frameTxErrorSwitch = new T_XL_ETH_DATAFRAME_TX_ERROR();
            public T_XL_ETH_LOSTEVENT lostEvent = new T_XL_ETH_LOSTEVENT();
            public T_XL_ETH_CONFIG_RESULT configResult = new T_XL_ETH_CONFIG_RESULT();
            public T_XL_ETH_CHANNEL_STATUS channelStatus = new T_XL_ETH_CHANNEL_STATUS();
        }
        #endregion

        #region ARINC 429
        /// <summary>
        /// ARINC 429 channel parameters.
        /// </summary>
        public class XL_A429_PARAMS
        {
            public ushort channelDirection;
            public ushort res1;
            public uint bitrate;
            public uint parity;
            public uint minGap;
            public uint minBitrate;
            public uint maxBitrate;
            public uint autoBaudrate;
            /// <summary>
            /// raw is a separate array of XL_A429_PARAMS_SIZE bytes. Setting the typed fields does
            /// not fill it, and filling it does not set them.
            /// </summary>
            public byte[] raw = new byte[XLDefine.XL_A429_PARAMS_SIZE];
        }

        /// <summary>
        /// ARINC 429 message to transmit (24 bytes).
        /// </summary>
        public class XL_A429_MSG_TX
        {
            /// <summary>
            /// label and parity are bytes, data is a uint, and the res fields carry no value here.
            /// </summary>
            public ushort userHandle;
            public ushort res1;
            public uint flags;
            public uint cycleTime;
            public uint gap;
            public byte label;
            public byte parity;
            public ushort res2;
            public uint data;
        }

        /// <summary>
        /// ARINC 429 receive event (52 bytes).
        /// </summary>
        public class XLa429RxEvent
        {
            public uint size;
            public XLDefine.XL_A429_EventTags tag;
            public byte channelIndex;
            public byte reserved;
            public uint userHandle;
            /// <summary>
            /// flagsChip is a plain ushort, unlike the enum-typed flagsChip of the CAN FD and
            /// FlexRay events. All six payloads are built up front.
            /// </summary>
            public ushort flagsChip;
            public ushort reserved0;
            public ulong timeStamp;
            public ulong timeStampSync;
            public XL_A429_MSG_TX_OK a429TxOkMsg = new XL_A429_MSG_TX_OK();
            public XL_A429_MSG_TX_ERR a429TxErrMsg = new XL_A429_MSG_TX_ERR();
            public XL_A429_MSG_RX_OK a429RxOkMsg = new XL_A429_MSG_RX_OK();
            public XL_A429_MSG_RX_ERR a429RxErrMsg = new XL_A429_MSG_RX_ERR();
            public XL_A429_BUS_STATISTIC a429BusStatistic = new XL_A429_BUS_STATISTIC();
            public XL_A429_SYNC_PULSE a429SyncPulse = new XL_A429_SYNC_PULSE();
        }

        /// <summary>
        /// ARINC 429 message transmitted.
        /// </summary>
        public class XL_A429_MSG_TX_OK
        {
            public uint frameLength;
            public uint bitrate;
            public byte label;
            public byte msgCtrl;
            public ushort res1;
            public uint data;
        }

        /// <summary>
        /// ARINC 429 transmit error.
        /// </summary>
        public class XL_A429_MSG_TX_ERR
        {
            public uint frameLength;
            public uint bitrate;
            public byte errorPosition;
            public byte errorReason;
            public byte label;
            public byte res1;
            public uint data;
        }

        /// <summary>
        /// ARINC 429 message received.
        /// </summary>
        public class XL_A429_MSG_RX_OK
        {
            public uint frameLength;
            public uint bitrate;
            public byte label;
            /// <summary>
            /// res1 is a three-byte array here, whereas XL_A429_MSG_TX_OK declares res1 as a
            /// ushort.
            /// </summary>
            public byte[] res1 = new byte[3];
            public uint data;
        }

        /// <summary>
        /// ARINC 429 receive error.
        /// </summary>
        public class XL_A429_MSG_RX_ERR
        {
            public uint frameLength;
            public uint bitrate;
            /// <summary>
            /// Adds bitLengthOfLastBit, which XL_A429_MSG_TX_ERR lacks; errorPosition and
            /// errorReason are single bytes.
            /// </summary>
            public uint bitLengthOfLastBit;
            public byte errorPosition;
            public byte errorReason;
            public byte label;
            public byte res1;
            public uint data;
        }

        /// <summary>
        /// ARINC 429 bus statistic.
        /// </summary>
        public class XL_A429_BUS_STATISTIC
        {
            public uint busLoad;
            public uint[] res1 = new uint[3];
        }

        /// <summary>
        /// ARINC 429 sync pulse.
        /// </summary>
        public class XL_A429_SYNC_PULSE
        {
            public uint triggerSource;
            public uint reserved;
            public ulong time;
        }
        #endregion

        #region DAIO / IOpiggy parameters
        /// <summary>
        /// IOpiggy trigger mode.
        /// </summary>
        public class xl_daio_trigger_mode
        {
            /// <summary>
            /// portTypeMask and triggerType are enum types, and cycleTime is a uint.
            /// </summary>
            public XLDefine.XL_DAIO_PortTypeMask portTypeMask;
            public XLDefine.XL_DAIO_TriggerType triggerType;
            public uint cycleTime;
        }

        /// <summary>
        /// IOpiggy digital outputs.
        /// </summary>
        public class xl_daio_digital_params
        {
            /// <summary>
            /// Nothing here relates valueMask to portMask.
            /// </summary>
            public uint portMask;
            public uint valueMask;
        }

        /// <summary>
        /// IOpiggy port configuration.
        /// </summary>
        public class xl_daio_set_port
        {
            public XLDefine.XL_DAIO_PortTypeMask portType;
            public XLDefine.XL_IO_PortMask portMask;
            /// <summary>
            /// Eight entries, each starting as the enum's zero value until set.
            /// </summary>
            public XLDefine.XL_DAIO_PortFunction[] portFunction = new XLDefine.XL_DAIO_PortFunction[8];
        }

        /// <summary>
        /// IOpiggy analog outputs.
        /// </summary>
        public class xl_daio_analog_params
        {
            public XLDefine.XL_IO_PortMaskAnalog portMask;
            /// <summary>
            /// Eight uint entries, indexed 0 to 7, whatever portMask selects.
            /// </summary>
            public uint[] value = new uint[8];
        }
        #endregion

        /// <summary>
        /// Used by xl_driver_config and both collection constructors. It takes long, so uint counts
        /// widen to it without a cast, and a count of 0 returns an empty array.
        /// </summary>
        private static T[] NewArray<T>(long count) where T : new()
        {
            // Creating the array alone would leave every slot null for class types.
            T[] array = new T[count];
            for (long i = 0; i < count; i++)
            {
                // Each slot gets its own new instance, so changing array[0] never affects
                // array[1].
                array[i] = new T();
            }
            return array;
        }
    }
}
