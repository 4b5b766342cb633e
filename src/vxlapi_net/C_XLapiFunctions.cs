/*
 * Gives managed code access to the native vxlapi.dll driver library through a class that
 * implements I_XLapiFunctions. Each native entry point is declared once as a public static extern
 * method bound by DllImport, and the public instance methods named internal_dll_… pass their
 * arguments unchanged to the matching import and return its result as is. Byte arrays carry packed
 * native structures in both directions. Ref parameters let the driver write counts, handles and
 * masks straight into the caller's variables. IntPtr results hand back raw native string pointers.
 * The class keeps no state and imposes no call order, so validation, buffer layout and sequencing
 * are left to callers and to the driver.
 */
using System;
using System.Runtime.InteropServices;

namespace vxlapi_NET{
    /// <summary>
    /// A stateless adapter. The static externs hold the native bindings, and the instance methods
    /// satisfy I_XLapiFunctions so callers can depend on the interface rather than on this type.
    /// The runtime locates vxlapi.dll and binds an entry point only when that import is first
    /// called, not when the class loads. A missing library therefore raises DllNotFoundException,
    /// and a missing export raises EntryPointNotFoundException, at that first call. Byte and ulong
    /// arrays are blittable, so the marshaler pins them and passes a pointer to their first element
    /// with no length. Data the driver writes lands directly in the caller's array despite the [In]
    /// attribute.
    /// </summary>
    class C_XLapiFunctions32 : I_XLapiFunctions
    {
        //############################################################################
        // Constants
        //############################################################################

        // Library name
        const string VXLAPI_FILENAME = "vxlapi.dll";

        //############################################################################
        // Function calls
        //############################################################################
        //Basic functions
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlA429Receive")]
        public static extern XLDefine.XL_Status dll_xlA429Receive(int portHandle, [In] byte[] event_byteArray);

        /// <summary>
        /// msgCnt tells the driver how many records messages_byteArray holds. msgCntSent is passed
        /// by reference, so the driver's value is written into the caller's variable. Nothing here
        /// compares the array length with msgCnt, so the array must already be laid out as that
        /// many consecutive native records.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlA429Transmit")]
        public static extern XLDefine.XL_Status dll_xlA429Transmit(int portHandle, ulong accessMask, uint msgCnt, ref uint msgCntSent, [In] byte[] messages_byteArray);

        /// <summary>
        /// params_byteArray is read as one packed parameter structure for the channels selected in
        /// accessMask. Only a bare pointer crosses the boundary, so the array's size and field
        /// order must match the native layout exactly.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlA429SetChannelParams")]
        public static extern XLDefine.XL_Status dll_xlA429SetChannelParams(int portHandle, ulong accessMask, [In] byte[] params_byteArray);

        /// <summary>
        /// pCanFdConf is passed as a pointer to its first byte. A null array arrives as a null
        /// pointer, and the native side alone decides what status that produces.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanFdSetConfiguration")]
        public static extern XLDefine.XL_Status dll_xlCanFdSetConfiguration(int portHandle, ulong accessMask, [In] byte[] pCanFdConf);

        /// <summary>
        /// Unlike xlCanTransmit below, the requested count (msgCount) and the reported count
        /// (messageCountSent) are separate parameters. The value the caller passed in therefore
        /// survives the call and can be compared with the one written back.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanTransmitEx")]
        public static extern XLDefine.XL_Status dll_xlCanTransmitEx(int portHandle, ulong accessMask, uint msgCount, ref uint messageCountSent, [In] byte[] messages_byteArray);

        /// <summary>
        /// The driver fills messages_byteArray through the pinned pointer. The caller must allocate
        /// it at the size of the native event structure, since no length travels with it.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanReceive")]
        public static extern XLDefine.XL_Status dll_xlCanReceive (int portHandle, [In] byte[] messages_byteArray);

        /// <summary>
        /// Returns a pointer into native memory rather than a managed string, and callers convert
        /// it themselves. Because the return type is IntPtr, the marshaler neither copies nor frees
        /// the memory it points to.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanGetEventString")]
        public static extern System.IntPtr dll_xlCanGetEventString([In] byte[] messages_byteArray);

        /// <summary>
        /// mode is a plain int, so callers cast any enum value to int before the call, and the
        /// driver receives it as a 32-bit value.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelOutput")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelOutput(int portHandle, ulong accessMask, int mode);

        /// <summary>
        /// tx and txRq are both uint and are passed in that order. Swapping them at a call site
        /// still compiles, so the order must follow this signature.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelMode")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelMode(int portHandle, ulong accessMask, uint tx, uint txRq);

        /// <summary>
        /// Takes the port handle but no access mask. errorFrame and chipState are single bytes, so
        /// wider values must be narrowed to byte by the caller.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetReceiveMode")]
        public static extern XLDefine.XL_Status dll_xlCanSetReceiveMode(int portHandle, byte errorFrame, byte chipState);

        /// <summary>
        /// type, lineMode and resNet are three int arguments with nothing to tell them apart at
        /// compile time, so their order must match this signature exactly.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelTransceiver")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelTransceiver(int portHandle, ulong accessMask, int type, int lineMode, int resNet);

        /// <summary>
        /// chipParams carries the packed parameter structure as bytes. The next import sets the
        /// same kind of state from two raw bytes instead.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelParams")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelParams(int portHandle, ulong accessMask, [In] byte[] chipParams);

        /// <summary>
        /// btr0 and btr1 travel as two separate byte arguments, in that order, rather than inside a
        /// packed structure.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelParamsC200")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelParamsC200(int portHandle, ulong accessMask, byte btr0, byte btr1);

        /// <summary>
        /// bitrate is forwarded without any range or zero check, so any value, including 0, reaches
        /// the driver unchanged.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelBitrate")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelBitrate(int portHandle, ulong accessMask, uint bitrate);

        /// <summary>
        /// code, mask and idRange are three uint values applied to the channels in accessMask. No
        /// check here relates idRange to the other two.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelAcceptance")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelAcceptance(int portHandle, ulong accessMask, uint code, uint mask, uint idRange);

