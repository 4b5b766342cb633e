/*
 * Exposes the native vxlapi64.dll library to managed code in two layers. C_XLapiFunctions64
 * declares one public static extern method per exported function through DllImport, giving each
 * dll_-prefixed managed name its real export name. It then implements I_XLapiFunctions with
 * instance methods that pass every argument unchanged to the matching extern and return its
 * result, so code holding an I_XLapiFunctions reference reaches the library without calling the
 * static externs. No managed state is kept: port handles, masks, counts and event buffers belong
 * to the caller and are passed through on every call. This layer adds no call order, checks or
 * error handling of its own.
 */
namespace vxlapi_NET
{
    #region XLDriver interface declaration
    /// <summary>
    /// Interface used to create different classe instances
    /// </summary>
    interface I_XLapiFunctions
    {
        // A429
        XLDefine.XL_Status internal_dll_xlA429Receive(System.Int32 portHandle, System.Byte[] event_byteArray);
        /// <summary>
        /// Takes both a count by value and a second count by reference, so an implementation can
        /// hand back through msgCntSent a value separate from msgCnt. The caller reads that value
        /// only after the call returns.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlA429Transmit(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 msgCnt, ref System.UInt32 msgCntSent, System.Byte[] messages_byteArray);
        /// <summary>
        /// Channel parameters travel as a raw byte array, and nothing in this contract carries the
        /// array's length. The caller must lay out and size the bytes to match what the native side
        /// reads.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlA429SetChannelParams(System.Int32 portHandle, System.UInt64 accessMask, System.Byte[] params_byteArray);

        // CAN
        XLDefine.XL_Status internal_dll_xlCanFdSetConfiguration(System.Int32 portHandle, System.UInt64 accessMask, System.Byte[] CanFdConf);
        /// <summary>
        /// Differs from xlCanTransmit further down in how counts travel. Here the request count
        /// goes in by value and a result comes back through messageCountSent, whereas xlCanTransmit
        /// uses one ref count for both directions.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanTransmitEx(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 msgCount, ref System.UInt32 messageCountSent, System.Byte[] messages_byteArray);
        //---
        XLDefine.XL_Status internal_dll_xlCanReceive(System.Int32 portHandle, System.Byte[] messages_byteArray);
        /// <summary>
        /// Returns an IntPtr rather than a string, so the interop layer never tries to free the
        /// native text. Turning the pointer into a managed string is left to the caller.
        /// </summary>
        System.IntPtr internal_dll_xlCanGetEventString(System.Byte[] messages_byteArray);
        //---
        XLDefine.XL_Status internal_dll_xlCanSetChannelOutput(System.Int32 portHandle, System.UInt64 accessMask, System.Int32 mode);
        /// <summary>
        /// tx and txRq are plain unsigned values handed to the native call. No range check on them
        /// exists at this layer.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanSetChannelMode(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 tx, System.UInt32 txRq);
        /// <summary>
        /// Unlike its CAN neighbours, this takes no accessMask, so the setting is addressed by port
        /// handle alone. errorFrame and chipState are single bytes, limited to 0 through 255.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanSetReceiveMode(System.Int32 portHandle, System.Byte errorFrame, System.Byte chipState);
        /// <summary>
        /// type, lineMode and resNet are signed 32-bit values, unlike the unsigned mode arguments
        /// of most setters here. A negative value supplied by a caller passes through unchanged.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanSetChannelTransceiver(System.Int32 portHandle, System.UInt64 accessMask, System.Int32 type, System.Int32 lineMode, System.Int32 resNet);
        /// <summary>
        /// chipParams is a byte image of a native parameter block, and its length never crosses the
        /// call. The array must therefore be at least as long as the block the native side reads.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanSetChannelParams(System.Int32 portHandle, System.UInt64 accessMask, System.Byte[] chipParams);
        /// <summary>
        /// The two timing bytes go as separate byte arguments rather than inside an array, so no
        /// buffer layout is involved. Each value is limited to 0 through 255.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanSetChannelParamsC200(System.Int32 portHandle, System.UInt64 accessMask, System.Byte btr0, System.Byte btr1);
        /// <summary>
        /// The bitrate is one unsigned 32-bit value, so anything up to 4294967295 fits. It is
        /// neither converted nor validated in this layer.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanSetChannelBitrate(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 bitrate);
        /// <summary>
        /// code, mask and idRange are forwarded as three independent 32-bit values. This contract
        /// does not relate them to each other.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanSetChannelAcceptance(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 code, System.UInt32 mask, System.UInt32 idRange);
        /// <summary>
        /// first_id and last_id go through unchanged and unordered. Nothing here swaps them or
        /// checks that first_id is not above last_id.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanAddAcceptanceRange(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 first_id, System.UInt32 last_id);
        /// <summary>
        /// Has the same argument shape as the add call. Any matching against ranges added earlier
        /// happens beyond this layer, since neither call inspects its bounds.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanRemoveAcceptanceRange(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 first_id, System.UInt32 last_id);
        /// <summary>
        /// Takes only idRange besides the handle and mask, with no id bounds.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanResetAcceptance(System.Int32 portHandle, System.UInt64 accessMask, System.UInt32 idRange);
        /// <summary>
        /// Only the call status comes back. Nothing this request produces is returned through its
        /// arguments.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanRequestChipState(System.Int32 portHandle, System.UInt64 accessMask);
        /// <summary>
        /// messageCount is passed by reference, so one variable carries the count in and whatever
        /// the native side writes back out. A caller that reuses the variable across calls sees the
        /// last written value, not its original one.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanTransmit(System.Int32 portHandle, System.UInt64 accessMask, ref System.UInt32 messageCount, System.Byte[] messages_byteArray);
        /// <summary>
        /// Needs only the handle and mask, and returns only the call status.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCanFlushTransmitQueue(System.Int32 portHandle, System.UInt64 accessMask);

        // Ethernet
        XLDefine.XL_Status internal_dll_xlEthTwinkleStatusLed(System.Int32 portHandle, System.UInt64 accessMask, System.UInt16 userHandle);
        /// <summary>
        /// userHandle is a 16-bit value threaded through every Ethernet call in this group except
        /// the receive. mode is a 32-bit unsigned value.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlEthSetBypass(System.Int32 portHandle, System.UInt64 accessMask, System.UInt16 userHandle, System.UInt32 mode);
        /// <summary>
        /// config is read from the caller's array, which must already hold the complete native
        /// configuration image because no length is passed.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlEthSetConfig(System.Int32 portHandle, System.UInt64 accessMask, System.UInt16 userHandle, System.Byte[] config);
        /// <summary>
        /// Uses the same array type as the setter, but the array is filled by the native side.
        /// Because a byte array is pinned rather than copied, bytes written there are visible in
        /// the caller's array after return.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlEthGetConfig(System.Int32 portHandle, System.UInt64 accessMask, System.UInt16 userHandle, System.Byte[] config);
        /// <summary>
        /// data carries the frame bytes with no separate length argument. Any length the native
        /// side uses must come from the bytes themselves or from a fixed size.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlEthTransmit(System.Int32 portHandle, System.UInt64 accessMask, System.UInt16 userHandle, System.Byte[] data);
        /// <summary>
        /// Unlike the other Ethernet calls, this takes no mask or userHandle. eventBuffer receives
        /// data and must be large enough for what the native side writes.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlEthReceive(System.Int32 portHandle, System.Byte[] eventBuffer);

        // FlexRay
        XLDefine.XL_Status internal_dll_xlFrSetConfiguration(int portHandle, ulong accessMask, byte[] pxlClusterConfig);
        /// <summary>
        /// The FlexRay declarations use the int, ulong and byte[] keyword aliases, while earlier
        /// groups write System.Int32 and the like. Both spellings denote the same types, so
        /// implementations match either form.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrSetMode(int portHandle, ulong accessMask, byte[] frMode);
        /// <summary>
        /// EventBuffer is a pinned byte array, so the native side both reads from and can write
        /// into the caller's own array during this call.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrInitStartupAndSync(int portHandle, ulong accessMask, byte[] EventBuffer);
        /// <summary>
        /// frChannel and symbolWindowMask are separate unsigned 32-bit values forwarded untouched.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrSetupSymbolWindow(int portHandle, ulong accessMask, uint frChannel, uint symbolWindowMask);
        /// <summary>
        /// Receive takes no mask. The event lands in EventBuffer, whose size the caller fixes
        /// beforehand.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrReceive(int portHandle, byte[] EventBuffer);
        /// <summary>
        /// The frame description is read from EventBuffer, and the status is the only result.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrTransmit(int portHandle, ulong accessMask, byte[] EventBuffer);
        /// <summary>
        /// frChannel and mode stay separate unsigned values; nothing here combines them into a
        /// mask.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrSetTransceiverMode(int portHandle, ulong accessMask, uint frChannel, uint mode);
        /// <summary>
        /// symbolWindow goes to the native side as one unsigned value.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrSendSymbolWindow(int portHandle, ulong accessMask, uint symbolWindow);
        /// <summary>
        /// mode is forwarded as given, and only the status comes back.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrActivateSpy(int portHandle, ulong accessMask, uint mode);
        /// <summary>
        /// Sits with FlexRay but has no Fr prefix. pHandle is by reference, so the native side can
        /// read the caller's value and write a handle back that the caller sees after return.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlSetTimerBaseNotify(int portHandle, ref System.Int32 pHandle);
        /// <summary>
        /// The channel configuration is written into pxlFrChannelConfig. The caller sizes the array
        /// beforehand and decodes its bytes afterwards.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrGetChannelConfiguration(int portHandle, ulong accessMask, byte[] pxlFrChannelConfig);
        /// <summary>
        /// pAcceptanceFilter is handed over as raw bytes, so the filter fields must already be
        /// serialized in the native layout.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFrSetAcceptanceFilter(int portHandle, ulong accessMask, byte[] pAcceptanceFilter);

