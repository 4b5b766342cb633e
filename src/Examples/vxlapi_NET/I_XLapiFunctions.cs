using System;

namespace vxlapi_NET
{
    internal interface I_XLapiFunctions
    {
        #region A429
        //Receive
        XLDefine.XL_Status internal_dll_xlA429Receive(Int32 portHandle, Byte[] event_byteArray);
        //Transmit
        XLDefine.XL_Status internal_dll_xlA429Transmit(Int32 portHandle, UInt64 accessMask, UInt32 msgCnt, ref UInt32 msgCntSent, Byte[] messages_byteArray);
        //Set Configuration
        XLDefine.XL_Status internal_dll_xlA429SetChannelParams(Int32 portHandle, UInt64 accessMask, Byte[] params_byteArray);
        #endregion

        #region CanFD
        //Set Configuration
        XLDefine.XL_Status internal_dll_xlCanFdSetConfiguration(Int32 portHandle, UInt64 accessMask, Byte[] pCanFdConf);
        //Transmit
        XLDefine.XL_Status internal_dll_xlCanTransmitEx(Int32 portHandle, UInt64 accessMask, UInt32 msgCount, ref UInt32 messageCountSent, Byte[] messages_byteArray); 
        #endregion

        #region Can
        //Receive        
        XLDefine.XL_Status internal_dll_xlCanReceive(Int32 portHandle, Byte[] messages_byteArray);
        IntPtr internal_dll_xlCanGetEventString(Byte[] messages_byteArray);
        //Set Configuration
        XLDefine.XL_Status internal_dll_xlCanSetChannelOutput(Int32 portHandle, UInt64 accessMask, Int32 mode);
        XLDefine.XL_Status internal_dll_xlCanSetChannelMode(Int32 portHandle, UInt64 accessMask, UInt32 tx, UInt32 txRq);
        XLDefine.XL_Status internal_dll_xlCanSetReceiveMode(Int32 portHandle, Byte errorFrame, Byte chipState);
        XLDefine.XL_Status internal_dll_xlCanSetChannelTransceiver(Int32 portHandle, UInt64 accessMask, Int32 type, Int32 lineMode, Int32 resNet);
        XLDefine.XL_Status internal_dll_xlCanSetChannelParams(Int32 portHandle, UInt64 accessMask, Byte[] chipParams);
        XLDefine.XL_Status internal_dll_xlCanSetChannelParamsC200(Int32 portHandle, UInt64 accessMask, Byte btr0, Byte btr1);
        XLDefine.XL_Status internal_dll_xlCanSetChannelBitrate(Int32 portHandle, UInt64 accessMask, UInt32 bitrate);
        XLDefine.XL_Status internal_dll_xlCanSetChannelAcceptance(Int32 portHandle, UInt64 accessMask, UInt32 code, UInt32 mask, UInt32 idRange);
        XLDefine.XL_Status internal_dll_xlCanAddAcceptanceRange(Int32 portHandle, UInt64 accessMask, UInt32 first_id, UInt32 last_id);
        XLDefine.XL_Status internal_dll_xlCanRemoveAcceptanceRange(Int32 portHandle, UInt64 accessMask, UInt32 first_id, UInt32 last_id);
        XLDefine.XL_Status internal_dll_xlCanResetAcceptance(Int32 portHandle, UInt64 accessMask, UInt32 idRange);
        XLDefine.XL_Status internal_dll_xlCanRequestChipState(Int32 portHandle, UInt64 accessMask);
        //Transmit
        XLDefine.XL_Status internal_dll_xlCanTransmit(Int32 portHandle, UInt64 accessMask, ref UInt32 messageCount, Byte[] messages_byteArray);
        XLDefine.XL_Status internal_dll_xlCanFlushTransmitQueue(Int32 portHandle, UInt64 accessMask);
        #endregion

        #region Ethernet
        // Configuration
        XLDefine.XL_Status internal_dll_xlEthTwinkleStatusLed(Int32 portHandle, UInt64 accessMask, UInt16 userHandle);
        XLDefine.XL_Status internal_dll_xlEthSetBypass(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, UInt32 mode);
        XLDefine.XL_Status internal_dll_xlEthSetConfig(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, Byte[] config);
        XLDefine.XL_Status internal_dll_xlEthGetConfig(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, Byte[] config);
        //Transmit
        XLDefine.XL_Status internal_dll_xlEthTransmit(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, Byte[] data);
        //Receive
        XLDefine.XL_Status internal_dll_xlEthReceive(Int32 portHandle, Byte[] eventBuffer);
        #endregion