        /// <summary>
        /// first_id and last_id are passed in that order. Nothing here checks that first_id &lt;=
        /// last_id, so a reversed pair such as 0x200, 0x100 reaches the driver as given.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanAddAcceptanceRange")]
        public static extern XLDefine.XL_Status dll_xlCanAddAcceptanceRange(int portHandle, ulong accessMask, uint first_id, uint last_id);

        /// <summary>
        /// Has exactly the signature of xlCanAddAcceptanceRange, so a call site switches between
        /// adding and removing a range only by the method it names.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanRemoveAcceptanceRange")]
        public static extern XLDefine.XL_Status dll_xlCanRemoveAcceptanceRange(int portHandle, ulong accessMask, uint first_id, uint last_id);

        /// <summary>
        /// Takes the same idRange argument type as xlCanSetChannelAcceptance, applied to the
        /// channels in accessMask.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanResetAcceptance")]
        public static extern XLDefine.XL_Status dll_xlCanResetAcceptance(int portHandle, ulong accessMask, uint idRange);

        /// <summary>
        /// Returns only a status. No chip data comes back through this signature.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanRequestChipState")]
        public static extern XLDefine.XL_Status dll_xlCanRequestChipState(int portHandle, ulong accessMask);

        /// <summary>
        /// messageCount is both input and output. The caller's variable goes in as the number of
        /// packed events and afterwards holds whatever the driver wrote, so a loop that reuses the
        /// variable must reset it before each call.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanTransmit")]
        public static extern XLDefine.XL_Status dll_xlCanTransmit(int portHandle, ulong accessMask, ref uint messageCount, [In] byte[] messages_byteArray);

        /// <summary>
        /// Needs only the port handle and the channels in accessMask; no buffer is involved.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanFlushTransmitQueue")]
        public static extern XLDefine.XL_Status dll_xlCanFlushTransmitQueue(int portHandle, ulong accessMask);

        /// <summary>
        /// userHandle is a 16-bit ushort forwarded as given. The same parameter appears in each Eth
        /// import here that takes an access mask.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthTwinkleStatusLed")]
        public static extern XLDefine.XL_Status dll_xlEthTwinkleStatusLed(int portHandle, ulong accessMask, ushort userHandle);

        /// <summary>
        /// mode is forwarded as a raw uint with no validation.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthSetBypass")]
        public static extern XLDefine.XL_Status dll_xlEthSetBypass(int portHandle, ulong accessMask, ushort userHandle, uint mode);

        /// <summary>
        /// The driver reads configByteArray as a packed configuration structure, so its length must
        /// match that layout.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthSetConfig")]
        public static extern XLDefine.XL_Status dll_xlEthSetConfig(int portHandle, ulong accessMask, ushort userHandle, [In] byte[] configByteArray);

        /// <summary>
        /// Although the array is marked [In], the driver's output arrives in configByteArray
        /// because the pinned array is passed by pointer. The caller allocates it at the native
        /// structure's size before the call.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthGetConfig")]
        public static extern XLDefine.XL_Status dll_xlEthGetConfig(int portHandle, ulong accessMask, ushort userHandle, [In] byte[] configByteArray);

        /// <summary>
        /// data is pinned only for the duration of the call. The pointer the driver receives is
        /// valid only until this import returns.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthTransmit")]
        public static extern XLDefine.XL_Status dll_xlEthTransmit(int portHandle, ulong accessMask, ushort userHandle, [In] byte[] data);

        /// <summary>
        /// Takes no access mask, only the port handle and the buffer the driver writes into.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthReceive")]
        public static extern XLDefine.XL_Status dll_xlEthReceive(int portHandle, [In] byte[] eventBuffer);

        /// <summary>
        /// pxlClusterConfig is the configuration as packed bytes. Every Fr import here that
        /// exchanges a structure uses a byte array, so the layout is the caller's job.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetConfiguration")]
        public static extern XLDefine.XL_Status dll_xlFrSetConfiguration(int portHandle, ulong accessMask, [In] byte[] pxlClusterConfig);

        /// <summary>
        /// The channel configuration comes back in pxlFrChannelConfig through the pinned pointer,
        /// so the array must be allocated before the call.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrGetChannelConfiguration")]
        public static extern XLDefine.XL_Status dll_xlFrGetChannelConfiguration(int portHandle, ulong accessMask, [In] byte[] pxlFrChannelConfig);

        /// <summary>
        /// frMode is passed as a byte array here, not as a numeric mode value.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetMode")]
        public static extern XLDefine.XL_Status dll_xlFrSetMode(int portHandle, ulong accessMask, [In] byte[] frMode);

        /// <summary>
        /// EventBuffer is passed along with accessMask under the same pointer rules as the other
        /// buffers. Its size must match the native event structure.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrInitStartupAndSync")]
        public static extern XLDefine.XL_Status dll_xlFrInitStartupAndSync(int portHandle, ulong accessMask, [In] byte[] EventBuffer);

        /// <summary>
        /// frChannel and symbolWindowMask are two uint values passed in that order.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetupSymbolWindow")]
        public static extern XLDefine.XL_Status dll_xlFrSetupSymbolWindow(int portHandle, ulong accessMask, uint frChannel, uint symbolWindowMask);

        /// <summary>
        /// mode is a raw uint applied to the channels in accessMask.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrActivateSpy")]
        public static extern XLDefine.XL_Status dll_xlFrActivateSpy(int portHandle, ulong accessMask, uint mode);

        /// <summary>
        /// pHandle is a ref int, so the driver's value is written directly into the caller's int
        /// variable.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetTimerBaseNotify")]
        public static extern XLDefine.XL_Status dll_xlSetTimerBaseNotify(int portHandle, ref int pHandle);

        /// <summary>
        /// Takes no access mask. The driver writes one event into EventBuffer through its pinned
        /// pointer.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrReceive")]
        public static extern XLDefine.XL_Status dll_xlFrReceive(int portHandle, [In] byte[] EventBuffer);

        /// <summary>
        /// Here EventBuffer is the outgoing packed event, read by the driver during the call.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrTransmit")]
        public static extern XLDefine.XL_Status dll_xlFrTransmit(int portHandle, ulong accessMask, [In] byte[] EventBuffer);