        // Driver
        XLDefine.XL_Status internal_dll_xlOpenDriver();
        /// <summary>
        /// Counterpart of xlOpenDriver. This contract enforces no pairing, so balancing open and
        /// close calls is up to the caller.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlCloseDriver();
        /// <summary>
        /// appName, appChannel and busType are inputs only. hwType, hwIndex and hwChannel are by
        /// reference, so after return they hold whatever the native side left in them.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetApplConfig(System.String appName, System.UInt32 appChannel, ref System.UInt32 hwType, ref System.UInt32 hwIndex, ref System.UInt32 hwChannel, System.UInt32 busType);
        /// <summary>
        /// Has the same parameters as the getter, but all by value, so nothing is written back to
        /// the caller and the status is the only output.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlSetApplConfig(System.String appName, System.UInt32 appChannel, System.UInt32 hwType, System.UInt32 hwIndex, System.UInt32 hwChannel, System.UInt32 busType);
        /// <summary>
        /// Whatever the native side writes into portHandle and permissionMask is visible to the
        /// caller, while the other arguments are inputs. The Int32 handle obtained this way is the
        /// portHandle type every port-based method in this interface takes.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlOpenPort(ref System.Int32 portHandle, System.String userName, System.UInt64 accessMask, ref System.UInt64 permissionMask, System.UInt32 rxQueueSize, System.UInt32 xlInterfaceVersion, System.UInt32 busType);
        /// <summary>
        /// timerRate goes in by value here, whereas xlSetTimerRateAndChannel below takes it by
        /// reference.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlSetTimerRate(System.Int32 portHandle, System.UInt32 timerRate);
        /// <summary>
        /// timerChannelMask and timerRate are both by reference, so the native side may adjust
        /// either, and the caller sees the adjusted values after return.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlSetTimerRateAndChannel(System.Int32 portHandle, ref System.UInt64 timerChannelMask, ref System.UInt32 timerRate);
        /// <summary>
        /// Needs only the port handle.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlResetClock(System.Int32 portHandle);
        /// <summary>
        /// handle is by reference and can receive a value from the native side. queueLevel is a
        /// signed int, unlike most counts in this interface.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlSetNotification(System.Int32 portHandle, ref System.Int32 handle, int queueLevel);
        /// <summary>
        /// Takes only the port handle, so the flush applies per port rather than per channel mask.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlFlushReceiveQueue(System.Int32 portHandle);
        /// <summary>
        /// level is by reference and holds the value the native side writes once the call returns.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetReceiveQueueLevel(System.Int32 portHandle, ref System.Int32 level);
        /// <summary>
        /// busType and flags are unsigned 32-bit values passed to the native side unchanged.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlActivateChannel(System.Int32 portHandle, System.UInt64 accessMask, uint busType, uint flags);
        /// <summary>
        /// EventCount travels both ways: the caller sets it and reads back whatever the native side
        /// writes. messages_byteArray must be sized to match what the native side will write into
        /// it.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlReceive(System.Int32 portHandle, ref System.UInt32 EventCount, System.Byte[] messages_byteArray);
        /// <summary>
        /// Returns a plain int instead of an XL_Status, so there is no status to check; the caller
        /// can only judge the returned number itself.
        /// </summary>
        int internal_dll_xlGetChannelIndex(System.Int32 hwType, System.Int32 hwIndex, System.Int32 hwChannel);
        /// <summary>
        /// Returns the mask directly as an unsigned 64-bit value, the same width as the accessMask
        /// parameters elsewhere, so the result can be passed on as an accessMask without
        /// conversion.
        /// </summary>
        System.UInt64 internal_dll_xlGetChannelMask(int hwType, int hwIndex, int hwChannel);
        /// <summary>
        /// Takes a raw event byte array and returns a pointer to text rather than a status. The
        /// pointer is not freed by the interop layer.
        /// </summary>
        System.IntPtr internal_dll_xlGetEventString(System.Byte[] xlEvent);
        /// <summary>
        /// status is a 16-bit short rather than an XL_Status, so a caller holding an XL_Status must
        /// cast it before the call.
        /// </summary>
        System.IntPtr internal_dll_xlGetErrorString(short status);
        /// <summary>
        /// time is by reference, so the 64-bit value written by the native side is read after
        /// return.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetSyncTime(System.Int32 portHandle, ref System.UInt64 time);
        /// <summary>
        /// Takes only a handle and mask, and returns only the status.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGenerateSyncPulse(System.Int32 portHandle, System.UInt64 accessMask);
        /// <summary>
        /// callSign is a string input. waitForFinish is an unsigned value forwarded unchanged.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlPopupHwConfig(System.String callSign, uint waitForFinish);
        /// <summary>
        /// byteArray receives the configuration image. Since no length argument exists, the array
        /// must be at least as large as whatever the native side fills in.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetDriverConfig(System.Byte[] byteArray);
        /// <summary>
        /// Has the same buffer shape as xlGetDriverConfig; at this layer the two differ only in the
        /// export they reach.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetRemoteDriverConfig(System.Byte[] byteArray);
        /// <summary>
        /// Reverse of xlActivateChannel, but without its busType and flags arguments.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlDeactivateChannel(System.Int32 portHandle, System.UInt64 accessMask);
        /// <summary>
        /// portHandle is passed by value, so nothing here clears the caller's copy of the handle
        /// after the port is closed.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlClosePort(System.Int32 portHandle);
        /// <summary>
        /// Unlike most buffer calls here, this passes licInfoArraySize alongside the array, so the
        /// native side is told a size. Keeping that value consistent with the array's real length
        /// is the caller's job.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetLicenseInfo(System.UInt64 channelMask, System.Byte[] byteArray, uint licInfoArraySize);
        /// <summary>
        /// newValue goes in by value, and previousValue is by reference, so the native side can
        /// hand a value back in the same call.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlSetGlobalTimeSync(System.UInt32 newValue, ref System.UInt32 previousValue);
        /// <summary>
        /// boxCount is by reference, so a count returns through the argument while the return value
        /// carries only the status.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetKeymanBoxes(ref System.UInt32 boxCount);
        /// <summary>
        /// boxMask and boxSerial come back by reference. byteInfo is a UInt64 array with 8-byte
        /// elements, so, for example, four elements give the native side 32 bytes of room.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlGetKeymanInfo(System.UInt32 boxIndex, ref System.UInt32 boxMask, ref System.UInt32 boxSerial, System.UInt64[] byteInfo);

