/*
 * Supplies an implementation of I_XLapiFunctions in which no call does any work; each one reports
 * failure straight away as a return value and throws nothing. Most methods return
 * XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND. The three methods that return IntPtr wrap the integer
 * value of that same status, and the channel index and channel mask lookups return the fixed
 * number 203. No method reads its arguments, so null arrays, zero handles and empty masks all give
 * the same result. No ref argument or buffer is ever written, so outputs keep whatever the caller
 * passed in. The class has no fields, so calls share no state and can come in any order.
 */
using System;

namespace vxlapi_NET
{
    /// <summary>
    /// Has no fields and no constructor of its own, so every instance behaves the same and each
    /// result is fixed when the code is compiled.
    /// </summary>
    class C_XLapiFunctions_DLL_NOT_FOUND : I_XLapiFunctions
    {
        /// <summary>
        /// event_byteArray is left as the caller passed it, so a caller reading the buffer
        /// afterwards sees only its old contents; the status is the only sign that nothing arrived.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlA429Receive(int portHandle, byte[] event_byteArray)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// msgCntSent is never assigned, so it keeps its starting value. A caller that sets it to 0
        /// reads 0 afterwards, but one that reuses a counter from an earlier call reads that
        /// earlier count.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlA429Transmit(
                int portHandle,
                UInt64 accessMask,
                UInt32 msgCnt,
                ref UInt32 msgCntSent,
                byte[] messages_byteArray)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Neither accessMask nor params_byteArray is inspected, so an empty or null parameter
        /// array gets the same status back, not an argument error.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlA429SetChannelParams(
                int portHandle,
                UInt64 accessMask,
                byte[] params_byteArray)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// pCanFdConf is ignored, and the result is the same for every accessMask, including 0.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanFdSetConfiguration(int portHandle, UInt64 accessMask, byte[] pCanFdConf)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// msgCount is not checked against the array length and messageCountSent is never written.
        /// For example, msgCount 5 with a counter the caller set to 0 still reads 0 after the call.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanTransmitEx(
                int portHandle,
                UInt64 accessMask,
                UInt32 msgCount,
                ref UInt32 messageCountSent,
                byte[] messages_byteArray)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// messages_byteArray stays as it was passed. Any parsing the caller does afterwards should
        /// depend on the returned status, because the buffer holds no new data.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanReceive(int portHandle , byte[] messages_byteArray)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// The status is cast to int and then wrapped, so the pointer's numeric value equals that
        /// status code; it is not an address handed out by a library.
        /// </summary>
        public IntPtr internal_dll_xlCanGetEventString(byte[] messages_byteArray)
        {
            return new IntPtr((int)XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND);
        }

        /// <summary>
        /// mode can be any Int32, negative values included, because nothing checks it here.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelOutput(
                int portHandle,
                UInt64 accessMask,
                Int32 mode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// tx and txRq are discarded, and the result does not depend on which bits are set in
        /// accessMask.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelMode(
                int portHandle,
                UInt64 accessMask,
                UInt32 tx,
                UInt32 txRq)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Unlike most CAN calls here, this one takes no access mask. errorFrame and chipState are
        /// dropped, and the result is the same as for every other method returning XL_Status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetReceiveMode(
                int portHandle,
                byte errorFrame,
                byte chipState)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// type, lineMode and resNet are not range-checked; any combination gives the same status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelTransceiver(
                int portHandle ,
                UInt64 accessMask ,
                Int32 type ,
                Int32 lineMode ,
                Int32 resNet)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// chipParams is never read, so its length and layout make no difference here.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelParams(
                int portHandle ,
                UInt64 accessMask ,
                byte[] chipParams)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// btr0 and btr1 are dropped whatever byte values they hold.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelParamsC200(
                int portHandle ,
                UInt64 accessMask ,
                byte btr0 ,
                byte btr1)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// bitrate is never checked, so a bitrate of 0 and UInt32.MaxValue give the same result.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelBitrate(
                int portHandle ,
                UInt64 accessMask ,
                UInt32 bitrate)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// code, mask and idRange are neither combined nor checked, and no filter state is kept.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanSetChannelAcceptance(
                int portHandle ,
                UInt64 accessMask ,
                UInt32 code ,
                UInt32 mask ,
                UInt32 idRange)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// A range with first_id greater than last_id is not rejected as an argument error; the
        /// same status comes back as for any valid range.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanAddAcceptanceRange(
                int portHandle ,
                UInt64 accessMask ,
                UInt32 first_id ,
                UInt32 last_id)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// No list of ranges is kept, so removing a range that was never added returns the same
        /// status as removing one that was.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanRemoveAcceptanceRange(
                int portHandle ,
                UInt64 accessMask ,
                UInt32 first_id ,
                UInt32 last_id)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// idRange is ignored, so every value gives the same result.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanResetAcceptance(
                int portHandle ,
                UInt64 accessMask ,
                UInt32 idRange)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Nothing is requested, and the receive methods in this class also return failure, so the
        /// caller can get no chip-state data through them.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanRequestChipState(
                int portHandle ,
                UInt64 accessMask)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// messageCount is a ref value, used both for the count asked for and for the count
        /// reported back, but it is never assigned. For example, 3 in reads 3 out even though
        /// nothing was sent, so only the status shows the failure.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanTransmit(
                int portHandle ,
                UInt64 accessMask ,
                ref UInt32 messageCount ,
                byte[] messages_byteArray)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// accessMask is unused, so a flush for any set of channels reports the same status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCanFlushTransmitQueue(
                int portHandle ,
                UInt64 accessMask)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        #region Ethernet functions

        /// <summary>
        /// userHandle is not stored or echoed, so no later receive call can be matched to this
        /// request.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthTwinkleStatusLed(int portHandle , UInt64 accessMask , UInt16 userHandle)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// mode is discarded unchecked, together with userHandle.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthSetBypass(int portHandle , UInt64 accessMask , UInt16 userHandle , UInt32 mode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// config is never read, so its size and contents do not affect the result.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthSetConfig(int portHandle , UInt64 accessMask , UInt16 userHandle , byte[] config)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// config is not filled in. After the call it still holds the caller's bytes, which are all
        /// zero if the array was newly allocated.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthGetConfig(int portHandle , UInt64 accessMask , UInt16 userHandle , byte[] config)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// data is neither read nor length-checked, so an empty or null frame returns the same
        /// status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthTransmit(int portHandle , UInt64 accessMask , UInt16 userHandle , byte[] data)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// eventBuffer keeps its previous contents, so the status is the only thing to act on.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlEthReceive(int portHandle, byte[] eventBuffer)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        #endregion Ethernet functions

        #region FlexRay functions

        /// <summary>
        /// pxlClusterConfig is ignored, and no per-channel settings are kept for later FlexRay
        /// calls to use.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetConfiguration(int portHandle , UInt64 accessMask , byte[] pxlClusterConfig)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }
        
        /// <summary>
        /// frMode is never read; the result is the same whatever the array holds.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetMode(int portHandle, UInt64 accessMask, byte[] frMode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }
        
        /// <summary>
        /// EventBuffer is passed in but not written, so it gets no events for the caller to read.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrInitStartupAndSync(int portHandle, UInt64 accessMask, byte[] EventBuffer)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }
        
        /// <summary>
        /// frChannel and symbolWindowMask are both ignored, so any pairing of them gives the same
        /// status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetupSymbolWindow(int portHandle, UInt64 accessMask, UInt32 frChannel, UInt32 symbolWindowMask)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Like the other receive methods here, it leaves EventBuffer untouched.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrReceive(int portHandle, byte[] EventBuffer) 
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }
        
        /// <summary>
        /// EventBuffer is sent nowhere and is not examined, so its layout does not matter here.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrTransmit(int portHandle, UInt64 accessMask, byte[] EventBuffer)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// frChannel and mode are dropped without a range check.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetTransceiverMode(int portHandle, UInt64 accessMask, UInt32 frChannel, UInt32 mode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// symbolWindow is ignored, so any value gives the same status.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSendSymbolWindow(int portHandle, UInt64 accessMask, UInt32 symbolWindow)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// mode is not examined; the result is the same for every value.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrActivateSpy(int portHandle, UInt64 accessMask, UInt32 mode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        #endregion FlexRay functions

        /// <summary>
        /// pHandle is never assigned, so it keeps whatever value the caller put in; only the status
        /// shows whether it was set.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetTimerBaseNotify(Int32 portHandle , ref Int32 pHandle)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// pxlFrChannelConfig is not filled, so the caller's buffer stays as it was.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrGetChannelConfiguration(int portHandle, UInt64 accessMask, byte[] pxlFrChannelConfig)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// pAcceptanceFilter is not read, and no filter state is kept.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFrSetAcceptanceFilter(int portHandle, UInt64 accessMask, byte[] pAcceptanceFilter)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Takes no arguments and reports the same failure, so a sequence that opens the driver
        /// first stops at its first status check.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlOpenDriver() 
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Returns failure even when internal_dll_xlOpenDriver has already been called, because no
        /// open or closed state is tracked.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlCloseDriver() 
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// hwType, hwIndex and hwChannel are ref outputs that are never assigned, so they keep the
        /// caller's values. appName and busType are ignored.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetApplConfig(
                string appName , 
                UInt32 appChannel ,
                ref UInt32 hwType , 
                ref UInt32 hwIndex , 
                ref UInt32 hwChannel , 
                UInt32 busType)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// None of the six arguments is stored, so internal_dll_xlGetApplConfig can never read back
        /// what is passed here.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetApplConfig(
                string appName , 
                UInt32 appChannel , 
                UInt32 hwType , 
                UInt32 hwIndex , 
                UInt32 hwChannel , 
                UInt32 busType)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Returns the constant 203 whatever the three arguments are. The result is a plain int,
        /// not an XL_Status.
        /// </summary>
        public int internal_dll_xlGetChannelIndex(Int32 hwType , Int32 hwIndex , Int32 hwChannel)
        {
          return (203);
        }

        /// <summary>
        /// Returns the same constant as internal_dll_xlGetChannelIndex, widened to UInt64, for
        /// every hardware triple.
        /// </summary>
        public UInt64 internal_dll_xlGetChannelMask(Int32 hwType , Int32 hwIndex , Int32 hwChannel)
        {
          return (UInt64)(203);
        }

        /// <summary>
        /// portHandle and permissionMask are ref values that are never assigned. For example, if
        /// the caller sets portHandle to -1 beforehand, it still holds -1 afterwards. userName,
        /// rxQueueSize, xlInterfaceVersion and busType are ignored.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlOpenPort(
                ref Int32 portHandle, 
                string userName, 
                UInt64 accessMask, 
                ref UInt64 permissionMask,
                UInt32 rxQueueSize,
                UInt32 xlInterfaceVersion,
                UInt32 busType)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// timerRate is ignored, so 0 and any other rate give the same result.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetTimerRate(
                Int32 portHandle, 
                UInt32 timerRate)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// timerChannelMask and timerRate keep their incoming values even though both are passed by
        /// ref.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetTimerRateAndChannel(
                Int32 portHandle, 
                ref UInt64 timerChannelMask, 
                ref UInt32 timerRate)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// No clock state exists here to reset, so the result does not depend on portHandle.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlResetClock(
                Int32 portHandle)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// handle is not assigned and queueLevel is ignored, so no notification handle comes back.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlSetNotification(
                Int32 portHandle, 
                ref Int32 handle, 
                Int32 queueLevel)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// No receive queue exists here, so there is nothing to flush.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlFlushReceiveQueue(Int32 portHandle) 
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// level is not set. A caller that starts it at 0 reads 0, which looks the same as an empty
        /// queue, so the status must be checked.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetReceiveQueueLevel(Int32 portHandle , ref Int32 level)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// busType and flags are ignored, and no channel is marked active for later calls.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlActivateChannel(
                Int32 portHandle, 
                UInt64 accessMask, 
                UInt32 busType, 
                UInt32 flags)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// EventCount is passed by ref but never assigned. A caller that passes 100 reads 100 back,
        /// and messages_byteArray holds no events.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlReceive(
                Int32 portHandle , 
                ref UInt32 EventCount , 
                byte[] messages_byteArray)
        {
           return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// xlEvent is not read, and the pointer's numeric value is the status code, as in
        /// internal_dll_xlCanGetEventString.
        /// </summary>
        public IntPtr internal_dll_xlGetEventString(byte[] xlEvent)
        {
            return new IntPtr((int)XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND);
        }

        /// <summary>
        /// status is ignored, so every input status gives the same pointer value.
        /// </summary>
        public IntPtr internal_dll_xlGetErrorString(short status)
        {
            return new IntPtr((int)XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND);
        }

        /// <summary>
        /// time is never written, so it keeps the caller's starting value.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetSyncTime(Int32 portHandle, ref UInt64 time)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// accessMask is unused, so the result is the same for any set of channels.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGenerateSyncPulse(Int32 portHandle, UInt64 accessMask)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// callSign and waitForFinish are ignored, and the call returns at once whatever
        /// waitForFinish holds.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlPopupHwConfig(string callSign, UInt32 waitForFinish) 
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// byteArray is not filled, so any configuration the caller parses from it afterwards is
        /// just the caller's own bytes.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetDriverConfig(byte[] byteArray) 
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Behaves like internal_dll_xlGetDriverConfig: byteArray is left untouched.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetRemoteDriverConfig(byte[] byteArray)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /***************************************************************************
            XL Driver Library DLL Not Found Functions
         ***************************************************************************/
        public XLDefine.XL_Status internal_dll_xlDeactivateChannel(Int32 portHandle, UInt64 accessMask)
        {
            // No channel was ever activated here, so deactivating returns the same failure as
            // activating.
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        public XLDefine.XL_Status internal_dll_xlClosePort(Int32 portHandle)
        {
            // No port state is kept, so closing any handle, valid or not, gives the same status.
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        public XLDefine.XL_Status internal_dll_xlGetLicenseInfo(
                            UInt64 channelMask , byte[] byteArray , UInt32 licInfoArraySize)
        {
            // licInfoArraySize is not checked against the length of byteArray, and byteArray is
            // not written.
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        public XLDefine.XL_Status internal_dll_xlSetGlobalTimeSync(UInt32 newValue , ref UInt32 previousValue)
        {
            // previousValue is never assigned, so it does not show any earlier setting; newValue
            // is dropped.
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /***************************************************************************
            XL Key Function calls
         ***************************************************************************/

        public XLDefine.XL_Status internal_dll_xlGetKeymanBoxes  (ref UInt32 boxCount)
        {
            // boxCount keeps its incoming value. A caller that sets it to 0 sees zero boxes, but
            // the status still reports failure.
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// boxMask and boxSerial are ref values that are never assigned, and byteInfo is not
        /// filled, whatever boxIndex is.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlGetKeymanInfo(
                                                    UInt32 boxIndex,
                                                    ref   UInt32 boxMask, 
                                                    ref   UInt32 boxSerial,
                                                    UInt64[] byteInfo)   
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// inputMask, outputMask and highRangeMask are ignored, and no overlap between them is
        /// checked.
        /// </summary>
        public  XLDefine.XL_Status internal_dll_xlDAIOSetAnalogParameters(
                                                        Int32 portHandle , 
                                                        UInt64 accessMask,
                                                        UInt32 inputMask,
                                                        UInt32 outputMask,
                                                        UInt32 highRangeMask)
        {
            // Returned for every mask combination, including all three masks set to 0.
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// The four analogLine values are dropped without a range check, so no output level is
        /// kept.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogOutput(
                                                Int32 portHandle, 
                                                UInt64 accessMask,
                                                UInt32 analogLine1, 
                                                UInt32 analogLine2, 
                                                UInt32 analogLine3, 
                                                UInt32 analogLine4)  
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// triggerMask, triggerLevel and triggerEventMode are ignored together.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetAnalogTrigger(
                                                Int32 portHandle, 
                                                UInt64 accessMask,
                                                UInt32 triggerMask,
                                                UInt32 triggerLevel,
                                                UInt32 triggerEventMode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// inputMask and outputMask are not compared, so overlapping bits are not reported as an
        /// error.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetDigitalParameters(
                                                        Int32 portHandle, 
                                                        UInt64 accessMask,
                                                        UInt32 inputMask,
                                                        UInt32 outputMask)
        {           
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// valuePattern is not applied under outputMask; both are ignored.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetDigitalOutput(
                                                Int32 portHandle, 
                                                UInt64 accessMask,
                                                UInt32 outputMask, 
                                                UInt32 valuePattern)  
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// frequency 0 and any val give the same status, because neither value is checked.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetPWMOutput( 
                                                Int32 portHandle, 
                                                UInt64 accessMask,
                                                UInt32 frequency, 
                                                UInt32 val)  
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// measurementInterval is ignored, so no measurement schedule is kept.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIOSetMeasurementFrequency( 
                                                Int32 portHandle,
                                                UInt64 accessMask,
                                                UInt32 measurementInterval)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// Because nothing is requested, no measurement result follows through any receive method
        /// in this class.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlDAIORequestMeasurement(
                                                Int32 portHandle, 
                                                UInt64 accessMask) 
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

		/// <summary>
		/// pxlDaioTriggerMode is not read, so its layout does not matter to this method.
		/// </summary>
		public XLDefine.XL_Status internal_dll_xlIoSetTriggerMode(
                                                Int32 portHandle, 
                                                UInt64 accessMask, 
                                                byte[] pxlDaioTriggerMode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

		/// <summary>
		/// pxlDaioDigitalParams is passed in but never examined.
		/// </summary>
		public XLDefine.XL_Status internal_dll_xlIoSetDigitalOutput(
                                                Int32 portHandle, 
                                                UInt64 accessMask, 
                                                byte[] pxlDaioDigitalParams)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

		/// <summary>
		/// pxlDaioSetPort is ignored, so later Io calls in this class see no port configuration.
		/// </summary>
		public XLDefine.XL_Status internal_dll_xlIoConfigurePorts(
                                                Int32 portHandle, 
                                                UInt64 accessMask, 
                                                byte[] pxlDaioSetPort)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

		/// <summary>
		/// level is discarded unchecked.
		/// </summary>
		public XLDefine.XL_Status internal_dll_xlIoSetDigInThreshold(
                                                Int32 portHandle, 
                                                UInt64 accessMask, 
                                                UInt32 level)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }


		/// <summary>
		/// level is discarded here too, and no output level is stored.
		/// </summary>
		public XLDefine.XL_Status internal_dll_xlIoSetDigOutLevel(
                                                Int32 portHandle, 
                                                UInt64 accessMask, 
                                                UInt32 level)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

		/// <summary>
		/// portTypeMask is ignored, so a mask of 0 returns the same status as any other mask.
		/// </summary>
		public XLDefine.XL_Status internal_dll_xlIoStartSampling(
                                                Int32 portHandle, 
                                                UInt64 accessMask, 
                                                UInt32 portTypeMask)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

		/// <summary>
		/// pxlDaioAnalogParams is not read.
		/// </summary>
		public XLDefine.XL_Status internal_dll_xlIoSetAnalogOutput(
                                                Int32 portHandle, 
                                                UInt64 accessMask, 
                                                byte[] pxlDaioAnalogParams)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /***************************************************************************
            XL Driver Library LIN DLL Not Found Functions
         ***************************************************************************/

        public XLDefine.XL_Status internal_dll_xlLinSetChannelParams(
                                        Int32 portHandle,
                                        UInt64 accessMask,
                                        XLClass.xl_linStatPar_API linStatPar)
        {
            // linStatPar is never read, so its fields have no effect on the result.
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// DLC is not read, so neither its length nor its values are checked.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetDLC(
                                        Int32 portHandle, 
                                        UInt64 accessMask,
                                        byte[] DLC)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }


        /// <summary>
        /// checksum is not read, and no checksum settings are kept for later LIN calls.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetChecksum( 
                                        Int32 portHandle,
                                        UInt64 accessMask, 
                                        byte[] checksum)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// data is not checked against dlc. For example, dlc 8 with a two-byte data array returns
        /// the same status as a matching pair, and linId and checksum are ignored.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetSlave(
                                        Int32 portHandle, 
                                        UInt64 accessMask, 
                                        byte linId, 
                                        byte[] data, 
                                        byte dlc, 
                                        UInt16 checksum)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// linId and flags are dropped, so no request reaches any channel.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSendRequest(
                                        Int32 portHandle, 
                                        UInt64 accessMask, 
                                        byte linId,
                                        UInt32 flags)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// No sleep state is tracked, so this returns failure whether or not
        /// internal_dll_xlLinSetSleepMode was called before.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinWakeUp(
                                        Int32 portHandle, 
                                        UInt64 accessMask)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// flags and linId are ignored, and the result is the same for every accessMask.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSetSleepMode(
                                        Int32 portHandle, 
                                        UInt64 accessMask, 
                                        UInt32 flags, 
                                        byte linId)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }

        /// <summary>
        /// linId and mode are ignored, so no slave state is switched.
        /// </summary>
        public XLDefine.XL_Status internal_dll_xlLinSwitchSlave(
                                        Int32 portHandle, 
                                        UInt64 accessMask, 
                                        byte linId, 
                                        UInt32 mode)
        {
            return XLDefine.XL_Status.XL_ERR_DLL_NOT_FOUND;
        }
    }//End class
}