        /// <summary>
        /// Same argument shape as xlFrSetupSymbolWindow: a channel value followed by a uint mode.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetTransceiverMode")]
        public static extern XLDefine.XL_Status dll_xlFrSetTransceiverMode(int portHandle, ulong accessMask, uint frChannel, uint mode);

        /// <summary>
        /// symbolWindow is one uint forwarded unchanged.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSendSymbolWindow")]
        public static extern XLDefine.XL_Status dll_xlFrSendSymbolWindow(int portHandle, ulong accessMask, uint symbolWindow);

        /// <summary>
        /// pAcceptanceFilter is the filter structure as packed bytes.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetAcceptanceFilter")]
        public static extern XLDefine.XL_Status dll_xlFrSetAcceptanceFilter(int portHandle, ulong accessMask, [In] byte[] pAcceptanceFilter);

        /// <summary>
        /// Has no arguments, so the returned status is its only result.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlOpenDriver")]
        public static extern XLDefine.XL_Status dll_xlOpenDriver();

        /// <summary>
        /// Has no arguments and returns only a status.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlCloseDriver")]
        public static extern XLDefine.XL_Status dll_xlCloseDriver();

        /// <summary>
        /// appName is marshaled as a null-terminated ANSI string, the DllImport default character
        /// set. hwType, hwIndex and hwChannel are written back through ref, while appChannel and
        /// busType are inputs only.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetApplConfig")]
        public static extern XLDefine.XL_Status dll_xlGetApplConfig(string appName, UInt32 appChannel, ref UInt32 hwType, ref UInt32 hwIndex, ref UInt32 hwChannel, UInt32 busType);

        /// <summary>
        /// Uses the same argument order as xlGetApplConfig, but every value is an input.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetApplConfig")]
        public static extern XLDefine.XL_Status dll_xlSetApplConfig(string appName, uint appChannel, uint hwType, uint hwIndex, uint hwChannel, uint busType);

        /// <summary>
        /// Returns a plain int instead of an XL_Status. Its hardware arguments are int, while the
        /// ApplConfig imports use uint, so values moved between them need casts.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetChannelIndex")]
        public static extern int dll_xlGetChannelIndex(int hwType, int hwIndex, int hwChannel);

        /// <summary>
        /// Returns a 64-bit ulong, the same type as every accessMask parameter in this class, so
        /// the result can be passed as an access mask without conversion.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetChannelMask")]
        public static extern ulong dll_xlGetChannelMask(int hwType, int hwIndex, int hwChannel);

        /// <summary>
        /// portHandle and permissionMask are ref, so the driver writes into both of the caller's
        /// variables. userName is an ANSI string, and rxQueueSize, xlInterfaceVersion and busType
        /// are inputs.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlOpenPort")]
        public static extern XLDefine.XL_Status dll_xlOpenPort(ref int portHandle, string userName, ulong accessMask, ref ulong permissionMask, uint rxQueueSize, uint xlInterfaceVersion, UInt32 busType);

        /// <summary>
        /// timerRate is a UInt32 forwarded unchanged for the given port.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetTimerRate")]
        public static extern XLDefine.XL_Status dll_xlSetTimerRate(int portHandle, UInt32 timerRate);

        /// <summary>
        /// Both timerChannelMask and timerRate are ref, so each can be changed by the driver and
        /// the caller must read them again after the call.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetTimerRateAndChannel")]
        public static extern XLDefine.XL_Status dll_xlSetTimerRateAndChannel(int portHandle, ref ulong timerChannelMask, ref uint timerRate);

        /// <summary>
        /// Takes only the port handle.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlResetClock")]
        public static extern XLDefine.XL_Status dll_xlResetClock(int portHandle);

        /// <summary>
        /// handle is written back through ref, and queueLevel is an input int.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetNotification")]
        public static extern XLDefine.XL_Status dll_xlSetNotification(int portHandle, ref int handle, int queueLevel);

        /// <summary>
        /// Takes only the port handle; the status is the only result.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlFlushReceiveQueue")]
        public static extern XLDefine.XL_Status dll_xlFlushReceiveQueue(int portHandle);

        /// <summary>
        /// level is an out value through ref, and its starting value is whatever the caller put in
        /// it.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetReceiveQueueLevel")]
        public static extern XLDefine.XL_Status dll_xlGetReceiveQueueLevel(int portHandle, ref int level);

        /// <summary>
        /// busType and flags are raw UInt32 values, passed after accessMask in this order.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlActivateChannel")]
        public static extern XLDefine.XL_Status dll_xlActivateChannel(int portHandle, ulong accessMask, UInt32 busType, UInt32 flags);

        /// <summary>
        /// EventCount goes in and comes back through the same variable. The array carries no
        /// length, so its size has to agree with the count the caller passes.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlReceive")]
        public static extern XLDefine.XL_Status dll_xlReceive(int portHandle, ref UInt32 EventCount, [In] byte[] messages_byteArray);

        /// <summary>
        /// xlEvent is one packed event. The result is a native string pointer that is not freed
        /// here, as with xlCanGetEventString.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetEventString")]
        public static extern System.IntPtr dll_xlGetEventString([In] byte[] xlEvent);

        /// <summary>
        /// Takes a short rather than an XL_Status, so callers cast the status themselves before
        /// asking for its text.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetErrorString")]
        public static extern System.IntPtr dll_xlGetErrorString(short status);

        /// <summary>
        /// time is a 64-bit ulong filled through ref.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetSyncTime")]
        public static extern XLDefine.XL_Status dll_xlGetSyncTime(int portHandle, ref ulong time);

        /// <summary>
        /// Needs only the port handle and the channels in accessMask.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGenerateSyncPulse")]
        public static extern XLDefine.XL_Status dll_xlGenerateSyncPulse(int portHandle, ulong accessMask);

        /// <summary>
        /// callSign is an ANSI string, and waitForFinish is passed as a uint rather than a bool.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlPopupHwConfig")]
        public static extern XLDefine.XL_Status dll_xlPopupHwConfig(string callSign, uint waitForFinish);

        /// <summary>
        /// byteArray receives the configuration structure through its pinned pointer, so it must be
        /// allocated at the native size first.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetDriverConfig")]
        public static extern XLDefine.XL_Status dll_xlGetDriverConfig([In] byte[] byteArray);