        // IO related functions
        XLDefine.XL_Status internal_dll_xlDAIOSetAnalogParameters(int portHandle, ulong accessMask, uint inputMask, uint outputMask, uint highRangeMask);
        /// <summary>
        /// The four analog line values are separate unsigned arguments, one per line, rather than
        /// an array.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlDAIOSetAnalogOutput(int portHandle, ulong accessMask, uint analogLine1, uint analogLine2, uint analogLine3, uint analogLine4);
        /// <summary>
        /// triggerMask, triggerLevel and triggerEventMode are forwarded as separate unsigned
        /// values.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlDAIOSetAnalogTrigger(int portHandle, ulong accessMask, uint triggerMask, uint triggerLevel, uint triggerEventMode);
        //---
        XLDefine.XL_Status internal_dll_xlDAIOSetDigitalParameters(int portHandle, ulong accessMask, uint inputMask, uint outputMask);
        /// <summary>
        /// outputMask and valuePattern are both 32-bit unsigned values, so each can carry at most
        /// 32 bits.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlDAIOSetDigitalOutput(int portHandle, ulong accessMask, uint outputMask, uint valuePattern);
        /// <summary>
        /// frequency and val are independent unsigned values; the wrapper does no scaling.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlDAIOSetPWMOutput(int portHandle, ulong accessMask, uint frequency, uint val);
        //---
        XLDefine.XL_Status internal_dll_xlDAIOSetMeasurementFrequency(int portHandle, ulong accessMask, uint measurementInterval);
        /// <summary>
        /// Takes only the handle and mask. Nothing comes back through this call's arguments, only
        /// the status.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlDAIORequestMeasurement(int portHandle, ulong accessMask);
        //---
        XLDefine.XL_Status internal_dll_xlIoSetTriggerMode(int portHandle, ulong accessMask, byte[] pxlDaioTriggerMode);
        /// <summary>
        /// This Io family passes parameter blocks as byte arrays, unlike the DAIO calls above,
        /// which pass each setting as its own argument.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlIoSetDigitalOutput(int portHandle, ulong accessMask, byte[] pxlDaioDigitalParams);
        /// <summary>
        /// pxlDaioSetPort is read as a raw block, so its bytes must follow the native layout.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlIoConfigurePorts(int portHandle, ulong accessMask, byte[] pxlDaioSetPort);
        /// <summary>
        /// level is a single unsigned value forwarded unchanged.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlIoSetDigInThreshold(int portHandle, ulong accessMask, uint level);
        /// <summary>
        /// Same shape as the threshold call: a handle, a mask and one unsigned level.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlIoSetDigOutLevel(int portHandle, ulong accessMask, uint level);
        /// <summary>
        /// portTypeMask is one unsigned value, forwarded unchanged.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlIoStartSampling(int portHandle, ulong accessMask, uint portTypeMask);
        /// <summary>
        /// Analog output settings go in a byte block, in the style of xlIoSetDigitalOutput rather
        /// than the four separate arguments of xlDAIOSetAnalogOutput.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlIoSetAnalogOutput(int portHandle, ulong accessMask, byte[] pxlDaioAnalogParams);

        // LIN
        XLDefine.XL_Status internal_dll_xlLinSetChannelParams(int portHandle, ulong accessMask, XLClass.xl_linStatPar_API linStatPar);
        /// <summary>
        /// DLC passes as a byte array rather than a single byte, so its size must match what the
        /// native side reads.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlLinSetDLC(int portHandle, ulong accessMask, byte[] DLC);
        /// <summary>
        /// checksum is likewise a byte array rather than a single value.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlLinSetChecksum(int portHandle, ulong accessMask, byte[] checksum);
        /// <summary>
        /// data is an array while dlc is a separate byte, and nothing here checks that they agree.
        /// For example, dlc 8 with a 4-byte array is forwarded as is.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlLinSetSlave(int portHandle, ulong accessMask, byte linId, byte[] data, byte dlc, ushort checksum);
        /// <summary>
        /// linId is a single byte, so ids above 255 cannot be expressed. flags is unsigned 32-bit.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlLinSendRequest(int portHandle, ulong accessMask, byte linId, uint flags);
        /// <summary>
        /// Only a handle and mask; the status is the whole result.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlLinWakeUp(int portHandle, ulong accessMask);
        /// <summary>
        /// The order is flags before linId, the reverse of xlLinSendRequest. A swapped pair of
        /// variables fails to compile, because a uint does not convert implicitly to byte.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlLinSetSleepMode(int portHandle, ulong accessMask, uint flags, byte linId);
        /// <summary>
        /// linId and mode go through unchanged.
        /// </summary>
        XLDefine.XL_Status internal_dll_xlLinSwitchSlave(int portHandle, ulong accessMask, byte linId, uint mode);
    }

    /// <summary>
    /// 64bits-application
    /// </summary>
    class C_XLapiFunctions64 : I_XLapiFunctions
    {
        /// <summary>
        /// Every DllImport in this class names this constant, so changing it redirects all imports
        /// at once. The library is located on the first call to any import, so a missing file
        /// surfaces then as DllNotFoundException rather than when the object is created.
        /// </summary>
        private const string VXLAPI_FILENAME = "vxlapi64.dll";

        #region A429 Functions

        /// <summary>
        /// The managed names carry a dll_ prefix, so EntryPoint supplies the real export name.
        /// Without it, the runtime would look up dll_xlA429Receive and throw
        /// EntryPointNotFoundException on the first call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlA429Receive")]
        public static extern XLDefine.XL_Status dll_xlA429Receive(System.Int32 portHandle,
                                                                  System.Byte[] event_byteArray);

        /// <summary>
        /// A byte array is blittable, so the marshaller pins it and passes its address, and the
        /// native side reads the messages in place. msgCntSent is passed as a pointer to the
        /// caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlA429Transmit")]
        public static extern XLDefine.XL_Status dll_xlA429Transmit(System.Int32 portHandle,
                                                                   System.UInt64 accessMask,
                                                                   System.UInt32 msgCnt,
                                                                   ref System.UInt32 msgCntSent,
                                                                   System.Byte[] messages_byteArray);

        /// <summary>
        /// No CharSet, CallingConvention or SetLastError is set on these imports, so the defaults
        /// apply. In particular, Marshal.GetLastWin32Error carries no result from them.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlA429SetChannelParams")]
        public static extern XLDefine.XL_Status dll_xlA429SetChannelParams(System.Int32 portHandle,
                                                                           System.UInt64 accessMask,
                                                                           System.Byte[] params_byteArray);

        #endregion

        #region CAN Functions

        /// <summary>
        /// Named pCanFdConf here but CanFdConf in the interface. Parameter names need not match for
        /// the wrapper to satisfy the interface; only the types and order do.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanFdSetConfiguration")]
        public static extern XLDefine.XL_Status dll_xlCanFdSetConfiguration(System.Int32 portHandle,
                                                                            System.UInt64 accessMask,
                                                                            System.Byte[] pCanFdConf);

        /// <summary>
        /// ref UInt32 is marshalled as a pointer to the caller's variable, so the value the native
        /// side stores appears in messageCountSent when the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanTransmitEx")]
        public static extern XLDefine.XL_Status dll_xlCanTransmitEx(System.Int32 portHandle,
                                                                    System.UInt64 accessMask,
                                                                    System.UInt32 msgCount,
                                                                    ref System.UInt32 messageCountSent,
                                                                    System.Byte[] messages_byteArray);
        //---
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanReceive")]
        public static extern XLDefine.XL_Status dll_xlCanReceive(System.Int32 portHandle,
                                                                 System.Byte[] messages_byteArray);

        /// <summary>
        /// Declaring the return as IntPtr stops the marshaller from treating the result as an owned
        /// string that it would free.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanGetEventString")]
        public static extern System.IntPtr dll_xlCanGetEventString(System.Byte[] messages_byteArray);

        //---
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelOutput")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelOutput(System.Int32 portHandle,
                                                                          System.UInt64 accessMask,
                                                                          System.Int32 mode);