        #region Flexray
        //Set Configuration
        XLDefine.XL_Status internal_dll_xlFrSetConfiguration(Int32 portHandle, UInt64 accessMask, Byte[] pxlClusterConfig);
        XLDefine.XL_Status internal_dll_xlFrGetChannelConfiguration(Int32 portHandle, UInt64 accessMask, Byte[] pxlFrChannelConfig);
        XLDefine.XL_Status internal_dll_xlFrSetMode(Int32 portHandle, UInt64 accessMask, Byte[] frMode);
        XLDefine.XL_Status internal_dll_xlFrInitStartupAndSync(Int32 portHandle, UInt64 accessMask, Byte[] EventBuffer);
        XLDefine.XL_Status internal_dll_xlFrSetupSymbolWindow(Int32 portHandle, UInt64 accessMask, UInt32 frChannel, UInt32 symbolWindowMask);
        XLDefine.XL_Status internal_dll_xlFrActivateSpy(Int32 portHandle, UInt64 accessMask, UInt32 mode);
        XLDefine.XL_Status internal_dll_xlSetTimerBaseNotify(Int32 portHandle, ref Int32 pHandle);
        //Receive
        XLDefine.XL_Status internal_dll_xlFrReceive(Int32 portHandle, Byte[] EventBuffer);
        //Transmit
        XLDefine.XL_Status internal_dll_xlFrTransmit(Int32 portHandle, UInt64 accessMask, Byte[] EventBuffer);
        XLDefine.XL_Status internal_dll_xlFrSetTransceiverMode(Int32 portHandle, UInt64 accessMask, UInt32 frChannel, UInt32 mode);
        XLDefine.XL_Status internal_dll_xlFrSendSymbolWindow(Int32 portHandle, UInt64 accessMask, UInt32 symbolWindow);
        XLDefine.XL_Status internal_dll_xlFrSetAcceptanceFilter(Int32 portHandle, UInt64 accessMask, Byte[] pAcceptanceFilter);
        #endregion

        #region XLDriver
        XLDefine.XL_Status internal_dll_xlOpenDriver();
        XLDefine.XL_Status internal_dll_xlCloseDriver();
        XLDefine.XL_Status internal_dll_xlGetApplConfig(String appName, UInt32 appChannel, ref UInt32 hwType, ref UInt32 hwIndex, ref UInt32 hwChannel, UInt32 busType);
        XLDefine.XL_Status internal_dll_xlSetApplConfig(String appName, UInt32 appChannel, UInt32 hwType, UInt32 hwIndex, UInt32 hwChannel, UInt32 busType);
        Int32 internal_dll_xlGetChannelIndex(Int32 hwType, Int32 hwIndex, Int32 hwChannel);
        UInt64 internal_dll_xlGetChannelMask(Int32 hwType, Int32 hwIndex, Int32 hwChannel);
        XLDefine.XL_Status internal_dll_xlOpenPort(ref Int32 portHandle, String userName, UInt64 accessMask, ref UInt64 permissionMask, UInt32 rxQueueSize, UInt32 xlInterfaceVersion, UInt32 busType);
        XLDefine.XL_Status internal_dll_xlSetTimerRate(int portHandle, UInt32 timerRate);
        XLDefine.XL_Status internal_dll_xlSetTimerRateAndChannel(Int32 portHandle, ref UInt64 timerChannelMask, ref UInt32 timerRate);
        XLDefine.XL_Status internal_dll_xlResetClock(Int32 portHandle);
        XLDefine.XL_Status internal_dll_xlSetNotification(Int32 portHandle, ref Int32 handle, Int32 queueLevel);
        XLDefine.XL_Status internal_dll_xlFlushReceiveQueue(Int32 portHandle);
        XLDefine.XL_Status internal_dll_xlGetReceiveQueueLevel(Int32 portHandle, ref Int32 level);
        XLDefine.XL_Status internal_dll_xlActivateChannel(Int32 portHandle, UInt64 accessMask, UInt32 busType, UInt32 flags);
        XLDefine.XL_Status internal_dll_xlReceive(Int32 portHandle, ref UInt32 EventCount, Byte[] messages_byteArray);
        IntPtr internal_dll_xlGetEventString(Byte[] xlEvent);
        IntPtr internal_dll_xlGetErrorString(Int16 status);
        XLDefine.XL_Status internal_dll_xlGetSyncTime(Int32 portHandle, ref UInt64 time);
        XLDefine.XL_Status internal_dll_xlGenerateSyncPulse(Int32 portHandle, UInt64 accessMask);
        XLDefine.XL_Status internal_dll_xlPopupHwConfig(String callSign, UInt32 waitForFinish);
        XLDefine.XL_Status internal_dll_xlGetDriverConfig(Byte[] byteArray);
        XLDefine.XL_Status internal_dll_xlGetRemoteDriverConfig(Byte[] byteArray);
        XLDefine.XL_Status internal_dll_xlDeactivateChannel(Int32 portHandle, UInt64 accessMask);
        XLDefine.XL_Status internal_dll_xlClosePort(Int32 portHandle);
        XLDefine.XL_Status internal_dll_xlGetLicenseInfo(UInt64 channelMask, Byte[] byteArray, UInt32 licInfoArraySize);
        XLDefine.XL_Status internal_dll_xlSetGlobalTimeSync(UInt32 newValue, ref UInt32 previousValue);
        XLDefine.XL_Status internal_dll_xlGetKeymanBoxes(ref UInt32 boxCount);
        XLDefine.XL_Status internal_dll_xlGetKeymanInfo(UInt32 boxIndex, ref UInt32 boxMask, ref UInt32 boxSerial, UInt64[] byteInfo);
        #endregion