        /// <summary>
        /// Same shape as xlGetDriverConfig, with the same allocation rule for byteArray.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetRemoteDriverConfig")]
        public static extern XLDefine.XL_Status dll_xlGetRemoteDriverConfig([In] byte[] byteArray);

        /// <summary>
        /// accessMask chooses the channels, and no buffer is involved.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDeactivateChannel")]
        public static extern XLDefine.XL_Status dll_xlDeactivateChannel( int portHandle, ulong accessMask);

        /// <summary>
        /// Takes only the handle that the call closes.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlClosePort")]
        public static extern XLDefine.XL_Status dll_xlClosePort(int portHandle);

        /// <summary>
        /// licInfoArraySize is passed separately from byteArray. Nothing here checks it against
        /// byteArray.Length, so the caller keeps the two consistent.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetLicenseInfo")]
        public static extern XLDefine.XL_Status dll_xlGetLicenseInfo(ulong channelMask, [In] byte[] byteArray, uint licInfoArraySize);

        /// <summary>
        /// newValue is an input, and previousValue is written back through ref.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetGlobalTimeSync")]
        public static extern XLDefine.XL_Status dll_xlSetGlobalTimeSync(UInt32 newValue, ref UInt32 previousValue);

        /// <summary>
        /// boxCount is written into the caller's variable through ref.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetKeymanBoxes")]
        public static extern XLDefine.XL_Status dll_xlGetKeymanBoxes(ref UInt32 boxCount);

        /// <summary>
        /// boxMask and boxSerial are filled through ref. byteInfo is a ulong array, also blittable
        /// and pinned, so writes land directly in it.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetKeymanInfo")]
        public static extern XLDefine.XL_Status dll_xlGetKeymanInfo(UInt32 boxIndex, ref UInt32 boxMask, ref UInt32 boxSerial, [In] ulong[] byteInfo);

        /// <summary>
        /// inputMask, outputMask and highRangeMask are three UInt32 masks passed in that order.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetAnalogParameters")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetAnalogParameters(int portHandle, ulong accessMask, UInt32 inputMask, UInt32 outputMask, UInt32 highRangeMask);

        /// <summary>
        /// Takes four separate analog line values rather than an array, in the order analogLine1 to
        /// analogLine4.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetAnalogOutput")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetAnalogOutput(int portHandle, ulong accessMask, UInt32 analogLine1, UInt32 analogLine2, UInt32 analogLine3, UInt32 analogLine4);

        /// <summary>
        /// triggerMask, triggerLevel and triggerEventMode are forwarded unchanged in that order.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetAnalogTrigger")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetAnalogTrigger(int portHandle, ulong accessMask, UInt32 triggerMask, UInt32 triggerLevel, UInt32 triggerEventMode);

        /// <summary>
        /// Two UInt32 masks, inputMask then outputMask.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetDigitalParameters")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetDigitalParameters(int portHandle, ulong accessMask, UInt32 inputMask, UInt32 outputMask);

        /// <summary>
        /// outputMask and valuePattern are both UInt32, so swapping them compiles silently; the
        /// order must follow this signature.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetDigitalOutput")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetDigitalOutput(int portHandle, ulong accessMask, UInt32 outputMask, UInt32 valuePattern);

        /// <summary>
        /// frequency and val are passed as raw UInt32 values in that order.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetPWMOutput")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetPWMOutput(int portHandle, ulong accessMask, UInt32 frequency, UInt32 val);

        /// <summary>
        /// measurementInterval is one UInt32 with no range check here.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetMeasurementFrequency")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetMeasurementFrequency(int portHandle, ulong accessMask, UInt32 measurementInterval);

        /// <summary>
        /// Returns only a status; no measurement data comes back through this signature.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIORequestMeasurement")]
        public static extern XLDefine.XL_Status dll_xlDAIORequestMeasurement(int portHandle, ulong accessMask);

        /// <summary>
        /// Unlike the DAIO imports above, which take scalar arguments, the Io imports pass their
        /// settings as packed byte structures.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetTriggerMode")]
        public static extern XLDefine.XL_Status dll_xlIoSetTriggerMode(int portHandle, ulong accessMask, [In] byte[] pxlDaioTriggerMode);

        /// <summary>
        /// pxlDaioDigitalParams is read as a packed structure, so its length must match the native
        /// layout.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetDigitalOutput")]
        public static extern XLDefine.XL_Status dll_xlIoSetDigitalOutput(int portHandle, ulong accessMask, [In] byte[] pxlDaioDigitalParams);

        /// <summary>
        /// pxlDaioSetPort is the port configuration as packed bytes.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoConfigurePorts")]
        public static extern XLDefine.XL_Status dll_xlIoConfigurePorts(int portHandle, ulong accessMask, [In] byte[] pxlDaioSetPort);

        /// <summary>
        /// level is a uint forwarded unchanged.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetDigInThreshold")]
        public static extern XLDefine.XL_Status dll_xlIoSetDigInThreshold(int portHandle, ulong accessMask, uint level);
		
        /// <summary>
        /// Same signature as xlIoSetDigInThreshold, so the method name alone selects the target.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetDigOutLevel")]
        public static extern XLDefine.XL_Status dll_xlIoSetDigOutLevel(int portHandle, ulong accessMask, uint level);

        /// <summary>
        /// portTypeMask is a uint passed after accessMask.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoStartSampling")]
        public static extern XLDefine.XL_Status dll_xlIoStartSampling(int portHandle, ulong accessMask, uint portTypeMask);

        /// <summary>
        /// pxlDaioAnalogParams is the analog output structure as packed bytes.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetAnalogOutput")]
        public static extern XLDefine.XL_Status dll_xlIoSetAnalogOutput(int portHandle, ulong accessMask, [In] byte[] pxlDaioAnalogParams);

        /// <summary>
        /// The only import here whose parameter is a type from XLClass rather than a primitive,
        /// string or array. How that type is declared decides what the driver receives.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetChannelParams")]
        public static extern XLDefine.XL_Status dll_xlLinSetChannelParams(int portHandle, ulong accessMask, XLClass.xl_linStatPar_API linStatPar);