        /// <summary>
        /// tx and txRq are separate UInt32 arguments in the same order as the interface.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelMode")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelMode(System.Int32 portHandle,
                                                                        System.UInt64 accessMask,
                                                                        System.UInt32 tx, System.UInt32 txRq);

        /// <summary>
        /// The only CAN setter in this class without an accessMask parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetReceiveMode")]
        public static extern XLDefine.XL_Status dll_xlCanSetReceiveMode(System.Int32 portHandle,
                                                                        System.Byte errorFrame,
                                                                        System.Byte chipState);

        /// <summary>
        /// The three settings are Int32, so negative values reach the native side unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelTransceiver")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelTransceiver(System.Int32 portHandle,
                                                                               System.UInt64 accessMask,
                                                                               System.Int32 type,
                                                                               System.Int32 lineMode,
                                                                               System.Int32 resNet);

        /// <summary>
        /// chipParams reaches the native side as a pointer to the start of the pinned array, so its
        /// length has to cover the whole block the native side reads.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelParams")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelParams(System.Int32 portHandle,
                                                                          System.UInt64 accessMask,
                                                                          System.Byte[] chipParams);

        /// <summary>
        /// btr0 and btr1 are single bytes, so each value is limited to 0 through 255.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelParamsC200")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelParamsC200(System.Int32 portHandle,
                                                                              System.UInt64 accessMask,
                                                                              System.Byte btr0, System.Byte btr1);

        /// <summary>
        /// bitrate is passed by value as a UInt32, with no conversion.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelBitrate")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelBitrate(System.Int32 portHandle,
                                                                           System.UInt64 accessMask,
                                                                           System.UInt32 bitrate);

        /// <summary>
        /// code, mask and idRange keep their interface order, so the wrapper can forward them
        /// positionally.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanSetChannelAcceptance")]
        public static extern XLDefine.XL_Status dll_xlCanSetChannelAcceptance(System.Int32 portHandle,
                                                                              System.UInt64 accessMask,
                                                                              System.UInt32 code, System.UInt32 mask,
                                                                              System.UInt32 idRange);

        /// <summary>
        /// first_id and last_id are not compared here; a reversed pair reaches the native side
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanAddAcceptanceRange")]
        public static extern XLDefine.XL_Status dll_xlCanAddAcceptanceRange(System.Int32 portHandle,
                                                                            System.UInt64 accessMask,
                                                                            System.UInt32 first_id,
                                                                            System.UInt32 last_id);

        /// <summary>
        /// Same argument shape as dll_xlCanAddAcceptanceRange, with only the export name differing.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanRemoveAcceptanceRange")]
        public static extern XLDefine.XL_Status dll_xlCanRemoveAcceptanceRange(System.Int32 portHandle,
                                                                               System.UInt64 accessMask,
                                                                               System.UInt32 first_id,
                                                                               System.UInt32 last_id);

        /// <summary>
        /// Takes idRange without any id bounds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanResetAcceptance")]
        public static extern XLDefine.XL_Status dll_xlCanResetAcceptance(System.Int32 portHandle,
                                                                         System.UInt64 accessMask,
                                                                         System.UInt32 idRange);

        /// <summary>
        /// Only the handle and mask are sent, and only the status returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanRequestChipState")]
        public static extern XLDefine.XL_Status dll_xlCanRequestChipState(System.Int32 portHandle,
                                                                          System.UInt64 accessMask);

        /// <summary>
        /// Unlike dll_xlCanTransmitEx, messageCount is passed by reference, so the caller's
        /// variable may hold a different value after the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanTransmit")]
        public static extern XLDefine.XL_Status dll_xlCanTransmit(System.Int32 portHandle,
                                                                  System.UInt64 accessMask,
                                                                  ref System.UInt32 messageCount,
                                                                  System.Byte[] messages_byteArray);

        /// <summary>
        /// Only the handle and mask are sent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCanFlushTransmitQueue")]
        public static extern XLDefine.XL_Status dll_xlCanFlushTransmitQueue(System.Int32 portHandle,
                                                                            System.UInt64 accessMask);

        #endregion

        #region Ethernet Functions

        /// <summary>
        /// userHandle is UInt16, so its values range from 0 through 65535.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthTwinkleStatusLed")]
        public static extern XLDefine.XL_Status dll_xlEthTwinkleStatusLed(System.Int32 portHandle,
                                                                          System.UInt64 accessMask,
                                                                          System.UInt16 userHandle);

        /// <summary>
        /// mode is UInt32, while userHandle stays UInt16 as in every Ethernet import that takes it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthSetBypass")]
        public static extern XLDefine.XL_Status dll_xlEthSetBypass(System.Int32 portHandle, System.UInt64 accessMask,
                                                                   System.UInt16 userHandle, System.UInt32 mode);

        /// <summary>
        /// Named configByteArray in this import but config in the interface and wrapper; only the
        /// type and position must agree.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthSetConfig")]
        public static extern XLDefine.XL_Status dll_xlEthSetConfig(System.Int32 portHandle, System.UInt64 accessMask,
                                                                   System.UInt16 userHandle,
                                                                   System.Byte[] configByteArray);

        /// <summary>
        /// Declared identically to dll_xlEthSetConfig, so a swapped EntryPoint string would still
        /// compile but call the other export.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthGetConfig")]
        public static extern XLDefine.XL_Status dll_xlEthGetConfig(System.Int32 portHandle, System.UInt64 accessMask,
                                                                   System.UInt16 userHandle,
                                                                   System.Byte[] configByteArray);

        /// <summary>
        /// data is passed as a pinned pointer with no length beside it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthTransmit")]
        public static extern XLDefine.XL_Status dll_xlEthTransmit(System.Int32 portHandle, System.UInt64 accessMask,
                                                                  System.UInt16 userHandle, byte[] data);

        /// <summary>
        /// eventBuffer is pinned, so whatever the native side writes lands directly in the caller's
        /// array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlEthReceive")]
        public static extern XLDefine.XL_Status dll_xlEthReceive(System.Int32 portHandle, byte[] eventBuffer);

        #endregion

        #region FlexRay Functions

        /// <summary>
        /// From here on the FlexRay imports use the C# keyword aliases int, ulong and byte[]; they
        /// compile to the same Int32, UInt64 and Byte[] types as the other groups.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetConfiguration")]
        public static extern XLDefine.XL_Status dll_xlFrSetConfiguration(int portHandle, ulong accessMask,
                                                                         byte[] pxlClusterConfig);

        /// <summary>
        /// Imported before dll_xlFrSetMode although the interface lists it near the end;
        /// declaration order within a class has no effect on binding.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrGetChannelConfiguration")]
        public static extern XLDefine.XL_Status dll_xlFrGetChannelConfiguration(int portHandle, ulong accessMask,
                                                                                byte[] pxlFrChannelConfig);

        /// <summary>
        /// frMode is a byte block read by the native side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetMode")]
        public static extern XLDefine.XL_Status dll_xlFrSetMode(int portHandle, ulong accessMask, byte[] frMode);

        /// <summary>
        /// EventBuffer is pinned for the call, so the native side can both read and write it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrInitStartupAndSync")]
        public static extern XLDefine.XL_Status dll_xlFrInitStartupAndSync(int portHandle, ulong accessMask,
                                                                           byte[] EventBuffer);

        /// <summary>
        /// frChannel and symbolWindowMask are two separate uint values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetupSymbolWindow")]
        public static extern XLDefine.XL_Status dll_xlFrSetupSymbolWindow(int portHandle, ulong accessMask,
                                                                          uint frChannel, uint symbolWindowMask);

        /// <summary>
        /// mode is a uint passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrActivateSpy")]
        public static extern XLDefine.XL_Status dll_xlFrActivateSpy(int portHandle, ulong accessMask, uint mode);

        /// <summary>
        /// Sits in the FlexRay region but binds to xlSetTimerBaseNotify. pHandle is by reference
        /// and returns a value into the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetTimerBaseNotify")]
        public static extern XLDefine.XL_Status dll_xlSetTimerBaseNotify(System.Int32 portHandle,
                                                                         ref System.Int32 pHandle);

        /// <summary>
        /// EventBuffer receives the event in the caller's own pinned array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrReceive")]
        public static extern XLDefine.XL_Status dll_xlFrReceive(int portHandle, byte[] EventBuffer);

        /// <summary>
        /// EventBuffer is read by the native side to build the transmission.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrTransmit")]
        public static extern XLDefine.XL_Status dll_xlFrTransmit(int portHandle, ulong accessMask,
                                                                 byte[] EventBuffer);

        /// <summary>
        /// frChannel and mode are separate uint values, in the same order as the interface.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetTransceiverMode")]
        public static extern XLDefine.XL_Status dll_xlFrSetTransceiverMode(int portHandle, ulong accessMask,
                                                                           uint frChannel, uint mode);

        /// <summary>
        /// symbolWindow is a single uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSendSymbolWindow")]
        public static extern XLDefine.XL_Status dll_xlFrSendSymbolWindow(int portHandle, ulong accessMask,
                                                                         uint symbolWindow);

        /// <summary>
        /// pAcceptanceFilter is a pinned byte block in the native layout.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFrSetAcceptanceFilter")]
        public static extern XLDefine.XL_Status dll_xlFrSetAcceptanceFilter(int portHandle, ulong accessMask,
                                                                            byte[] pAcceptanceFilter);

        #endregion

        #region Driver Functions

        /// <summary>
        /// Takes no arguments; the status is the only result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlOpenDriver")]
        public static extern XLDefine.XL_Status dll_xlOpenDriver();

        /// <summary>
        /// Also argument-free; this class does not track whether the driver is open.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlCloseDriver")]
        public static extern XLDefine.XL_Status dll_xlCloseDriver();

        /// <summary>
        /// The String parameter uses the default ANSI marshalling and is copied into a
        /// null-terminated native buffer for the call. Characters outside the active code page
        /// cannot be represented.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetApplConfig")]
        public static extern XLDefine.XL_Status dll_xlGetApplConfig(System.String appName, System.UInt32 appChannel,
                                                                    ref System.UInt32 hwType, ref System.UInt32 hwIndex,
                                                                    ref System.UInt32 hwChannel, System.UInt32 busType);
        /// <summary>
        /// Uses the same ANSI string marshalling as dll_xlGetApplConfig, but here the hardware
        /// values are inputs only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetApplConfig")]
        public static extern XLDefine.XL_Status dll_xlSetApplConfig(System.String appName, System.UInt32 appChannel,
                                                                    System.UInt32 hwType, System.UInt32 hwIndex,
                                                                    System.UInt32 hwChannel, System.UInt32 busType);

        /// <summary>
        /// Returns Int32 directly, not an XL_Status.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetChannelIndex")]
        public static extern System.Int32 dll_xlGetChannelIndex(System.Int32 hwType, System.Int32 hwIndex,
                                                                System.Int32 hwChannel);

        /// <summary>
        /// Returns the mask as UInt64, with no status beside it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetChannelMask")]
        public static extern System.UInt64 dll_xlGetChannelMask(int hwType, int hwIndex, int hwChannel);

        /// <summary>
        /// userName is marshalled as ANSI. portHandle and permissionMask are pointers to the
        /// caller's variables for the duration of the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlOpenPort")]
        public static extern XLDefine.XL_Status dll_xlOpenPort(ref System.Int32 portHandle, System.String userName,
                                                               System.UInt64 accessMask,
                                                               ref System.UInt64 permissionMask,
                                                               System.UInt32 rxQueueSize,
                                                               System.UInt32 xlInterfaceVersion,
                                                               System.UInt32 busType);

        /// <summary>
        /// timerRate is declared uint here and System.UInt32 in the interface; these are the same
        /// type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetTimerRate")]
        public static extern XLDefine.XL_Status dll_xlSetTimerRate(System.Int32 portHandle, uint timerRate);

        /// <summary>
        /// Both arguments are pointers to the caller's variables, so any adjustment the native side
        /// makes to the mask or the rate is visible afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetTimerRateAndChannel")]
        public static extern XLDefine.XL_Status dll_xlSetTimerRateAndChannel(System.Int32 portHandle,
                                                                             ref System.UInt64 timerChannelMask,
                                                                             ref System.UInt32 timerRate);

        /// <summary>
        /// Needs only the port handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlResetClock")]
        public static extern XLDefine.XL_Status dll_xlResetClock(System.Int32 portHandle);

        /// <summary>
        /// handle is by reference. queueLevel is a signed int, while most other values here are
        /// unsigned.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetNotification")]
        public static extern XLDefine.XL_Status dll_xlSetNotification(System.Int32 portHandle, ref System.Int32 handle,
                                                                      int queueLevel);

        /// <summary>
        /// Needs only the port handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlFlushReceiveQueue")]
        public static extern XLDefine.XL_Status dll_xlFlushReceiveQueue(System.Int32 portHandle);

        /// <summary>
        /// level is written through a pointer to the caller's Int32.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetReceiveQueueLevel")]
        public static extern XLDefine.XL_Status dll_xlGetReceiveQueueLevel(System.Int32 portHandle,
                                                                           ref System.Int32 level);

        /// <summary>
        /// busType and flags are uint values, in the same order as the interface.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlActivateChannel")]
        public static extern XLDefine.XL_Status dll_xlActivateChannel(System.Int32 portHandle,
                                                                      System.UInt64 accessMask, uint busType,
                                                                      uint flags);

        /// <summary>
        /// EventCount is read and written through the same variable. messages_byteArray is pinned,
        /// so received events land directly in the caller's array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlReceive")]
        public static extern XLDefine.XL_Status dll_xlReceive(System.Int32 portHandle,
                                                              ref System.UInt32 EventCount,
                                                              System.Byte[] messages_byteArray);

        /// <summary>
        /// Returns a native string pointer, which the marshaller does not free.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetEventString")]
        public static extern System.IntPtr dll_xlGetEventString(System.Byte[] xlEvent);

        /// <summary>
        /// The Int16 parameter matches the interface's short, since C# short and System.Int16 are
        /// the same type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetErrorString")]
        public static extern System.IntPtr dll_xlGetErrorString(System.Int16 status);

        /// <summary>
        /// portHandle is declared int here while most driver imports use System.Int32; both name
        /// the same type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetSyncTime")]
        public static extern XLDefine.XL_Status dll_xlGetSyncTime(int portHandle, ref System.UInt64 time);

        /// <summary>
        /// Takes a handle and mask and returns only the status.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGenerateSyncPulse")]
        public static extern XLDefine.XL_Status dll_xlGenerateSyncPulse(System.Int32 portHandle,
                                                                        System.UInt64 accessMask);

        /// <summary>
        /// callSign uses the default ANSI string marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlPopupHwConfig")]
        public static extern XLDefine.XL_Status dll_xlPopupHwConfig(System.String callSign, uint waitForFinish);

        /// <summary>
        /// The configuration is written into the caller's pinned byte array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetDriverConfig")]
        public static extern XLDefine.XL_Status dll_xlGetDriverConfig(System.Byte[] byteArray);

        /// <summary>
        /// Has the same signature as dll_xlGetDriverConfig; only the entry point differs.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetRemoteDriverConfig")]
        public static extern XLDefine.XL_Status dll_xlGetRemoteDriverConfig(System.Byte[] byteArray);

        /// <summary>
        /// Takes a handle and mask, without the busType and flags that activation takes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDeactivateChannel")]
        public static extern XLDefine.XL_Status dll_xlDeactivateChannel(System.Int32 portHandle,
                                                                        System.UInt64 accessMask);

        /// <summary>
        /// portHandle is by value, so the caller's copy is left unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlClosePort")]
        public static extern XLDefine.XL_Status dll_xlClosePort(System.Int32 portHandle);

        /// <summary>
        /// licInfoArraySize is passed alongside the array, and nothing here derives it from
        /// byteArray.Length, so any mismatch is forwarded as given.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetLicenseInfo")]
        public static extern XLDefine.XL_Status dll_xlGetLicenseInfo(ulong channelMask, byte[] byteArray,
                                                                     uint licInfoArraySize);

        /// <summary>
        /// uint and ref uint here match the interface's System.UInt32 and ref System.UInt32.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlSetGlobalTimeSync")]
        public static extern XLDefine.XL_Status dll_xlSetGlobalTimeSync(uint newValue, ref uint previousValue);

        /// <summary>
        /// boxCount is written through a pointer to the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetKeymanBoxes")]
        public static extern XLDefine.XL_Status dll_xlGetKeymanBoxes(ref uint boxCount);

        /// <summary>
        /// ulong elements are 8 bytes each, so an array of n elements gives the native side 8 × n
        /// bytes; for example, 4 elements give 32 bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlGetKeymanInfo")]
        public static extern XLDefine.XL_Status dll_xlGetKeymanInfo(uint boxIndex, ref uint boxMask,
                                                                    ref uint boxSerial, ulong[] byteInfo);

        #endregion

        #region DIO/AIO Functions

        /// <summary>
        /// inputMask, outputMask and highRangeMask are three separate uint values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetAnalogParameters")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetAnalogParameters(int portHandle, ulong accessMask,
                                                                              uint inputMask, uint outputMask,
                                                                              uint highRangeMask);

        /// <summary>
        /// The four line values are separate uint arguments, in the same order as the interface.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetAnalogOutput")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetAnalogOutput(int portHandle, ulong accessMask,
                                                                          uint analogLine1, uint analogLine2,
                                                                          uint analogLine3, uint analogLine4);

        /// <summary>
        /// The trigger settings are three separate uint values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetAnalogTrigger")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetAnalogTrigger(int portHandle, ulong accessMask,
                                                                           uint triggerMask, uint triggerLevel,
                                                                           uint triggerEventMode);

        /// <summary>
        /// inputMask and outputMask are separate uint values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetDigitalParameters")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetDigitalParameters(int portHandle, ulong accessMask,
                                                                               uint inputMask, uint outputMask);

        /// <summary>
        /// outputMask and valuePattern are forwarded as two uint values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetDigitalOutput")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetDigitalOutput(int portHandle, ulong accessMask,
                                                                           uint outputMask, uint valuePattern);

        /// <summary>
        /// frequency and val are two uint values with no scaling.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetPWMOutput")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetPWMOutput(int portHandle, ulong accessMask,
                                                                       uint frequency, uint val);

        /// <summary>
        /// measurementInterval is a single uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIOSetMeasurementFrequency")]
        public static extern XLDefine.XL_Status dll_xlDAIOSetMeasurementFrequency(int portHandle, ulong accessMask,
                                                                                  uint measurementInterval);

        /// <summary>
        /// Takes a handle and mask only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlDAIORequestMeasurement")]
        public static extern XLDefine.XL_Status dll_xlDAIORequestMeasurement(int portHandle, ulong accessMask);

        //---
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetTriggerMode")]
        public static extern XLDefine.XL_Status dll_xlIoSetTriggerMode(int portHandle, ulong accessMask,
                                                                       byte[] pxlDaioTriggerMode);

        /// <summary>
        /// pxlDaioDigitalParams is a pinned byte block in the native layout.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetDigitalOutput")]
        public static extern XLDefine.XL_Status dll_xlIoSetDigitalOutput(int portHandle, ulong accessMask,
                                                                         byte[] pxlDaioDigitalParams);

        /// <summary>
        /// pxlDaioSetPort is a pinned byte block read by the native side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoConfigurePorts")]
        public static extern XLDefine.XL_Status dll_xlIoConfigurePorts(int portHandle, ulong accessMask,
                                                                       byte[] pxlDaioSetPort);

        /// <summary>
        /// level is a single uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetDigInThreshold")]
        public static extern XLDefine.XL_Status dll_xlIoSetDigInThreshold(int portHandle, ulong accessMask,
                                                                          uint level);

        /// <summary>
        /// level is a single uint, with the same shape as dll_xlIoSetDigInThreshold.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetDigOutLevel")]
        public static extern XLDefine.XL_Status dll_xlIoSetDigOutLevel(int portHandle, ulong accessMask, uint level);

        /// <summary>
        /// portTypeMask is a single uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoStartSampling")]
        public static extern XLDefine.XL_Status dll_xlIoStartSampling(int portHandle, ulong accessMask,
                                                                      uint portTypeMask);

        /// <summary>
        /// pxlDaioAnalogParams is a pinned byte block.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlIoSetAnalogOutput")]
        public static extern XLDefine.XL_Status dll_xlIoSetAnalogOutput(int portHandle, ulong accessMask,
                                                                        byte[] pxlDaioAnalogParams);

        #endregion

        #region LIN functions

        /// <summary>
        /// linStatPar has type XLClass.xl_linStatPar_API and is passed without ref. How it reaches
        /// native code depends on whether that type is a class or a struct and on its layout
        /// attributes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetChannelParams")]
        public static extern XLDefine.XL_Status dll_xlLinSetChannelParams(
            System.Int32 portHandle, ulong accessMask,
            XLClass.xl_linStatPar_API linStatPar);

        /// <summary>
        /// DLC is a pinned byte array, not a single byte.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetDLC")]
        public static extern XLDefine.XL_Status dll_xlLinSetDLC(
            System.Int32 portHandle, ulong accessMask,
            byte[] DLC);

        /// <summary>
        /// checksum is a pinned byte array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetChecksum")]
        public static extern XLDefine.XL_Status dll_xlLinSetChecksum(
            System.Int32 portHandle, ulong accessMask,
            byte[] checksum);

        /// <summary>
        /// data is pinned and passed as a pointer, independent of dlc. checksum is UInt16, so its
        /// values range from 0 through 65535.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetSlave")]
        public static extern XLDefine.XL_Status dll_xlLinSetSlave(
            System.Int32 portHandle, ulong accessMask,
            System.Byte linId, System.Byte[] data, System.Byte dlc, System.UInt16 checksum);

        /// <summary>
        /// linId is a byte and flags a uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSendRequest")]
        public static extern XLDefine.XL_Status dll_xlLinSendRequest(
            System.Int32 portHandle, ulong accessMask,
            System.Byte linId, uint flags);

        /// <summary>
        /// Takes a handle and mask only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinWakeUp")]
        public static extern XLDefine.XL_Status dll_xlLinWakeUp(
            System.Int32 portHandle, ulong accessMask);

        /// <summary>
        /// The order is flags then linId, the reverse of dll_xlLinSendRequest and
        /// dll_xlLinSwitchSlave.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSetSleepMode")]
        public static extern XLDefine.XL_Status dll_xlLinSetSleepMode(
            System.Int32 portHandle, ulong accessMask,
            System.UInt32 flags, System.Byte linId);

        /// <summary>
        /// linId is a byte and mode a UInt32.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(VXLAPI_FILENAME, EntryPoint = "xlLinSwitchSlave")]
        public static extern XLDefine.XL_Status dll_xlLinSwitchSlave(
            System.Int32 portHandle, ulong accessMask,
            System.Byte linId, System.UInt32 mode);

        #endregion

        // A429
        public XLDefine.XL_Status internal_dll_xlA429Receive(int portHandle, byte[] event_byteArray) { return dll_xlA429Receive(portHandle, event_byteArray); }
        /// <summary>
        /// Each wrapper in this class adds nothing to its extern: no checks, no conversion, no
        /// exception handling. A native status therefore reaches the caller untouched, and any
        /// marshalling exception propagates out. msgCntSent is forwarded with ref, so the extern
        /// writes directly into the caller's variable.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlA429Transmit(int portHandle, ulong accessMask, uint msgCnt, ref uint msgCntSent, byte[] messages_byteArray) { return dll_xlA429Transmit(portHandle, accessMask, msgCnt, ref msgCntSent, messages_byteArray); }
        /// <summary>
        /// The byte array reference is handed on as is, so the same array the caller passed is the
        /// one pinned for the native call.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlA429SetChannelParams(int portHandle, ulong accessMask, byte[] params_byteArray) { return dll_xlA429SetChannelParams(portHandle, accessMask, params_byteArray); }

        // CAN
        public XLDefine.XL_Status internal_dll_xlCanFdSetConfiguration(int portHandle, ulong accessMask, byte[] CanFdConf) { return dll_xlCanFdSetConfiguration(portHandle, accessMask, CanFdConf); }
        /// <summary>
        /// Passes msgCount by value and messageCountSent by ref, keeping the extern's split.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanTransmitEx(int portHandle, ulong accessMask, uint msgCount, ref uint messageCountSent, byte[] messages_byteArray) { return dll_xlCanTransmitEx(portHandle, accessMask, msgCount, ref messageCountSent, messages_byteArray); }
        //---
        public XLDefine.XL_Status internal_dll_xlCanReceive(int portHandle, byte[] messages_byteArray) { return dll_xlCanReceive(portHandle, messages_byteArray); }
        /// <summary>
        /// Returns the IntPtr as received; nothing in this layer converts it to a string.
        /// </summary>
        public System.IntPtr internal_dll_xlCanGetEventString(byte[] messages_byteArray) { return dll_xlCanGetEventString(messages_byteArray); }
        //---
        public XLDefine.XL_Status internal_dll_xlCanSetChannelOutput(int portHandle, ulong accessMask, int mode) { return dll_xlCanSetChannelOutput(portHandle, accessMask, mode); }
        /// <summary>
        /// Forwards tx and txRq positionally.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelMode(int portHandle, ulong accessMask, uint tx, uint txRq) { return dll_xlCanSetChannelMode(portHandle, accessMask, tx, txRq); }
        /// <summary>
        /// Has no accessMask to forward, matching the extern.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetReceiveMode(int portHandle, byte errorFrame, byte chipState) { return dll_xlCanSetReceiveMode(portHandle, errorFrame, chipState); }
        /// <summary>
        /// Forwards the three Int32 settings unchanged, including any negative values.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelTransceiver(int portHandle, ulong accessMask, int type, int lineMode, int resNet) { return dll_xlCanSetChannelTransceiver(portHandle, accessMask, type, lineMode, resNet); }
        /// <summary>
        /// Forwards the chipParams reference without checking its length.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelParams(int portHandle, ulong accessMask, byte[] chipParams) { return dll_xlCanSetChannelParams(portHandle, accessMask, chipParams); }
        /// <summary>
        /// Forwards the two bytes unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelParamsC200(int portHandle, ulong accessMask, byte btr0, byte btr1) { return dll_xlCanSetChannelParamsC200(portHandle, accessMask, btr0, btr1); }
        /// <summary>
        /// Forwards the bitrate unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelBitrate(int portHandle, ulong accessMask, uint bitrate) { return dll_xlCanSetChannelBitrate(portHandle, accessMask, bitrate); }
        /// <summary>
        /// Forwards code, mask and idRange in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelAcceptance(int portHandle, ulong accessMask, uint code, uint mask, uint idRange) { return dll_xlCanSetChannelAcceptance(portHandle, accessMask, code, mask, idRange); }
        /// <summary>
        /// Forwards the bounds without ordering them.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanAddAcceptanceRange(int portHandle, ulong accessMask, uint first_id, uint last_id) { return dll_xlCanAddAcceptanceRange(portHandle, accessMask, first_id, last_id); }
        /// <summary>
        /// Forwards the bounds without ordering them.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanRemoveAcceptanceRange(int portHandle, ulong accessMask, uint first_id, uint last_id) { return dll_xlCanRemoveAcceptanceRange(portHandle, accessMask, first_id, last_id); }
        /// <summary>
        /// Forwards idRange unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanResetAcceptance(int portHandle, ulong accessMask, uint idRange) { return dll_xlCanResetAcceptance(portHandle, accessMask, idRange); }
        /// <summary>
        /// Returns only the extern's status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanRequestChipState(int portHandle, ulong accessMask) { return dll_xlCanRequestChipState(portHandle, accessMask); }
        /// <summary>
        /// ref messageCount is carried through, so the extern writes straight into the variable the
        /// interface caller passed.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanTransmit(int portHandle, ulong accessMask, ref uint messageCount, byte[] messages_byteArray) { return dll_xlCanTransmit(portHandle, accessMask, ref messageCount, messages_byteArray); }
        /// <summary>
        /// Returns only the extern's status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanFlushTransmitQueue(int portHandle, ulong accessMask) { return dll_xlCanFlushTransmitQueue(portHandle, accessMask); }

        // Ethernet
        public XLDefine.XL_Status internal_dll_xlEthTwinkleStatusLed(int portHandle, ulong accessMask, ushort userHandle) { return dll_xlEthTwinkleStatusLed(portHandle, accessMask, userHandle); }
        /// <summary>
        /// Forwards userHandle and mode unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthSetBypass(int portHandle, ulong accessMask, ushort userHandle, uint mode) { return dll_xlEthSetBypass(portHandle, accessMask, userHandle, mode); }
        /// <summary>
        /// Forwards the config reference, not a copy.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthSetConfig(int portHandle, ulong accessMask, ushort userHandle, byte[] config) { return dll_xlEthSetConfig(portHandle, accessMask, userHandle, config); }
        /// <summary>
        /// The extern fills the same array the caller passed.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthGetConfig(int portHandle, ulong accessMask, ushort userHandle, byte[] config) { return dll_xlEthGetConfig(portHandle, accessMask, userHandle, config); }
        /// <summary>
        /// Forwards the data reference unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthTransmit(int portHandle, ulong accessMask, ushort userHandle, byte[] data) { return dll_xlEthTransmit(portHandle, accessMask, userHandle, data); }
        /// <summary>
        /// The extern fills the caller's eventBuffer.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthReceive(int portHandle, byte[] eventBuffer) { return dll_xlEthReceive(portHandle, eventBuffer); }

        // FlexRay
        public XLDefine.XL_Status internal_dll_xlFrSetConfiguration(int portHandle, ulong accessMask, byte[] pxlClusterConfig) { return dll_xlFrSetConfiguration(portHandle, accessMask, pxlClusterConfig); }
        /// <summary>
        /// Forwards frMode unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetMode(int portHandle, ulong accessMask, byte[] frMode) { return dll_xlFrSetMode(portHandle, accessMask, frMode); }
        /// <summary>
        /// The EventBuffer reference passes straight through.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrInitStartupAndSync(int portHandle, ulong accessMask, byte[] EventBuffer) { return dll_xlFrInitStartupAndSync(portHandle, accessMask, EventBuffer); }
        /// <summary>
        /// Forwards frChannel and symbolWindowMask in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetupSymbolWindow(int portHandle, ulong accessMask, uint frChannel, uint symbolWindowMask) { return dll_xlFrSetupSymbolWindow(portHandle, accessMask, frChannel, symbolWindowMask); }
        /// <summary>
        /// The extern fills the caller's EventBuffer.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrReceive(int portHandle, byte[] EventBuffer) { return dll_xlFrReceive(portHandle, EventBuffer); }
        /// <summary>
        /// Forwards EventBuffer unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrTransmit(int portHandle, ulong accessMask, byte[] EventBuffer) { return dll_xlFrTransmit(portHandle, accessMask, EventBuffer); }
        /// <summary>
        /// Forwards frChannel and mode in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetTransceiverMode(int portHandle, ulong accessMask, uint frChannel, uint mode) { return dll_xlFrSetTransceiverMode(portHandle, accessMask, frChannel, mode); }
        /// <summary>
        /// Forwards symbolWindow unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSendSymbolWindow(int portHandle, ulong accessMask, uint symbolWindow) { return dll_xlFrSendSymbolWindow(portHandle, accessMask, symbolWindow); }
        /// <summary>
        /// Forwards mode unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrActivateSpy(int portHandle, ulong accessMask, uint mode) { return dll_xlFrActivateSpy(portHandle, accessMask, mode); }
        /// <summary>
        /// Threading ref pHandle through keeps the native write visible to the caller of the
        /// interface method.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetTimerBaseNotify(int portHandle, ref System.Int32 pHandle) { return dll_xlSetTimerBaseNotify(portHandle, ref pHandle); }
        /// <summary>
        /// The extern fills the caller's array.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrGetChannelConfiguration(int portHandle, ulong accessMask, byte[] pxlFrChannelConfig) { return dll_xlFrGetChannelConfiguration(portHandle, accessMask, pxlFrChannelConfig); }
        /// <summary>
        /// Forwards the filter block unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetAcceptanceFilter(int portHandle, ulong accessMask, byte[] pAcceptanceFilter) { return dll_xlFrSetAcceptanceFilter(portHandle, accessMask, pAcceptanceFilter); }

        // Driver
        public XLDefine.XL_Status internal_dll_xlOpenDriver() { return dll_xlOpenDriver(); }
        /// <summary>
        /// Returns the extern's status directly.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCloseDriver() { return dll_xlCloseDriver(); }
        /// <summary>
        /// All three ref arguments pass on with ref, so after return the caller's hwType, hwIndex
        /// and hwChannel hold what the native side wrote.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetApplConfig(System.String appName, System.UInt32 appChannel, ref System.UInt32 hwType, ref System.UInt32 hwIndex, ref System.UInt32 hwChannel, System.UInt32 busType) { return dll_xlGetApplConfig(appName, appChannel, ref hwType, ref hwIndex, ref hwChannel, busType); }
        /// <summary>
        /// Forwards all six arguments by value.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetApplConfig(System.String appName, System.UInt32 appChannel, System.UInt32 hwType, System.UInt32 hwIndex, System.UInt32 hwChannel, System.UInt32 busType) { return dll_xlSetApplConfig(appName, appChannel, hwType, hwIndex, hwChannel, busType); }        
        /// <summary>
        /// Returns the extern's int unchanged.
        /// </summary>
        public int internal_dll_xlGetChannelIndex(int hwType, int hwIndex, int hwChannel) { return dll_xlGetChannelIndex(hwType, hwIndex, hwChannel); }
        /// <summary>
        /// Returns the extern's mask unchanged.
        /// </summary>
        public System.UInt64 internal_dll_xlGetChannelMask(int hwType, int hwIndex, int hwChannel) { return dll_xlGetChannelMask(hwType, hwIndex, hwChannel); }
        /// <summary>
        /// ref is carried through both layers, so the extern writes the caller's own portHandle and
        /// permissionMask variables.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlOpenPort(ref System.Int32 portHandle, System.String userName, System.UInt64 accessMask, ref System.UInt64 permissionMask, System.UInt32 rxQueueSize, System.UInt32 xlInterfaceVersion, System.UInt32 busType) { return dll_xlOpenPort(ref portHandle, userName, accessMask, ref permissionMask, rxQueueSize, xlInterfaceVersion, busType); }
        /// <summary>
        /// Forwards timerRate unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetTimerRate(System.Int32 portHandle, System.UInt32 timerRate) { return dll_xlSetTimerRate(portHandle, timerRate); }
        /// <summary>
        /// Both refs are carried through to the extern.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetTimerRateAndChannel(System.Int32 portHandle, ref System.UInt64 timerChannelMask, ref System.UInt32 timerRate) { return dll_xlSetTimerRateAndChannel(portHandle, ref timerChannelMask, ref timerRate); }
        /// <summary>
        /// Needs only the handle.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlResetClock(System.Int32 portHandle) { return dll_xlResetClock(portHandle); }
        /// <summary>
        /// ref handle is carried through; queueLevel passes by value.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetNotification(System.Int32 portHandle, ref System.Int32 handle, int queueLevel) { return dll_xlSetNotification(portHandle, ref handle, queueLevel); }
        /// <summary>
        /// Needs only the handle.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFlushReceiveQueue(System.Int32 portHandle) { return dll_xlFlushReceiveQueue(portHandle); }
        /// <summary>
        /// ref level is carried through to the extern.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetReceiveQueueLevel(System.Int32 portHandle, ref System.Int32 level) { return dll_xlGetReceiveQueueLevel(portHandle, ref level); }
        /// <summary>
        /// Forwards busType and flags in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlActivateChannel(System.Int32 portHandle, System.UInt64 accessMask, uint busType, uint flags) { return dll_xlActivateChannel(portHandle, accessMask, busType, flags); }
        /// <summary>
        /// ref EventCount is carried through, so the caller sees the count the extern leaves
        /// behind.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlReceive(System.Int32 portHandle, ref System.UInt32 EventCount, System.Byte[] messages_byteArray) { return dll_xlReceive(portHandle, ref EventCount, messages_byteArray); }
        /// <summary>
        /// Returns the pointer unconverted.
        /// </summary>
        public System.IntPtr internal_dll_xlGetEventString(System.Byte[] xlEvent) { return dll_xlGetEventString(xlEvent); }
        /// <summary>
        /// status stays short through the wrapper; no cast to or from XL_Status happens here.
        /// </summary>
        public System.IntPtr internal_dll_xlGetErrorString(short status) { return dll_xlGetErrorString(status); }
        /// <summary>
        /// ref time is carried through.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetSyncTime(System.Int32 portHandle, ref System.UInt64 time) { return dll_xlGetSyncTime(portHandle, ref time); }
        /// <summary>
        /// Returns only the extern's status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGenerateSyncPulse(System.Int32 portHandle, System.UInt64 accessMask) { return dll_xlGenerateSyncPulse(portHandle, accessMask); }
        /// <summary>
        /// Forwards callSign to the ANSI-marshalled extern.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlPopupHwConfig(System.String callSign, uint waitForFinish) { return dll_xlPopupHwConfig(callSign, waitForFinish); }
        /// <summary>
        /// The extern fills the caller's array.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetDriverConfig(System.Byte[] byteArray) { return dll_xlGetDriverConfig(byteArray); }
        /// <summary>
        /// The extern fills the caller's array.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetRemoteDriverConfig(System.Byte[] byteArray) { return dll_xlGetRemoteDriverConfig(byteArray); }
        /// <summary>
        /// Forwards the handle and mask.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDeactivateChannel(System.Int32 portHandle, System.UInt64 accessMask) { return dll_xlDeactivateChannel(portHandle, accessMask); }
        /// <summary>
        /// The handle is passed by value and left unchanged for the caller.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlClosePort(System.Int32 portHandle) { return dll_xlClosePort(portHandle); }
        /// <summary>
        /// Forwards licInfoArraySize exactly as given.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetLicenseInfo(System.UInt64 channelMask, System.Byte[] byteArray, uint licInfoArraySize) { return dll_xlGetLicenseInfo(channelMask, byteArray, licInfoArraySize); }
        /// <summary>
        /// ref previousValue is carried through.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetGlobalTimeSync(System.UInt32 newValue, ref System.UInt32 previousValue) { return dll_xlSetGlobalTimeSync(newValue, ref previousValue); }
        /// <summary>
        /// ref boxCount is carried through.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetKeymanBoxes(ref System.UInt32 boxCount) { return dll_xlGetKeymanBoxes(ref boxCount); }
        /// <summary>
        /// Both refs and the UInt64 array pass through unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetKeymanInfo(System.UInt32 boxIndex, ref System.UInt32 boxMask, ref System.UInt32 boxSerial, System.UInt64[] byteInfo) { return dll_xlGetKeymanInfo(boxIndex, ref boxMask, ref boxSerial, byteInfo); }
        
        // IO/AIO
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogParameters(int portHandle, ulong accessMask, uint inputMask, uint outputMask, uint highRangeMask) { return dll_xlDAIOSetAnalogParameters(portHandle, accessMask, inputMask, outputMask, highRangeMask); }
        /// <summary>
        /// Forwards the four line values in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogOutput(int portHandle, ulong accessMask, uint analogLine1, uint analogLine2, uint analogLine3, uint analogLine4) { return dll_xlDAIOSetAnalogOutput(portHandle, accessMask, analogLine1, analogLine2, analogLine3, analogLine4); }
        /// <summary>
        /// Forwards the three trigger values in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogTrigger(int portHandle, ulong accessMask, uint triggerMask, uint triggerLevel, uint triggerEventMode) { return dll_xlDAIOSetAnalogTrigger(portHandle, accessMask, triggerMask, triggerLevel, triggerEventMode); }
        //---
        public XLDefine.XL_Status internal_dll_xlDAIOSetDigitalParameters(int portHandle, ulong accessMask, uint inputMask, uint outputMask) { return dll_xlDAIOSetDigitalParameters(portHandle, accessMask, inputMask, outputMask); }
        /// <summary>
        /// Forwards outputMask and valuePattern in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetDigitalOutput(int portHandle, ulong accessMask, uint outputMask, uint valuePattern) { return dll_xlDAIOSetDigitalOutput(portHandle, accessMask, outputMask, valuePattern); }
        /// <summary>
        /// Forwards frequency and val unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetPWMOutput(int portHandle, ulong accessMask, uint frequency, uint val) { return dll_xlDAIOSetPWMOutput(portHandle, accessMask, frequency, val); }
        //---
        public XLDefine.XL_Status internal_dll_xlDAIOSetMeasurementFrequency(int portHandle, ulong accessMask, uint measurementInterval) { return dll_xlDAIOSetMeasurementFrequency(portHandle, accessMask, measurementInterval); }
        /// <summary>
        /// Forwards the handle and mask only.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIORequestMeasurement(int portHandle, ulong accessMask) { return dll_xlDAIORequestMeasurement(portHandle, accessMask); }
        //---
        public XLDefine.XL_Status internal_dll_xlIoSetTriggerMode(int portHandle, ulong accessMask, byte[] pxlDaioTriggerMode) { return dll_xlIoSetTriggerMode(portHandle, accessMask, pxlDaioTriggerMode); }
        /// <summary>
        /// Forwards the parameter block reference.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlIoSetDigitalOutput(int portHandle, ulong accessMask, byte[] pxlDaioDigitalParams) { return dll_xlIoSetDigitalOutput(portHandle, accessMask, pxlDaioDigitalParams); }
        /// <summary>
        /// Forwards the port block reference.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlIoConfigurePorts(int portHandle, ulong accessMask, byte[] pxlDaioSetPort) { return dll_xlIoConfigurePorts(portHandle, accessMask, pxlDaioSetPort); }
        /// <summary>
        /// Forwards level unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlIoSetDigInThreshold(int portHandle, ulong accessMask, uint level) { return dll_xlIoSetDigInThreshold(portHandle, accessMask, level); }
        /// <summary>
        /// Forwards level unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlIoSetDigOutLevel(int portHandle, ulong accessMask, uint level) { return dll_xlIoSetDigOutLevel(portHandle, accessMask, level); }
        /// <summary>
        /// Forwards portTypeMask unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlIoStartSampling(int portHandle, ulong accessMask, uint portTypeMask) { return dll_xlIoStartSampling(portHandle, accessMask, portTypeMask); }
        /// <summary>
        /// Forwards the analog block reference.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlIoSetAnalogOutput(int portHandle, ulong accessMask, byte[] pxlDaioAnalogParams) { return dll_xlIoSetAnalogOutput(portHandle, accessMask, pxlDaioAnalogParams); }

        // LIN
        public XLDefine.XL_Status internal_dll_xlLinSetChannelParams(int portHandle, ulong accessMask, XLClass.xl_linStatPar_API linStatPar) { return dll_xlLinSetChannelParams(portHandle, accessMask, linStatPar); }
        /// <summary>
        /// Forwards the DLC array reference.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetDLC(int portHandle, ulong accessMask, byte[] DLC) { return dll_xlLinSetDLC(portHandle, accessMask, DLC); }
        /// <summary>
        /// Forwards the checksum array reference.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetChecksum(int portHandle, ulong accessMask, byte[] checksum) { return dll_xlLinSetChecksum(portHandle, accessMask, checksum); }
        /// <summary>
        /// Forwards linId, data, dlc and checksum without comparing dlc to data's length.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetSlave(int portHandle, ulong accessMask, System.Byte linId, System.Byte[] data, System.Byte dlc, System.UInt16 checksum) { return dll_xlLinSetSlave(portHandle, accessMask, linId, data, dlc, checksum); }
        /// <summary>
        /// Forwards linId and flags in order.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSendRequest(int portHandle, ulong accessMask, System.Byte linId, uint flags) { return dll_xlLinSendRequest(portHandle, accessMask, linId, flags); }
        /// <summary>
        /// Forwards the handle and mask only.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinWakeUp(int portHandle, ulong accessMask) { return dll_xlLinWakeUp(portHandle, accessMask); }
        /// <summary>
        /// Keeps the flags-then-linId order of the extern.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetSleepMode(int portHandle, ulong accessMask, System.UInt32 flags, System.Byte linId) { return dll_xlLinSetSleepMode(portHandle, accessMask, flags, linId); }
        /// <summary>
        /// Forwards linId and mode unchanged.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSwitchSlave(int portHandle, ulong accessMask, System.Byte linId, System.UInt32 mode) { return dll_xlLinSwitchSlave(portHandle, accessMask, linId, mode); }
    }
    #endregion
}