        #region DAIO
        //Set Configurations
        XLDefine.XL_Status internal_dll_xlDAIOSetAnalogParameters(Int32 portHandle, UInt64 accessMask, UInt32 inputMask, UInt32 outputMask, UInt32 highRangeMask);
        XLDefine.XL_Status internal_dll_xlDAIOSetAnalogOutput(Int32 portHandle, UInt64 accessMask, UInt32 analogLine1, UInt32 analogLine2, UInt32 analogLine3, UInt32 analogLine4);
        XLDefine.XL_Status internal_dll_xlDAIOSetAnalogTrigger(Int32 portHandle, UInt64 accessMask, UInt32 triggerMask, UInt32 triggerLevel, UInt32 triggerEventMode);
        XLDefine.XL_Status internal_dll_xlDAIOSetDigitalParameters(Int32 portHandle, UInt64 accessMask, UInt32 inputMask, UInt32 outputMask);
        XLDefine.XL_Status internal_dll_xlDAIOSetDigitalOutput(Int32 portHandle, UInt64 accessMask, UInt32 outputMask, UInt32 valuePattern);
        XLDefine.XL_Status internal_dll_xlDAIOSetPWMOutput(Int32 portHandle, UInt64 accessMask, UInt32 frequency, UInt32 val);
        XLDefine.XL_Status internal_dll_xlDAIOSetMeasurementFrequency(Int32 portHandle, UInt64 accessMask, UInt32 measurementInterval);
        XLDefine.XL_Status internal_dll_xlDAIORequestMeasurement(Int32 portHandle, UInt64 accessMask);
        // ---
        XLDefine.XL_Status internal_dll_xlIoSetTriggerMode(Int32 portHandle, UInt64 accessMask, Byte[] pxlDaioTriggerMode);
        XLDefine.XL_Status internal_dll_xlIoSetDigitalOutput(Int32 portHandle, UInt64 accessMask, Byte[] pxlDaioDigitalParams);
        XLDefine.XL_Status internal_dll_xlIoConfigurePorts(Int32 portHandle, UInt64 accessMask, Byte[] pxlDaioSetPort);
        XLDefine.XL_Status internal_dll_xlIoSetDigInThreshold(Int32 portHandle, UInt64 accessMask, UInt32 level);
        XLDefine.XL_Status internal_dll_xlIoSetDigOutLevel(Int32 portHandle, UInt64 accessMask, UInt32 level);
        XLDefine.XL_Status internal_dll_xlIoStartSampling(Int32 portHandle, UInt64 accessMask, UInt32 portTypeMask);
        XLDefine.XL_Status internal_dll_xlIoSetAnalogOutput(Int32 portHandle, UInt64 accessMask, Byte[] pxlDaioAnalogParams);
        #endregion

        #region LIN
        //Set Configuration
        XLDefine.XL_Status internal_dll_xlLinSetChannelParams(Int32 portHandle, UInt64 accessMask, XLClass.xl_linStatPar_API linStatPar);
        XLDefine.XL_Status internal_dll_xlLinSetDLC(Int32 portHandle, UInt64 accessMask, Byte[] DLC);
        XLDefine.XL_Status internal_dll_xlLinSetChecksum(Int32 portHandle, UInt64 accessMask, Byte[] checksum);
        XLDefine.XL_Status internal_dll_xlLinSetSlave(Int32 portHandle, UInt64 accessMask, byte linId, Byte[] data, byte dlc, ushort checksum);
        XLDefine.XL_Status internal_dll_xlLinSendRequest(Int32 portHandle, UInt64 accessMask, Byte linId, UInt32 flags);
        XLDefine.XL_Status internal_dll_xlLinWakeUp(Int32 portHandle, UInt64 accessMask);
        XLDefine.XL_Status internal_dll_xlLinSetSleepMode(Int32 portHandle, UInt64 accessMask, UInt32 flags, Byte linId);
        XLDefine.XL_Status internal_dll_xlLinSwitchSlave(Int32 portHandle, UInt64 accessMask, byte linId, UInt32 mode);
        #endregion

    }

}