        /// <summary>
        /// DLC is a byte array read by the driver as a packed structure.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetDLC")]
        public static extern XLDefine.XL_Status dll_xlLinSetDLC(int portHandle, ulong accessMask, [In] byte[] DLC);

        /// <summary>
        /// checksum is a byte array here, while xlLinSetSlave takes a ushort checksum.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetChecksum")]
        public static extern XLDefine.XL_Status dll_xlLinSetChecksum(int portHandle, ulong accessMask, [In] byte[] checksum);

        /// <summary>
        /// data has no [In] attribute but is still a pinned byte array. dlc is a byte and checksum
        /// a ushort, passed after data.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetSlave")]
        public static extern XLDefine.XL_Status dll_xlLinSetSlave(int portHandle, ulong accessMask, byte linId, byte[] data, byte dlc, ushort checksum);

        /// <summary>
        /// linId is one byte, and flags is a uint.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSendRequest")]
        public static extern XLDefine.XL_Status dll_xlLinSendRequest(int portHandle, ulong accessMask, byte linId, uint flags);

        /// <summary>
        /// Needs only the port handle and accessMask.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinWakeUp")]
        public static extern XLDefine.XL_Status dll_xlLinWakeUp(int portHandle, ulong accessMask);

        /// <summary>
        /// flags comes before linId here, the reverse of xlLinSwitchSlave's linId-then-mode order,
        /// so call sites must follow each signature separately.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetSleepMode")]
        public static extern XLDefine.XL_Status dll_xlLinSetSleepMode(int portHandle, ulong accessMask, uint flags, byte linId);

        /// <summary>
        /// linId is a byte and mode a uint, in that order.
        /// </summary>
        [DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSwitchSlave")]
        public static extern XLDefine.XL_Status dll_xlLinSwitchSlave(int portHandle, ulong accessMask, byte linId, uint mode);






        //############################################################################
        // Internal helper functions
        //############################################################################
        public XLDefine.XL_Status internal_dll_xlA429Receive(int portHandle, byte[] event_byteArray)
        {
            // Passes the caller's array object on as it is, so the driver fills that same buffer
            // and no copy is made.
            return dll_xlA429Receive(portHandle, event_byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlA429Transmit(int portHandle, ulong accessMask, UInt32 msgCnt, ref UInt32 msgCntSent, byte[] messages_byteArray)
        {
            // Forwarding msgCntSent with ref keeps the caller's variable as the driver's write
            // target; a local copy here would drop the count.
            return dll_xlA429Transmit(portHandle, accessMask, msgCnt, ref msgCntSent, messages_byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlA429SetChannelParams(int portHandle, ulong accessMask, byte[] params_byteArray)
        {
            return dll_xlA429SetChannelParams(portHandle, accessMask, params_byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlCanFdSetConfiguration(int portHandle, ulong accessMask, byte[] CanFdConf)
        {
            return dll_xlCanFdSetConfiguration(portHandle, accessMask, CanFdConf);
        }
        public XLDefine.XL_Status internal_dll_xlCanTransmitEx(int portHandle, ulong accessMask, uint msgCount, ref uint messageCountSent, byte[] messages_byteArray)
        {
            // messageCountSent is forwarded by ref, so the count the driver reports reaches the
            // caller's variable.
            return dll_xlCanTransmitEx(portHandle, accessMask, msgCount, ref messageCountSent, messages_byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlCanReceive(int portHandle, byte[] messages_byteArray)
        {
            return dll_xlCanReceive(portHandle, messages_byteArray);
        }
        public System.IntPtr internal_dll_xlCanGetEventString(byte[] messages_byteArray)
        {
            // The raw pointer is returned unchanged, so converting it to text stays with the
            // caller.
            return dll_xlCanGetEventString(messages_byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetChannelOutput(int portHandle, ulong accessMask, int mode)
        {
            return dll_xlCanSetChannelOutput(portHandle, accessMask, mode);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetChannelMode(int portHandle, ulong accessMask, uint tx, uint txRq)
        {
            return dll_xlCanSetChannelMode(portHandle, accessMask, tx, txRq);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetReceiveMode(int portHandle, byte errorFrame, byte chipState)
        {
            // errorFrame and chipState keep their byte width all the way to the driver.
            return dll_xlCanSetReceiveMode(portHandle, errorFrame, chipState);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetChannelTransceiver(int portHandle, ulong accessMask, int type, int lineMode, int resNet)
        {
            return dll_xlCanSetChannelTransceiver(portHandle, accessMask, type, lineMode, resNet);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetChannelParams(int portHandle, ulong accessMask, byte[] chipParams)
        {
            return dll_xlCanSetChannelParams(portHandle, accessMask, chipParams);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetChannelParamsC200(int portHandle, ulong accessMask, byte btr0, byte btr1)
        {
            // Both bytes are forwarded in the same order, btr0 then btr1.
            return dll_xlCanSetChannelParamsC200(portHandle, accessMask, btr0, btr1);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetChannelBitrate(int portHandle, ulong accessMask, uint bitrate)
        {
            return dll_xlCanSetChannelBitrate(portHandle, accessMask, bitrate);
        }
        public XLDefine.XL_Status internal_dll_xlCanSetChannelAcceptance(int portHandle, ulong accessMask, uint code, uint mask, uint idRange)
        {
            return dll_xlCanSetChannelAcceptance(portHandle, accessMask, code, mask, idRange);
        }
        public XLDefine.XL_Status internal_dll_xlCanAddAcceptanceRange(int portHandle, ulong accessMask, uint first_id, uint last_id)
        {
            return dll_xlCanAddAcceptanceRange(portHandle, accessMask, first_id, last_id);
        }
        public XLDefine.XL_Status internal_dll_xlCanRemoveAcceptanceRange(int portHandle, ulong accessMask, uint first_id, uint last_id)
        {
            return dll_xlCanRemoveAcceptanceRange(portHandle, accessMask, first_id, last_id);
        }
        public XLDefine.XL_Status internal_dll_xlCanResetAcceptance(int portHandle, ulong accessMask, uint idRange)
        {
            return dll_xlCanResetAcceptance(portHandle, accessMask, idRange);
        }
        public XLDefine.XL_Status internal_dll_xlCanRequestChipState(int portHandle, ulong accessMask)
        {
            return dll_xlCanRequestChipState(portHandle, accessMask);
        }
        public XLDefine.XL_Status internal_dll_xlCanTransmit(int portHandle, ulong accessMask, ref uint messageCount, byte[] messages_byteArray)
        {
            // messageCount stays a ref all the way down, so the caller's variable is both the
            // request and the reply.
            return dll_xlCanTransmit(portHandle, accessMask, ref messageCount, messages_byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlCanFlushTransmitQueue(int portHandle, ulong accessMask)
        {
            return dll_xlCanFlushTransmitQueue(portHandle, accessMask);
        }
        public XLDefine.XL_Status internal_dll_xlEthTwinkleStatusLed(int portHandle, ulong accessMask, ushort userHandle)
        {
            return dll_xlEthTwinkleStatusLed(portHandle, accessMask, userHandle);
        }
        public XLDefine.XL_Status internal_dll_xlEthSetBypass(int portHandle, ulong accessMask, ushort userHandle, uint mode)
        {
            return dll_xlEthSetBypass(portHandle, accessMask, userHandle, mode);
        }
        public XLDefine.XL_Status internal_dll_xlEthSetConfig(int portHandle, ulong accessMask, ushort userHandle, byte[] config)
        {
            return dll_xlEthSetConfig(portHandle, accessMask, userHandle, config);
        }
        public XLDefine.XL_Status internal_dll_xlEthGetConfig(int portHandle, ulong accessMask, ushort userHandle, byte[] config)
        {
            // The caller's config array is handed on as is, so the driver's output appears in it
            // after return.
            return dll_xlEthGetConfig(portHandle, accessMask, userHandle, config);
        }
        public XLDefine.XL_Status internal_dll_xlEthTransmit(int portHandle, ulong accessMask, ushort userHandle, byte[] data)
        {
            return dll_xlEthTransmit(portHandle, accessMask, userHandle, data);
        }
        public XLDefine.XL_Status internal_dll_xlEthReceive(int portHandle, byte[] eventBuffer)
        {
            // eventBuffer is passed through as is, so the received event ends up in the caller's
            // array.
            return dll_xlEthReceive(portHandle, eventBuffer);
        }

        public XLDefine.XL_Status internal_dll_xlFrSetConfiguration(int portHandle, ulong accessMask, byte[] pxlClusterConfig)
        {
            return dll_xlFrSetConfiguration(portHandle, accessMask, pxlClusterConfig);
        }
        public XLDefine.XL_Status internal_dll_xlFrSetMode(int portHandle, ulong accessMask, byte[] frMode)
        {
            return dll_xlFrSetMode(portHandle, accessMask, frMode);
        }
        public XLDefine.XL_Status internal_dll_xlFrInitStartupAndSync(int portHandle, ulong accessMask, byte[] EventBuffer)
        {
            return dll_xlFrInitStartupAndSync(portHandle, accessMask, EventBuffer);
        }
        public XLDefine.XL_Status internal_dll_xlFrSetupSymbolWindow(int portHandle, ulong accessMask, uint frChannel, uint symbolWindowMask)
        {
            return dll_xlFrSetupSymbolWindow(portHandle, accessMask, frChannel, symbolWindowMask);
        }
        public XLDefine.XL_Status internal_dll_xlFrReceive(int portHandle, byte[] EventBuffer)
        {
            return dll_xlFrReceive(portHandle, EventBuffer);
        }
        public XLDefine.XL_Status internal_dll_xlFrTransmit(int portHandle, ulong accessMask, byte[] EventBuffer)
        {
            return dll_xlFrTransmit(portHandle, accessMask, EventBuffer);
        }
        public XLDefine.XL_Status internal_dll_xlFrSetTransceiverMode(int portHandle, ulong accessMask, uint frChannel, uint mode)
        {
            return dll_xlFrSetTransceiverMode(portHandle, accessMask, frChannel, mode);
        }
        public XLDefine.XL_Status internal_dll_xlFrSendSymbolWindow(int portHandle, ulong accessMask, uint symbolWindow)
        {
            return dll_xlFrSendSymbolWindow(portHandle, accessMask, symbolWindow);
        }
        public XLDefine.XL_Status internal_dll_xlFrActivateSpy(int portHandle, ulong accessMask, uint mode)
        {
            return dll_xlFrActivateSpy(portHandle, accessMask, mode);
        }
        public XLDefine.XL_Status internal_dll_xlSetTimerBaseNotify(int portHandle, ref int pHandle)
        {
            // pHandle stays a ref, so the value the driver writes reaches the caller's int.
            return dll_xlSetTimerBaseNotify(portHandle, ref pHandle);
        }
        public XLDefine.XL_Status internal_dll_xlFrGetChannelConfiguration(int portHandle, ulong accessMask, byte[] pxlFrChannelConfig)
        {
            return dll_xlFrGetChannelConfiguration(portHandle, accessMask, pxlFrChannelConfig);
        }
        public XLDefine.XL_Status internal_dll_xlFrSetAcceptanceFilter(int portHandle, ulong accessMask, byte[] pAcceptanceFilter)
        {
            return dll_xlFrSetAcceptanceFilter(portHandle, accessMask, pAcceptanceFilter);
        }
        public XLDefine.XL_Status internal_dll_xlOpenDriver()
        {
            return dll_xlOpenDriver();
        }
        public XLDefine.XL_Status internal_dll_xlCloseDriver()
        {
            return dll_xlCloseDriver();
        }
        public XLDefine.XL_Status internal_dll_xlGetApplConfig(string appName, UInt32 appChannel, ref UInt32 hwType, ref UInt32 hwIndex, ref UInt32 hwChannel, UInt32 busType)
        {
            // All three ref outputs are forwarded by ref, so the caller sees the driver's hwType,
            // hwIndex and hwChannel after return.
            return dll_xlGetApplConfig(appName, appChannel, ref hwType, ref hwIndex, ref hwChannel, busType);
        }
        public XLDefine.XL_Status internal_dll_xlSetApplConfig(string appName, uint appChannel, uint hwType, uint hwIndex, uint hwChannel, uint busType)
        {
            return dll_xlSetApplConfig(appName, appChannel, hwType, hwIndex, hwChannel, busType);
        }
        public int internal_dll_xlGetChannelIndex(int hwType, int hwIndex, int hwChannel)
        {
            // The int result is returned unchanged; it is the value itself, not a status.
            return dll_xlGetChannelIndex(hwType, hwIndex, hwChannel);
        }
        public ulong internal_dll_xlGetChannelMask(int hwType, int hwIndex, int hwChannel)
        {
            // The 64-bit mask is returned unchanged, ready for use as an accessMask argument.
            return dll_xlGetChannelMask(hwType, hwIndex, hwChannel);
        }
        public XLDefine.XL_Status internal_dll_xlOpenPort(ref int portHandle, string userName, ulong accessMask, ref ulong permissionMask, uint rxQueueSize, uint xlInterfaceVersion, UInt32 busType)
        {
            // portHandle and permissionMask are forwarded by ref, so the driver's writes land in
            // the caller's variables.
            return dll_xlOpenPort(ref portHandle, userName, accessMask, ref permissionMask, rxQueueSize, xlInterfaceVersion, busType);
        }
        public XLDefine.XL_Status internal_dll_xlSetTimerRate(int portHandle, UInt32 timerRate)
        {
            return dll_xlSetTimerRate(portHandle, timerRate);
        }
        public XLDefine.XL_Status internal_dll_xlSetTimerRateAndChannel(int portHandle, ref ulong timerChannelMask, ref uint timerRate)
        {
            // Both ref parameters are forwarded by ref, so any change the driver makes reaches the
            // caller.
            return dll_xlSetTimerRateAndChannel(portHandle, ref timerChannelMask, ref timerRate);
        }
        public XLDefine.XL_Status internal_dll_xlResetClock(int portHandle)
        {
            return dll_xlResetClock(portHandle);
        }
        public XLDefine.XL_Status internal_dll_xlSetNotification(int portHandle, ref int handle, int queueLevel)
        {
            // handle is forwarded by ref, so the value the driver writes reaches the caller.
            return dll_xlSetNotification(portHandle, ref handle, queueLevel);
        }
        public XLDefine.XL_Status internal_dll_xlFlushReceiveQueue(int portHandle)
        {
            return dll_xlFlushReceiveQueue(portHandle);
        }
        public XLDefine.XL_Status internal_dll_xlGetReceiveQueueLevel(int portHandle, ref int level)
        {
            // level is forwarded by ref, so the value the driver writes reaches the caller.
            return dll_xlGetReceiveQueueLevel(portHandle, ref level);
        }
        public XLDefine.XL_Status internal_dll_xlActivateChannel(int portHandle, ulong accessMask, UInt32 busType, UInt32 flags)
        {
            return dll_xlActivateChannel(portHandle, accessMask, busType, flags);
        }
        public XLDefine.XL_Status internal_dll_xlReceive(int portHandle, ref UInt32 EventCount, byte[] messages_byteArray)
        {
            // EventCount is forwarded by ref, so the caller reads the driver's count from its own
            // variable after return.
            return dll_xlReceive(portHandle, ref EventCount, messages_byteArray);
        }
        public System.IntPtr internal_dll_xlGetEventString(byte[] xlEvent)
        {
            return dll_xlGetEventString(xlEvent);
        }
        public System.IntPtr internal_dll_xlGetErrorString(short status)
        {
            // status must already be cast to short by the caller, since this method's parameter is
            // a short.
            return dll_xlGetErrorString(status);
        }
        public XLDefine.XL_Status internal_dll_xlGetSyncTime(int portHandle, ref ulong time)
        {
            return dll_xlGetSyncTime(portHandle, ref time);
        }
        public XLDefine.XL_Status internal_dll_xlGenerateSyncPulse(int portHandle, ulong accessMask)
        {
            return dll_xlGenerateSyncPulse(portHandle, accessMask);
        }
        public XLDefine.XL_Status internal_dll_xlPopupHwConfig(string callSign, uint waitForFinish)
        {
            return dll_xlPopupHwConfig(callSign, waitForFinish);
        }
        public XLDefine.XL_Status internal_dll_xlGetDriverConfig(byte[] byteArray)
        {
            return dll_xlGetDriverConfig(byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlGetRemoteDriverConfig(byte[] byteArray)
        {
            return dll_xlGetRemoteDriverConfig(byteArray);
        }
        public XLDefine.XL_Status internal_dll_xlDeactivateChannel(int portHandle, ulong accessMask)
        {
            return dll_xlDeactivateChannel(portHandle, accessMask);
        }
        public XLDefine.XL_Status internal_dll_xlClosePort(int portHandle)
        {
            return dll_xlClosePort(portHandle);
        }
        public XLDefine.XL_Status internal_dll_xlGetLicenseInfo(ulong channelMask, byte[] byteArray, uint licInfoArraySize)
        {
            // licInfoArraySize is forwarded unchanged, with no comparison against
            // byteArray.Length.
            return dll_xlGetLicenseInfo(channelMask, byteArray, licInfoArraySize);
        }
        public XLDefine.XL_Status internal_dll_xlSetGlobalTimeSync(UInt32 newValue, ref UInt32 previousValue)
        {
            // previousValue is forwarded by ref, so the caller receives the driver's written
            // value.
            return dll_xlSetGlobalTimeSync(newValue, ref previousValue);
        }
        public XLDefine.XL_Status internal_dll_xlGetKeymanBoxes(ref UInt32 boxCount)
        {
            // boxCount is forwarded by ref, so the driver's count lands in the caller's variable.
            return dll_xlGetKeymanBoxes(ref boxCount);
        }
        public XLDefine.XL_Status internal_dll_xlGetKeymanInfo(UInt32 boxIndex, ref UInt32 boxMask, ref UInt32 boxSerial, ulong[] byteInfo)
        {
            // boxMask and boxSerial are forwarded by ref, and byteInfo is passed on as the same
            // pinned array.
            return dll_xlGetKeymanInfo(boxIndex, ref boxMask, ref boxSerial, byteInfo);
        }
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogParameters(int portHandle, ulong accessMask, UInt32 inputMask, UInt32 outputMask, UInt32 highRangeMask)
        {
            return dll_xlDAIOSetAnalogParameters(portHandle, accessMask, inputMask, outputMask, highRangeMask);
        }
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogOutput(int portHandle, ulong accessMask, UInt32 analogLine1, UInt32 analogLine2, UInt32 analogLine3, UInt32 analogLine4)
        {
            return dll_xlDAIOSetAnalogOutput(portHandle, accessMask, analogLine1, analogLine2, analogLine3, analogLine4);
        }
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogTrigger(int portHandle, ulong accessMask, UInt32 triggerMask, UInt32 triggerLevel, UInt32 triggerEventMode)
        {
            return dll_xlDAIOSetAnalogTrigger(portHandle, accessMask, triggerMask, triggerLevel, triggerEventMode);
        }
        public XLDefine.XL_Status internal_dll_xlDAIOSetDigitalParameters(int portHandle, ulong accessMask, UInt32 inputMask, UInt32 outputMask)
        {
            return dll_xlDAIOSetDigitalParameters(portHandle, accessMask, inputMask, outputMask);
        }
        public XLDefine.XL_Status internal_dll_xlDAIOSetDigitalOutput(int portHandle, ulong accessMask, UInt32 outputMask, UInt32 valuePattern)
        {
            return dll_xlDAIOSetDigitalOutput(portHandle, accessMask, outputMask, valuePattern);
        }
        public XLDefine.XL_Status internal_dll_xlDAIOSetPWMOutput(int portHandle, ulong accessMask, UInt32 frequency, UInt32 val)
        {
            return dll_xlDAIOSetPWMOutput(portHandle, accessMask, frequency, val);
        }
        public XLDefine.XL_Status internal_dll_xlDAIOSetMeasurementFrequency(int portHandle, ulong accessMask, UInt32 measurementInterval)
        {
            return dll_xlDAIOSetMeasurementFrequency(portHandle, accessMask, measurementInterval);
        }
        public XLDefine.XL_Status internal_dll_xlDAIORequestMeasurement(int portHandle, ulong accessMask)
        {
            return dll_xlDAIORequestMeasurement(portHandle, accessMask);
        }
        public XLDefine.XL_Status internal_dll_xlIoSetTriggerMode(int portHandle, ulong accessMask, byte[] pxlDaioTriggerMode)
        {
            return dll_xlIoSetTriggerMode(portHandle, accessMask, pxlDaioTriggerMode);
        }
        public XLDefine.XL_Status internal_dll_xlIoSetDigitalOutput(int portHandle, ulong accessMask, byte[] pxlDaioDigitalParams)
        {
            return dll_xlIoSetDigitalOutput(portHandle, accessMask, pxlDaioDigitalParams);
        }
        public XLDefine.XL_Status internal_dll_xlIoConfigurePorts(int portHandle, ulong accessMask, byte[] pxlDaioSetPort)
        {
            return dll_xlIoConfigurePorts(portHandle, accessMask, pxlDaioSetPort);
        }
        public XLDefine.XL_Status internal_dll_xlIoSetDigInThreshold(int portHandle, ulong accessMask, uint level)
        {
            return dll_xlIoSetDigInThreshold(portHandle, accessMask, level);
        }
        public XLDefine.XL_Status internal_dll_xlIoSetDigOutLevel(int portHandle, ulong accessMask, uint level)
        {
            return dll_xlIoSetDigOutLevel(portHandle, accessMask, level);
        }
        public XLDefine.XL_Status internal_dll_xlIoStartSampling(int portHandle, ulong accessMask, uint portTypeMask)
        {
            return dll_xlIoStartSampling(portHandle, accessMask, portTypeMask);
        }
        public XLDefine.XL_Status internal_dll_xlIoSetAnalogOutput(int portHandle, ulong accessMask, byte[] pxlDaioAnalogParams)
        {
            return dll_xlIoSetAnalogOutput(portHandle, accessMask, pxlDaioAnalogParams);
        }
        public XLDefine.XL_Status internal_dll_xlLinSetChannelParams(int portHandle, ulong accessMask, XLClass.xl_linStatPar_API linStatPar)
        {
            // linStatPar is forwarded exactly as the import declares it.
            return dll_xlLinSetChannelParams(portHandle, accessMask, linStatPar);
        }
        public XLDefine.XL_Status internal_dll_xlLinSetDLC(int portHandle, ulong accessMask, byte[] DLC)
        {
            return dll_xlLinSetDLC(portHandle, accessMask, DLC);
        }
        public XLDefine.XL_Status internal_dll_xlLinSetChecksum(int portHandle, ulong accessMask, byte[] checksum)
        {
            return dll_xlLinSetChecksum(portHandle, accessMask, checksum);
        }
        public XLDefine.XL_Status internal_dll_xlLinSetSlave(int portHandle, ulong accessMask, byte linId, byte[] data, byte dlc, ushort checksum)
        {
            // Argument order, linId, data, dlc then checksum, matches the import one for one.
            return dll_xlLinSetSlave(portHandle, accessMask, linId, data, dlc, checksum);
        }
        public XLDefine.XL_Status internal_dll_xlLinSendRequest(int portHandle, ulong accessMask, byte linId, uint flags)
        {
            return dll_xlLinSendRequest(portHandle, accessMask, linId, flags);
        }
        public XLDefine.XL_Status internal_dll_xlLinWakeUp(int portHandle, ulong accessMask)
        {
            return dll_xlLinWakeUp(portHandle, accessMask);
        }
        public XLDefine.XL_Status internal_dll_xlLinSetSleepMode(int portHandle, ulong accessMask, uint flags, byte linId)
        {
            // flags and linId are forwarded in the import's order, flags first.
            return dll_xlLinSetSleepMode(portHandle, accessMask, flags, linId);
        }
        public XLDefine.XL_Status internal_dll_xlLinSwitchSlave(int portHandle, ulong accessMask, byte linId, uint mode)
        {
            // linId and mode are forwarded in the import's order, linId first.
            return dll_xlLinSwitchSlave(portHandle, accessMask, linId, mode);
        }
    }
}
