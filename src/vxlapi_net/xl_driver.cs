using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace vxlapi_NET
{
	/// <summary>
	/// XLDriver class handles the calls to 
	/// macro wrapper file - vxlapi_NET.cs
	/// </summary>   
	public class XLDriver
	{ 
		#region IMPORTS

		// Import kernel32.dll and supply WaitForSingleObject method.
		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern Int32 WaitForSingleObject(Int32 handle, Int32 timeOut);

		#endregion

		#region A429 Functions

		/// <summary>
		/// Receives a A429 message from the internal xl event queue.
		/// </summary>
		/// <param name="portHandle">The port handle of this channel</param>
		/// <param name="rxEvent">xl A429 rx event</param>       
		public XLDefine.XL_Status XL_A429Receive(Int32 portHandle, ref XLClass.XLa429RxEvent rxEvent)
		{
			// A new buffer is allocated on every call and sized to the A429 receive layout, so no
			// data carries over between calls.
			Byte[] buffer = new Byte[XLDefine.XL_A429_RX_EVENT_SIZE];
			// Call XL A429 Receive
			XLDefine.XL_Status res = xlAPILoader.interfaceMarshalling.internal_dll_xlA429Receive(portHandle, buffer);
			// The event is parsed even when the call fails. In that case the buffer holds whatever
			// the native side wrote, or the zeros of the fresh allocation, so check the returned
			// status before using rxEvent.
			rxEvent = XLMarshalling.Read_A429RxEvent(buffer);
			return res;
		}

		/// <summary>
		/// XL A429 Transmit.
		/// </summary>
		/// <param name="portHandle">The port handle of this channel</param>
		/// <param name="accessMask">The access mask of this channel</param>
		/// <param name="msgCnt">number of msgs</param>  
		/// <param name="msgCntSent">number of msgs sent</param> 
		/// <param name="txMsg">A429 tx messages</param>  
		/// <returns>XL status.</returns>  
		public XLDefine.XL_Status XL_A429Transmit(int portHandle, ulong accessMask, UInt32 msgCnt, ref UInt32 msgCntSent, ref XLClass.XL_A429_MSG_TX txMsg)
		{
			// txMsg is only read to build the buffer, even though it is passed by ref. msgCnt goes
			// straight to the native call, and msgCntSent receives the number sent.
			byte[] buffer = XLMarshalling.Write_A429TxMessage(txMsg);
			return xlAPILoader.interfaceMarshalling.internal_dll_xlA429Transmit(portHandle, accessMask, msgCnt, ref msgCntSent, buffer);
		}
		/// <summary>
		/// Sets Parameters of A429 Channel.
		/// </summary>
		/// <param name="portHandle">The port handle of this channel</param>              
		/// <param name="accessMask">The access mask of this channel</param> 
		/// <param name="a429Params">A429 params</param> 
		/// <returns>XL status.</returns> 
		public XLDefine.XL_Status XL_A429SetChannelParams(Int32 portHandle, UInt64 accessMask, XLClass.XL_A429_PARAMS a429Params)
		{
			// The parameters are serialised into the native byte layout before the call.
			Byte[] buffer = XLMarshalling.Write_A429Params(a429Params);
			return xlAPILoader.interfaceMarshalling.internal_dll_xlA429SetChannelParams(portHandle, accessMask, buffer);
		}
		#endregion

		#region CAN Functions

		/// <summary>
		/// CAN FD Configuration method.
		/// </summary>
		/// <param name="portHandle">The port handle of this channel</param> 
		/// <param name="accessMask">The access mask of this channel</param>
		/// <param name="CanFDConf">CanFd configuration structure</param>  
		public XLDefine.XL_Status XL_CanFdSetConfiguration(Int32 portHandle, UInt64 accessMask, XLClass.XLcanFdConf CanFDConf)
		{
			// The CAN FD configuration is serialised into bytes because the native call takes a
			// raw buffer.
			Byte[] tempbuffer = XLMarshalling.Write_CanFDTConfig(CanFDConf);

			// Set CANFD configuration
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanFdSetConfiguration(portHandle, accessMask, tempbuffer);
		}
		/// <summary>
		/// CAN FD Transmit method.
		/// </summary>
		/// <param name="portHandle">The port handle of this channel</param> 
		/// <param name="accessMask">The access mask of this channel</param>
		/// <param name="messageCounterSent">Number of sent CAN FD events</param>
		/// <param name="canTxEvent">CAN FD Tx event</param>  
		public XLDefine.XL_Status XL_CanTransmitEx(Int32 portHandle, UInt64 accessMask, ref UInt32 messageCounterSent, XLClass.XLcanTxEvent canTxEvent)
		{
			// The count argument below is fixed at 1 because exactly one event is serialised.
			// messageCounterSent receives the number of events the native call reports as sent.
			Byte[] tempbuffer = XLMarshalling.Write_CanFDTransmit(canTxEvent);

			// Call xlCanTransmitEx.
           return  xlAPILoader.interfaceMarshalling.internal_dll_xlCanTransmitEx(portHandle, accessMask, 1, ref messageCounterSent, tempbuffer);
		}

		/// <summary>
		/// CAN FD Transmit method for multiple messages.
		/// </summary>
		/// <param name="portHandle">The port handle of this channel</param> 
		/// <param name="accessMask">The access mask of this channel</param>
		/// <param name="messageCounterSent">Number of sent CAN FD events</param>
		/// <param name="canTxEventCollection">CAN FD Tx event collection</param>
		public XLDefine.XL_Status XL_CanTransmitEx(Int32 portHandle, UInt64 accessMask, ref UInt32 messageCounterSent, XLClass.xl_canfd_event_collection canTxEventCollection)
		{
			// The count passed to the native call comes from messageCount, not from the length of
			// the serialised buffer. The two must agree for the native side to read the right
			// number of events.
			Byte[] tempbuffer = XLMarshalling.Write_CanFDTransmit(canTxEventCollection);

			// Call xlCanTransmitEx.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanTransmitEx(portHandle, accessMask, canTxEventCollection.messageCount, ref messageCounterSent, tempbuffer);
		}

		/// <summary>
		/// CAN FD Receive method.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="canRxEvent">The CAN Rx event</param>

		public XLDefine.XL_Status XL_CanReceive(Int32 portHandle, ref XLClass.XLcanRxEvent canRxEvent)
		{
			// The buffer is sized to the largest CAN receive event, so any event size the native
			// side delivers fits.
			Byte[] tempbuffer = new byte[XLDefine.XL_CAN_MAX_RX_EVENTSIZE];

			XLDefine.XL_Status res = xlAPILoader.interfaceMarshalling.internal_dll_xlCanReceive(portHandle, tempbuffer);

			// canRxEvent is rebuilt from the buffer whatever res is. After a failed or empty
			// receive it reflects a zero-filled or partly written buffer, so check res first.
			canRxEvent = XLMarshalling.Read_CanFDReceive(tempbuffer);
			return res;

		}

		/// <summary>
		/// Generates the event as a string.
		/// </summary>
		/// <param name="canRxEvent">The can event</param>
		/// <returns>String</returns>
		public string XL_CanGetEventString(XLClass.XLcanRxEvent canRxEvent)
		{
			byte[] tempbuffer = XLMarshalling.Write_EventString(canRxEvent);
			
			// The event is serialised first because the native call takes its byte layout. The
			// returned pointer is copied into a managed string and not released here.
			return Marshal.PtrToStringAnsi(xlAPILoader.interfaceMarshalling.internal_dll_xlCanGetEventString(tempbuffer));
			
		}

		/// <summary>
		/// Sets the channels ouput mode.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="mode">The ouput mode</param>
		public XLDefine.XL_Status XL_CanSetChannelOutput(Int32 portHandle, UInt64 accessMask, XLDefine.XL_OutputMode mode)
		{
			// The output mode goes over as Int32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetChannelOutput(portHandle, accessMask, (Int32)mode);
		}

		/// <summary>
		/// Sets the channel mode.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="tx">Reflects the event TXMSG in the event queue</param>
		/// <param name="txRq">Reflects the event TXRQ in the event queue</param>
		public XLDefine.XL_Status XL_CanSetChannelMode(Int32 portHandle, UInt64 accessMask, UInt32 tx, UInt32 txRq)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetChannelMode(portHandle, accessMask, tx, txRq);
		}

		/// <summary>
		/// Sets the receive mode.
		/// </summary>
		/// <param name="portHandle">The port handle of this channel</param>
		/// <param name="errorFrame">Reflects the error frame events in the event queue</param>
		/// <param name="chipState">Reflects the chipstate events in the event queue</param>
		public XLDefine.XL_Status XL_CanSetReceiveMode(Int32 portHandle, Byte errorFrame, Byte chipState)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetReceiveMode(portHandle, errorFrame, chipState);
		}

		/// <summary>
		/// Sets the can channel transceiver.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="type">The transceiver type</param>
		/// <param name="lineMode">The line mode</param>
		/// <param name="resNet">The resistor termination value</param>
		public XLDefine.XL_Status XL_CanSetChannelTransceiver(Int32 portHandle, UInt64 accessMask, XLDefine.XL_Transceiver_Types type, XLDefine.XL_Transceiver_OperationModes lineMode, Int32 resNet)
		{
			// The enums are narrowed to the widths the native signature uses: UInt16 for the
			// transceiver type and Int32 for the line mode.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetChannelTransceiver(portHandle, accessMask, (UInt16)type, (Int32)lineMode, resNet);
		}

		/// <summary>
		/// Sets the channels parameters.
		/// </summary>
		/// <param name="portHandle">The port handle if the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="chipParams">The chip parameters</param>
		public XLDefine.XL_Status XL_CanSetChannelParams(Int32 portHandle, UInt64 accessMask, XLClass.xl_chip_params chipParams)
		{
			// The chip parameters are serialised the same way before the call.
			Byte[] buffer = XLMarshalling.Write_ChipParams(chipParams);

			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetChannelParams(portHandle, accessMask, buffer);
		}

		/// <summary>
		/// Sets the channels parameters in CiA 200 style.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="btr0">BTR0</param>
		/// <param name="btr1">BTR1</param>
		public XLDefine.XL_Status XL_CanSetChannelParamsC200(Int32 portHandle, UInt64 accessMask, byte btr0, byte btr1)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetChannelParamsC200(portHandle, accessMask, btr0, btr1);
		}

		/// <summary>
		/// Sets the channels bitrate.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="bitrate">Bitrate</param>
		public XLDefine.XL_Status XL_CanSetChannelBitrate(Int32 portHandle, UInt64 accessMask, UInt32 bitrate)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetChannelBitrate(portHandle, accessMask, bitrate);
		}

		/// <summary>
		/// Sets the given acceptance filter.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The accss mask of the channel</param>
		/// <param name="code">Acceptance value</param>
		/// <param name="mask">Acceptance mask</param>
		/// <param name="idRange">Acceptance ID type</param>
		public XLDefine.XL_Status XL_CanSetChannelAcceptance(Int32 portHandle, UInt64 accessMask, UInt32 code, UInt32 mask, XLDefine.XL_AcceptanceFilter idRange)
		{
			// idRange goes over as UInt32, together with the code and mask values unchanged.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanSetChannelAcceptance(portHandle, accessMask, code, mask, (UInt32)idRange);
		}

		/// <summary>
		/// Specifies a range for acceptance filtering.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="first_id">The first ID in the range</param>
		/// <param name="last_id">The last ID in the range</param>
		public XLDefine.XL_Status XL_CanAddAcceptanceRange(Int32 portHandle, UInt64 accessMask, UInt32 first_id, UInt32 last_id)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanAddAcceptanceRange(portHandle, accessMask, first_id, last_id);
		}

		/// <summary>
		/// Removes a acceptance range.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="first_id">The first ID in the range</param>
		/// <param name="last_id">The last ID in the range</param>
		public XLDefine.XL_Status XL_CanRemoveAcceptanceRange(Int32 portHandle, UInt64 accessMask, UInt32 first_id, UInt32 last_id)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanRemoveAcceptanceRange(portHandle, accessMask, first_id, last_id);
		}

		/// <summary>
		/// Resets the given acceptance filter.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="idRange">The acceptance ID type</param>
		public XLDefine.XL_Status XL_CanResetAcceptance(Int32 portHandle, UInt64 accessMask, XLDefine.XL_AcceptanceFilter idRange)
		{
			// idRange goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanResetAcceptance(portHandle, accessMask, (UInt32)idRange);
		}

		/// <summary>
		/// Requests a chipstate event.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		public XLDefine.XL_Status XL_CanRequestChipState(Int32 portHandle, UInt64 accessMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanRequestChipState(portHandle, accessMask);
		}

		/// <summary>
		/// Transmits a collection of messages out on the network.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="accessMask">The access mask</param>
		/// <param name="xlEventCollection">Event collection</param>
		public XLDefine.XL_Status XL_CanTransmit(Int32 portHandle, UInt64 accessMask, XLClass.xl_event_collection xlEventCollection)
		{
			// Arguments are evaluated left to right, so the reference to messageCount is taken
			// before the collection is serialised. Any value the native call writes back goes to
			// the messageCount field of the xlEventCollection parameter.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanTransmit(portHandle, accessMask, ref xlEventCollection.messageCount, XLMarshalling.Write_CanTransmit(xlEventCollection));
		}

		/// <summary>
		/// Transmits a message out on the network.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="accessMask">The access mask</param>
		/// <param name="xlEvent">XL event</param>
		public XLDefine.XL_Status XL_CanTransmit(Int32 portHandle, UInt64 accessMask, XLClass.xl_event xlEvent)
		{
			// The native call takes the count by reference. Any value it writes back lands in this
			// local and is then dropped, so callers of this overload never see it.
			uint count = 1;
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanTransmit(portHandle, accessMask, ref count, XLMarshalling.Write_CanTransmit(xlEvent));
		}

		/// <summary>
		/// Erases all messages in the transmit queue of the according channel
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="accessMask">The access mask</param>
		public XLDefine.XL_Status XL_CanFlushTransmitQueue(Int32 portHandle, UInt64 accessMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCanFlushTransmitQueue(portHandle, accessMask);
		}

		#endregion

		#region ETHERNET Functions

		/// <summary>
		/// Identify device visually with LED-comet effect.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="userHandle">A user defined reference to be set by the Ethernet Transceiver Layer</param>
		public XLDefine.XL_Status XL_EthTwinkleStatusLed(Int32 portHandle, UInt64 accessMask, UInt16 userHandle)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlEthTwinkleStatusLed(portHandle, accessMask, userHandle);
		}

		/// <summary>
		/// Configures the Ethernet Transceiver Layer.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="userHandle">A user defined reference to be set by the Ethernet Transceiver Layer</param>
		/// <param name="config">Configuration structure</param>
		public XLDefine.XL_Status XL_EthSetConfig(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, XLClass.T_XL_ETH_CONFIG config)
		{
			// The configuration is serialised before the call, and userHandle is passed through
			// unchanged.
			byte[] buffer = XLMarshalling.Write_EthernetConfig(config);
			return xlAPILoader.interfaceMarshalling.internal_dll_xlEthSetConfig(portHandle, accessMask, userHandle, buffer);
		}

		/// <summary>
		/// Gets the Ethernet Transceiver Layer configuration.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="userHandle">A user defined reference to be set by the Ethernet Transceiver Layer</param>
		/// <param name="config">Configuration structure</param>
		public XLDefine.XL_Status XL_EthGetConfig(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, ref XLClass.T_XL_ETH_CONFIG config)
		{
			XLDefine.XL_Status res;

			// The buffer is sized by XL_ETH_CONFIG_SIZE and must match the layout that
			// Read_EthernetConfig parses.
			byte[] buffer = new byte[XLDefine.XL_ETH_CONFIG_SIZE];
			res = xlAPILoader.interfaceMarshalling.internal_dll_xlEthGetConfig(portHandle, accessMask, userHandle, buffer);
			// config is overwritten from the buffer even when the native call fails.
			XLMarshalling.Read_EthernetConfig(ref config, buffer);
			return res;
		}
		
		/// <summary>
		/// Transmits data to the network.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="userHandle">A user defined reference to be set by the Ethernet Transceiver Layer</param>
		/// <param name="data">The ethernet data frame</param>
		public XLDefine.XL_Status XL_EthTransmit(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, XLClass.T_XL_ETH_DATAFRAME_TX data)
		{
			// The frame is serialised into the native layout before transmission.
			byte[] buffer = XLMarshalling.Write_EthernetData(data);
			return xlAPILoader.interfaceMarshalling.internal_dll_xlEthTransmit(portHandle, accessMask, userHandle, buffer);
		}
		
		/// <summary>
		/// Receives data from the network.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="eventBuffer">The ethernet event</param>
		public XLDefine.XL_Status XL_EthReceive(Int32 portHandle, ref XLClass.T_XL_ETH_EVENT eventBuffer)
		{
			XLDefine.XL_Status res;
			// This is a fixed 2080-byte buffer that receives one Ethernet event, which
			// Read_EthernetEvent then parses.
			byte[] buffer = new byte[2080];
			res = xlAPILoader.interfaceMarshalling.internal_dll_xlEthReceive(portHandle, buffer);
			// eventBuffer is filled from the buffer whatever res is, so check the status before
			// trusting the event.
			XLMarshalling.Read_EthernetEvent(ref eventBuffer, buffer);
			return res;
		}

		/// <summary>
		/// Switches the physical link (to a bypass unit) off or on.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel</param>
		/// <param name="userHandle">A user defined reference to be set by the Ethernet Transceiver Layer</param>
		/// <param name="mode">XL_ETH_BYPASS_OFF / XL_ETH_BYPASS_ON</param>
		public XLDefine.XL_Status XL_EthSetBypass(Int32 portHandle, UInt64 accessMask, UInt16 userHandle, XLDefine.XLethernet_BypassMode mode)
		{
			// The bypass mode goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlEthSetBypass(portHandle, accessMask, userHandle, (UInt32)mode);
		}
		#endregion

		#region FLEXRAY Functions

		#region FR Functions
		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Wrapper function for configuring flexray chip
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="clusterConfig">flexray cluster configuration</param>
		/// <returns>XL status</returns>
		/// <remarks>This function configurates the Flexray chip. You can only configure 
		/// the flexray chip before going online. The configuration consists of the 
		/// settings to qualify a node to synchronize with one or more signals in the 
		/// network. This function also checks which of the two cassettes are connected 
		/// to the respective channels of the XL interface. </remarks>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrSetConfiguration(int portHandle, ulong accessMask, ref XLClass.xl_fr_cluster_configuration clusterConfig)
		{
			// The cluster configuration is serialised inline. clusterConfig is passed by ref but
			// only read.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrSetConfiguration(portHandle, accessMask, XLMarshalling.Write_ClusterConfig(clusterConfig));
			
		}


		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Retrieves the current configuration of the flexray chip.
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="pxlFrChannelConfig">Channel configuration</param>
		/// <returns>xl status</returns>
		/// <remarks>This function retrieves the current settings of the flexray chip.</remarks>		
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrGetChannelConfiguration(Int32 portHandle, UInt64 accessMask, ref XLClass.xl_fr_channel_config pxlFrChannelConfig)
		{
			// The buffer size must match the channel configuration layout that the reader expects.
			byte[] data = new byte[XLDefine.XL_FR_CHANNEL_CONF_SIZE];

			XLDefine.XL_Status res = xlAPILoader.interfaceMarshalling.internal_dll_xlFrGetChannelConfiguration(portHandle, accessMask, data);

			// portHandle and accessMask go to the reader together with the raw buffer.
			// pxlFrChannelConfig is filled even when res is an error.
			XLMarshalling.Read_FRChannelConfiguartion(portHandle, accessMask, ref pxlFrChannelConfig, data);		

			return res;
		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// This function sets the FlexRay communication modes (AllSlots,KeySlotOnly etc.)
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="frMode">FlexRay communication modes</param>
		/// <returns>xl status</returns>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrSetMode(Int32 portHandle, UInt64 accessMask, XLClass.xl_fr_set_modes frMode)
		{

			// The mode structure is serialised before the call.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrSetMode(portHandle, accessMask, XLMarshalling.Write_FrMode(frMode));

		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Initiates the startup and synchronization phase for a FlexRay cluster comprised of n ECUs.
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="eventBuffer">FlexRay event</param>
		/// <returns>xl status</returns>
		/// <remarks>This function initiates the startup and synchronization phase for the 
		/// cluster.</remarks>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrInitStartupAndSync(Int32 portHandle, UInt64 accessMask, XLClass.xl_fr_event eventBuffer)
		{
			// The startup event is serialised with the same TX writer that XL_FrTransmit uses.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrInitStartupAndSync(portHandle, accessMask, XLMarshalling.Write_FR_TX_eventBuffer(eventBuffer));
		}
		
		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Receives FlexRay events and error events.
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="eventBuffer">FlexRay event</param>
		/// <returns>xl status</returns>
		/// <remarks>Call this function to receive FlexRay events from the event queue of
		/// the XL Interface or FlexRay driver.</remarks>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrReceive(Int32 portHandle, ref XLClass.xl_fr_event eventBuffer)
		{
			// The XL_ERROR start value is always overwritten by the native result on the next
			// assignment.
			XLDefine.XL_Status res = XLDefine.XL_Status.XL_ERROR;
			byte[] data = new byte[XLDefine.XL_FR_MAX_EVENT_SIZE];

			res = xlAPILoader.interfaceMarshalling.internal_dll_xlFrReceive(portHandle, data);

			// eventBuffer is replaced from the buffer even when res reports an error or an empty
			// queue. Callers must test res before reading the event.
			eventBuffer = XLMarshalling.Read_FR_Receive(data);

			return res;
		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Requests the transmission of a frame from the transmit FIFO on FlexRay.
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="eventBuffer">FlexRay event</param>
		/// <returns>xl status</returns>
		/// <remarks>This function requests the transmission of FlexRay frames at the next 
		/// opportunity on the FlexRay bus. You can preconfigure the transmit slots 
		/// before each cycle.</remarks>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrTransmit(Int32 portHandle, UInt64 accessMask, ref XLClass.xl_fr_event eventBuffer)
		{
			// eventBuffer is passed by ref but only read, and it is serialised before the call.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrTransmit(portHandle, accessMask, XLMarshalling.Write_FR_TX_eventBuffer(eventBuffer));
		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Configures a flexray symbol window
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="frChannel">FlexRay channel</param>
		/// <param name="symbolWindowMask">Symbol window mask</param>
		/// <returns>xl status</returns>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrSetupSymbolWindow(Int32 portHandle, UInt64 accessMask, XLDefine.XL_FlexRay_FlagsChip frChannel, XLDefine.XL_FlexRay_SymbolWindowMask symbolWindowMask)
		{
			// frChannel is narrowed to UInt16 and the window mask to UInt32 to fit the native
			// parameter types.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrSetupSymbolWindow(portHandle, accessMask, (UInt16)frChannel, (UInt32)symbolWindowMask);
		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Configures the FlexRay transceiver mode.
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="frChannel">FlexRay channel</param>
		/// <param name="mode">Transceiver mode</param>
		/// <returns>xl status</returns>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrSetTransceiverMode(Int32 portHandle, UInt64 accessMask, XLDefine.XL_FlexRay_FlagsChip frChannel, XLDefine.XL_FlexRay_TansceiverMode mode)
		{
			// The same narrowing as in the symbol window call applies: the channel goes as UInt16
			// and the mode as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrSetTransceiverMode(portHandle, accessMask, (UInt16)frChannel, (UInt32)mode);
		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Transmits a flexray symbol.
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="symbolWindow">FlexRay event</param>
		/// <returns>xl status</returns>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrSendSymbolWindow(Int32 portHandle, UInt64 accessMask, XLDefine.XL_FlexRay_SymbolWindowMask symbolWindow)
		{
			// The symbol window mask goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrSendSymbolWindow(portHandle, accessMask, (UInt32)symbolWindow);
		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Enables the acceptance filter for SPY_FRAME events.
		/// </summary>
		/// <param name="portHandle">The ID for the network connection</param>
		/// <param name="accessMask">The channelmask for each requested bus access</param>
		/// <param name="mode">PassAll = disable acceptance filter (default), BlockAll = accept SPY_FRAMES with valid header CRC only</param>
		/// <returns>xl status</returns>
		//////////////////////////////////////////////////////////////////////////
		public XLDefine.XL_Status XL_FrActivateSpy(Int32 portHandle, UInt64 accessMask, XLDefine.XL_FlexRay_SpyMode mode)
		{
			// The spy mode goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrActivateSpy(portHandle, accessMask, (UInt32)mode);
		}

		public XLDefine.XL_Status XL_FrSetAcceptanceFilter(Int32 portHandle, UInt64 accessMask, XLClass.xl_fr_acceptance_filter acceptanceFilter)
		{
			// The acceptance filter is serialised before the call.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFrSetAcceptanceFilter(portHandle, accessMask, XLMarshalling.Write_FrAcceptanceFilter(acceptanceFilter));
		}

		public XLDefine.XL_Status XL_SetTimerBaseNotify(Int32 portHandle, ref int pHandle)
		{
			// pHandle is written by the native call.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlSetTimerBaseNotify(portHandle, ref pHandle);
		}
		#endregion

		#region FR Event String

		/// <summary>
		/// Gets a string representation of the event.
		/// </summary>
		/// <param name="xlEvent">An event</param>
		/// <returns>The event as a string</returns>
		public string XL_GetFREventString(XLClass.xl_fr_event xlEvent)
		{

			// Every result starts with this separator line and then gets branch text appended, so
			// the method never returns null or an empty string.
			string buf = "-------------------------------------------------------------------------------\n";
			// This collects the flag names through AddText. It starts empty so the first flag is
			// not indented.
			string tempstatus = "";

			// Each branch reads only the tagData member that belongs to its tag. The tag test must
			// stay in front of every member access.
			if (xlEvent.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_RX_FRAME)
			{
				if ((xlEvent.tagData.frRxFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_STARTUP) != 0)
				{
					tempstatus = AddText(tempstatus, "STARTUP FRAME");
				}
				if ((xlEvent.tagData.frRxFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_SYNC) != 0)
				{
					tempstatus = AddText(tempstatus, "SYNC FRAME");
				}
				if ((xlEvent.tagData.frRxFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_FRAME_TRANSMITTED) != 0)
				{
					tempstatus = AddText(tempstatus, "FRAME TRANSMITTED");
				}
				// When the RX flags include NULLFRAME, no DATA line is printed. Without the flag,
				// a zero payloadLength still prints "<Nullframe>".
				if ((xlEvent.tagData.frRxFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_NULLFRAME) != 0)
				{
					tempstatus = AddText(tempstatus, "NULLFRAME");
					buf += "RX Frame\n";
					buf += "Timestamp    :  " + xlEvent.timeStamp_Sync + "\n";
					buf += "Slot ID      :  " + (xlEvent.tagData.frRxFrame.slotID) + "\n";
					buf += "Frame Type   :  " + tempstatus + "\n";
				}
				else
				{
					buf += "RX Frame\n";
					buf += "Timestamp    :  " + xlEvent.timeStamp_Sync + "\n";
					buf += "Slot ID      :  " + (xlEvent.tagData.frRxFrame.slotID) + "\n";
					buf += "Frame Type   :  " + tempstatus + "\n";
					buf += "DATA         :  ";
					if (xlEvent.tagData.frRxFrame.payloadLength == 0)
					{
						buf += "<Nullframe>";
					}
					else
					{
						// FlexRay counts payload length in 2-byte words, so the loop prints twice
						// that many bytes. A payloadLength of 3 prints 6 bytes. The data array
						// must hold at least that many bytes, or indexing throws
						// IndexOutOfRangeException.
						for (int data_count = 0; data_count < xlEvent.tagData.frRxFrame.payloadLength * 2; data_count++) buf += "0x" + xlEvent.tagData.frRxFrame.data[data_count].ToString("X2") + " ";
					}
					buf += "\n";
				}

			}
			else if (xlEvent.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_TXACK_FRAME)
			{
				if ((xlEvent.tagData.frTxAckFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_STARTUP) != 0)
				{
					tempstatus = AddText(tempstatus, "STARTUP FRAME");
				}
				if ((xlEvent.tagData.frTxAckFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_SYNC) != 0)
				{
					tempstatus = AddText(tempstatus, "SYNC FRAME");
				}
				if ((xlEvent.tagData.frTxAckFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_NULLFRAME) != 0)
				{
					tempstatus = AddText(tempstatus, "NULLFRAME");
				}
				if ((xlEvent.tagData.frTxAckFrame.flags & (ushort)XLDefine.XL_FlexRay_FrameFlags.XL_FR_FRAMEFLAG_FRAME_TRANSMITTED) != 0)
				{
					tempstatus = AddText(tempstatus, "FRAME TRANSMITTED");
				}
				// TX ACK frames also print the header CRC and always print a DATA line. Flag text
				// follows the order of the checks above, so NULLFRAME comes before FRAME
				// TRANSMITTED here, unlike in the RX branch.
				buf += "TX ACK Frame\n";
				buf += "Timestamp    :  " + xlEvent.timeStamp_Sync + "\n";
				buf += "Slot ID      :  " + xlEvent.tagData.frTxAckFrame.slotID + "\n";
				buf += "Header CRC   :  " + xlEvent.tagData.frTxAckFrame.headerCRC + "\n";
				buf += "Frame Type   :  " + tempstatus + "\n";
				buf += "DATA         :  ";
				if (xlEvent.tagData.frTxAckFrame.payloadLength == 0)
				{
					buf += "<Nullframe>";
				}
				else
				{
					// As in the RX branch, payloadLength is in 2-byte words, so 4 words print 8
					// bytes. The data array must be at least that long.
					for (int data_count = 0; data_count < xlEvent.tagData.frTxAckFrame.payloadLength * 2; data_count++) buf += "0x" + xlEvent.tagData.frTxAckFrame.data[data_count].ToString("X2") + " ";
				}
				buf += "\n";
			}
			else if (xlEvent.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_START_CYCLE)
			{
				// A start-cycle event carries no payload, so only the counters and corrections are
				// printed.
				buf += "Start Cycle Frame\n";
				buf += "Cycle Count    :  " + xlEvent.tagData.frStartCycle.cycleCount + "\n";
				buf += "Rate Correction:  " + xlEvent.tagData.frStartCycle.vRateCorrection + "\n";
				buf += "Offs Correction:  " + xlEvent.tagData.frStartCycle.vOffsetCorrection + "\n";
			}
			else if (xlEvent.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR)
			{
				buf += "ERROR Frame\n";
				// The error tags are tested one by one. A tag that matches none of them adds only
				// the "ERROR Frame" line.
				if (xlEvent.tagData.frError.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_POC_MODE) buf += "Tag            : POC MODE\n";
				if (xlEvent.tagData.frError.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_SYNC_FRAMES_BELOWMIN) buf += "Tag            : SYNC BELOW MIN\n";
				if (xlEvent.tagData.frError.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_SYNC_FRAMES_OVERLOAD) buf += "Tag            : SYNC OVERLOAD\n";
				if (xlEvent.tagData.frError.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_CLOCK_CORR_FAILURE) buf += "Tag            : CLOCL CORR\n";
				if (xlEvent.tagData.frError.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_NIT_FAILURE) buf += "Tag            : NIT FAILURE\n";
				if (xlEvent.tagData.frError.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_CC_ERROR) buf += "Tag            : CC\n";
			}
			else if (xlEvent.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_STATUS)
			{
				buf += "STATUS Frame\n";
				// statusType is printed in hexadecimal.
				buf += "Type           : " + xlEvent.tagData.frStatus.statusType.ToString("X");
			}
			else if (xlEvent.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_SPY_FRAME)
			{
				// Spy frames print header and frame fields as decimal numbers, and only the data
				// bytes are printed in hex.
				buf += "SPY Frame\n";
				buf += "Cycle Count       : " + xlEvent.tagData.frSpyFrame.cycleCount + "\n";
				buf += "Slot ID           : " + xlEvent.tagData.frSpyFrame.slotID + "\n";
				buf += "Frame Length      : " + xlEvent.tagData.frSpyFrame.frameLength + "\n";
				buf += "Frame CRC         : " + xlEvent.tagData.frSpyFrame.frameCRC + "\n";
				buf += "Frame Error       : " + xlEvent.tagData.frSpyFrame.frameError + "\n";
				buf += "Header CRC        : " + xlEvent.tagData.frSpyFrame.headerCRC + "\n";
				buf += "Header Flags      : " + xlEvent.tagData.frSpyFrame.headerFlags + "\n";
				buf += "Payload Length    : " + xlEvent.tagData.frSpyFrame.payloadLength + "\n";
				buf += "TSS Length        : " + xlEvent.tagData.frSpyFrame.tssLength + "\n";
				buf += "DATA              :  ";
				// The same word-to-byte doubling applies here, but there is no zero check. A
				// payloadLength of 0 leaves the DATA line empty instead of printing "<Nullframe>".
				for (int data_count = 0; data_count < xlEvent.tagData.frSpyFrame.payloadLength * 2; data_count++) buf += "0x" + xlEvent.tagData.frSpyFrame.data[data_count].ToString("X2") + " ";
				buf += "\n";
			}
			else if (xlEvent.tag == XLDefine.XL_FlexRay_EventTags.XL_FR_SPY_SYMBOL)
			{
				buf += "SPY Symbol\n";
				buf += "Low Length        : " + xlEvent.tagData.frSpySymbol.lowLength + "\n";
			}
			else
			{
				// Unknown tags are printed in hexadecimal with at least two digits, so a tag of 5
				// prints as "0x05".
				buf += "Unsupported frame\n(Event Tag: 0x" + ((UInt32)xlEvent.tag).ToString("X2") + ")\n";	
			}
			return buf;

		}
		#endregion 
		#endregion

		#region WINAPI Functions

		/// <summary>
		/// The WaitForSingleObject function returns when one of the following occurs:
		/// - The specified object is in the signaled state.
		/// - The timeout interval elapses.
		/// </summary>
		/// <param name="handle">The handle for the object</param>
		/// <param name="timeOut">The timeout interval</param>
		/// <returns>E_ABANDONED (0x80), E_TIMEOUT(0x102) or E_FAILURE(0xFFFFFFFF)</returns>
		public XLDefine.WaitResults XL_WaitForSingleObject(Int32 handle, Int32 timeOut)
		{
			// The raw Int32 from kernel32 is cast straight to WaitResults. SetLastError on the
			// import lets callers read Marshal.GetLastWin32Error after a failed wait.
			return (XLDefine.WaitResults)WaitForSingleObject(handle, timeOut);
		}

		#endregion

		#region Topmost COMMON Calls

		/// <summary>
		/// Establishes a session of the application with the driver. 
		/// </summary>
		/// <returns>XL status</returns>
		/// <remarks>The function call establishes a session of the application with the driver.</remarks>
		public XLDefine.XL_Status XL_OpenDriver()
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlOpenDriver();
		}

		/// <summary>
		/// This function releases the resource pointer to the xl Driver Library. 
		/// </summary>
		/// <returns> XL status</returns>
		/// <remarks>The function call releases the resource pointer to the xl Driver Library.</remarks>
		public XLDefine.XL_Status XL_CloseDriver()
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlCloseDriver();
		}

		/// <summary>
		/// Gets the hardware configuration of all known modules.
		/// </summary>
		/// <param name="appName">The name of an application.</param>
		/// <param name="appChannel">The application channel.</param>
		/// <param name="hwType">The hardware type.</param>
		/// <param name="hwIndex">The application channel list index.</param>
		/// <param name="hwChannel">The hardware channel.</param>
		/// <param name="busType">The bustype.</param>
		/// <returns>xl status</returns>
		/// <remarks>This function can be used to know whether the assigned driver channels will actually be available when going online.</remarks>
		public XLDefine.XL_Status XL_GetApplConfig(string appName, UInt32 appChannel, ref XLDefine.XL_HardwareType hwType, ref UInt32 hwIndex, ref UInt32 hwChannel, XLDefine.XL_BusTypes busType)
		{
			XLDefine.XL_Status res;

			// Change enum to uint32
			UInt32 tempHwType = (byte)hwType;

			// Make call to DLL
			res = xlAPILoader.interfaceMarshalling.internal_dll_xlGetApplConfig(appName, appChannel, ref tempHwType, ref hwIndex, ref hwChannel, (UInt32)busType);

			// Change back uint32 to enum
			hwType = (XLDefine.XL_HardwareType)(byte)tempHwType;
			return res;
		}

		/// <summary>
		/// Changes the channel assigned to an application.
		/// </summary>
		/// <param name="appName">The name of an application.</param>
		/// <param name="appChannel">The application channel.</param>
		/// <param name="hwType">The hardware type.</param>
		/// <param name="hwIndex">The application channel list index.</param>
		/// <param name="hwChannel">The hardware channel.</param>
		/// <param name="busType">The bus type.</param>
		/// <returns>xl status</returns>
		/// <remarks>When the assigned channel doesn't exist, the driver assigns another existing channel to the application ignoring all other parameters. This function can be used during offline time to change the channel bindings. </remarks>
		public XLDefine.XL_Status XL_SetApplConfig(string appName, UInt32 appChannel, XLDefine.XL_HardwareType hwType, UInt32 hwIndex, UInt32 hwChannel, XLDefine.XL_BusTypes busType)
		{
			// hwType travels as a byte here, as it does in XL_GetChannelIndex and
			// XL_GetChannelMask, and busType goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlSetApplConfig(appName, appChannel, (byte)hwType, hwIndex, hwChannel, (UInt32)busType);
		}

		/// <summary>
		/// Gets the hardware configuration of all known modules.
		/// </summary>
		/// <param name="driverConfig">The driver configuration</param>
		/// <returns> XL status</returns>
		/// <remarks>This function receives the current hardware info. You can use this function to initially create the driver application channels before the first xlOpenPort call.</remarks>
		public XLDefine.XL_Status XL_GetDriverConfig(ref XLClass.xl_driver_config driverConfig)
		{
			// The buffer is sized by XL_DRIVER_CONFIG_SIZE, the same size the remote variant uses,
			// because both are parsed by Read_DriverConfig.
			byte[] data = new byte[XLDefine.XL_DRIVER_CONFIG_SIZE];
			XLDefine.XL_Status res = xlAPILoader.interfaceMarshalling.internal_dll_xlGetDriverConfig(data);

			// driverConfig is parsed from the buffer regardless of res. On failure it reflects a
			// zero-initialised buffer, so check the status first.
			XLMarshalling.Read_DriverConfig(ref driverConfig, data);
			return res;
		}

		/// <summary>
		/// Gets the remote hardware configuration of all known modules.
		/// </summary>
		/// <param name="driverConfig">The driver configuration</param>
		/// <returns> XL status</returns>
		/// <remarks>This function receives the current hardware info. You can use this function to initially create the driver application channels before the first xlOpenPort call.</remarks>
		public XLDefine.XL_Status XL_GetRemoteDriverConfig(ref XLClass.xl_driver_config driverConfig)
		{
			byte[] data = new byte[XLDefine.XL_DRIVER_CONFIG_SIZE];
			XLDefine.XL_Status res = xlAPILoader.interfaceMarshalling.internal_dll_xlGetRemoteDriverConfig(data);

			// This uses the same reader and the same failure behaviour as XL_GetDriverConfig. The
			// result is parsed whatever res is.
			XLMarshalling.Read_DriverConfig(ref driverConfig, data);

			return res;
		}

		/// <summary>
		/// Determines the index number of the global channel array that is specified by hardware channel.
		/// </summary>
		/// <param name="hwType">The hardware type</param>
		/// <param name="hwIndex">The hardware index</param>
		/// <param name="hwChannel">The hardware channel</param>
		/// <returns>Channel index</returns>
		public int XL_GetChannelIndex(XLDefine.XL_HardwareType hwType, int hwIndex, int hwChannel)
		{
			// The hardware type is narrowed to byte for the native call, so enum values above 255
			// would not survive.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlGetChannelIndex((byte)hwType, hwIndex, hwChannel);
		}

		/// <summary>
		/// Gets the channelmask for a requested channel.
		/// </summary>
		/// <param name="hwType">The hardware type</param>
		/// <param name="hwIndex">The hardware index</param>
		/// <param name="hwChannel">The hardware channel</param>
		/// <returns>UInt64 channelmask</returns>
		public UInt64 XL_GetChannelMask(XLDefine.XL_HardwareType hwType, int hwIndex, int hwChannel)
		{
			// The resulting mask is what the accessMask parameters of the channel functions
			// expect.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlGetChannelMask((byte)hwType, hwIndex, hwChannel);
		}

		/// <summary>
		/// Creates a new communication port.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="userName">A user-definable name</param>
		/// <param name="accessMask">Bus access mask</param>
		/// <param name="permissionMask">Returns the channels for which the user has got init access</param>
		/// <param name="rxQueueSize">Size of rx queue in bytes. Must be a power of 2, fe 2^14 = 16384</param>
		/// <param name="xlInterfaceVersion">Version number for the application</param>
		/// <param name="busType">Bus type</param>
		/// <returns>XL status</returns>
		/// <remarks>This function opens a communication port either in client or server mode. The initialization access is only granted in server mode.</remarks>
		public XLDefine.XL_Status XL_OpenPort(ref Int32 portHandle, string userName, UInt64 accessMask, ref UInt64 permissionMask, UInt32 rxQueueSize, XLDefine.XL_InterfaceVersion xlInterfaceVersion, XLDefine.XL_BusTypes busType)
		{
			// portHandle receives the new handle, and permissionMask receives the channels granted
			// init access. Both enums go over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlOpenPort(ref portHandle, userName, accessMask, ref permissionMask, rxQueueSize, (UInt32)xlInterfaceVersion, (UInt32)busType);
		}

		/// <summary>
		/// This function sets the period of the cyclic timer.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="timerRate">Cyclic timer interval in nanoseconds. Zero disables the timer.</param>
		/// <returns>XL status</returns>
		/// <remarks>Due to various hardware restrictions, the exact timer rate may differ from the requested values. The timer rate for all hi-performance channels necessarily needs to be identical. For this reason all initialized hardware channels will be affected after calling this function. Timer rate resolution:</remarks>
		public XLDefine.XL_Status XL_SetTimerRate(Int32 portHandle, UInt32 timerRate)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlSetTimerRate(portHandle, timerRate);
		}

		/// <summary>
		/// This function sets the period of the cyclic timer.
		/// </summary>
		/// <param name='portHandle'>Included for compatibility reasons, please set to 0.</param>
		/// <param name="timerChannelMask">Channel mask of the access</param>
		/// <param name="timerRate">Cyclic timer interval in nanoseconds. Zero disables the timer.</param>
		/// <returns>xl status</returns>
		/// <remarks>Due to various hardware restrictions, the exact timer rate may differ from the requested values. The timer rate for all hi-performance channels necessarily needs to be identical. For this reason all initialized hardware channels will be affected after calling this function. Timer rate resolution: </remarks>
		public XLDefine.XL_Status XL_SetTimerRateAndChannel(int portHandle, ref UInt64 timerChannelMask, ref UInt32 timerRate)
		{
			// Both the channel mask and the rate are passed by reference, so the native call can
			// write back the values it applies.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlSetTimerRateAndChannel(portHandle, ref timerChannelMask, ref timerRate);
		}

		/// <summary>
		/// Immediately resets the hi-performance counter.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <returns>XL status</returns>
		/// <remarks>This function can be advantageous in applications, which want to simulate a sequence of events on a relative timer base. In this case, the xlReceive function will deliver corresponding relative timestamps after the timer has been reset. As a result, a runaway time cycle may occur. In such applications you should call ResetClock after more than 2147 seconds after the last call for a timer reset. The application can determine the hi-performance counter step of the actual hardware using the XLDriverConfig structure.</remarks>
		public XLDefine.XL_Status XL_ResetClock(Int32 portHandle)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlResetClock(portHandle);
		}

		/// <summary>
		/// Creates a threshold event. 
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="handle">The handle which can be used for the WaitforSingleObject function, provided by the WINAPI</param>
		/// <param name="queueLevel">Determines when the event becomes signalled</param>
		/// <returns>XL status</returns>
		/// <remarks>There must only be set one call back notification for each process. If you initialize several channels, set the notification before defining the port. PLEASE NOTE : Multiple calls execute only the last call.</remarks>
		public XLDefine.XL_Status XL_SetNotification(Int32 portHandle, ref Int32 handle, Int32 queueLevel)
		{
			// handle receives the notification handle, which XL_WaitForSingleObject can then wait
			// on. queueLevel sets the fill level at which it is signalled.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlSetNotification(portHandle, ref handle, queueLevel);
		}

		/// <summary>
		/// Flushes the receive queue.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <returns>XL status</returns>
		/// <remarks>This function removes the events that are still in the receive queue. If some of the events currently addressed from xlReceiveEvents this function will not block.</remarks>
		public XLDefine.XL_Status XL_FlushReceiveQueue(Int32 portHandle)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlFlushReceiveQueue(portHandle);
		}

		/// <summary>
		/// Reports the level of the receive queue.
		/// </summary>
		/// <param name="portHandle">The port handle </param>
		/// <param name="level">Current filling level</param>
		/// <returns>XL status</returns>
		/// <remarks>Use this function to receive the current number of events in the receive queue for the assigned port. If you use the same user handle for different ports, the filling level always refers to all defined ports for this user handle.</remarks>
		public XLDefine.XL_Status XL_GetReceiveQueueLevel(Int32 portHandle, ref Int32 level)
		{
			// level receives the current number of events in the receive queue.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlGetReceiveQueueLevel(portHandle, ref level);
		}

		/// <summary>
		/// This function activates the channels that are specified in accessMask. 
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="accessMask">Channel mask</param>
		/// <param name="busType">Bus type</param>
		/// <param name="flags">Activation flags</param>
		/// <returns>XL status</returns>
		/// <remarks>This function activates the channels according to the specified flags and makes them take part in bus communications. </remarks>
		public XLDefine.XL_Status XL_ActivateChannel(Int32 portHandle, UInt64 accessMask, XLDefine.XL_BusTypes busType, XLDefine.XL_AC_Flags flags)
		{
			// Both busType and flags go over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlActivateChannel(portHandle, accessMask, (UInt32)busType, (UInt32)flags);
		}

		/// <summary>
		/// On-line mode: Receives one communication event from the internal xl event queue.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="xlEvent">Pointer to returned event. The storage must be provided by the caller.</param>
		/// <returns>XL status</returns>
		public XLDefine.XL_Status XL_Receive(Int32 portHandle, ref XLClass.xl_event xlEvent)
		{
            byte[] tempbuffer = new byte[XLDefine.XL_EVENT_SIZE];
			// The count of 1 asks the native call for a single event. The value written back is
			// not read.
			uint count = 1;

			// Call XL Receive
			XLDefine.XL_Status res = xlAPILoader.interfaceMarshalling.internal_dll_xlReceive(portHandle, ref count, tempbuffer);

			// xlEvent is replaced on every call, including failed ones, so the multi-event
			// overload only keeps it after checking for XL_SUCCESS.
			xlEvent = XLMarshalling.Read_Receive(tempbuffer);
			return res;
		}

		/// <summary>
		/// Queries the xl event queue for multiple events on particular port. 
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="eventCount">Provides number of events to be returned.</param>
		/// <param name="xlEvents">Collection of xl events.</param>
		/// <returns>XL status</returns>
		public XLDefine.XL_Status XL_Receive(Int32 portHandle, int eventCount, ref List<XLClass.xl_event> xlEvents)
		{
			XLDefine.XL_Status status = XLDefine.XL_Status.XL_SUCCESS;

			XLClass.xl_event xlEvent = new XLClass.xl_event();

			// This reads one event per native call, at most eventCount times. A success appends
			// the event. An empty queue ends the loop early without an error. Any other status is
			// returned at once, and events already added stay in the list.
			for (int i = 0; i < eventCount; i++)
			{
				status = XL_Receive(portHandle, ref xlEvent);
				switch (status)
				{
					// XL_SUCCESS and XL_ERR_QUEUE_IS_EMPTY both fall through to the checks below.
					// Every other status leaves the method here.
					case XLDefine.XL_Status.XL_SUCCESS:
					case XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY:
						break;
					default:
						return status;
				}

				if (status == XLDefine.XL_Status.XL_SUCCESS)
				{
					xlEvents.Add(xlEvent);
				}

				if (status == XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY)
				{
					break;
				}
			}

			// Count covers the whole list, including entries the caller put in before the call. So
			// a list that arrives non-empty never yields XL_ERR_QUEUE_IS_EMPTY here. With an
			// eventCount of zero or less, the loop does not run and the result depends only on
			// what the list already holds. A null list throws here or at the Add.
			if (xlEvents.Count == 0)
			{
				return XLDefine.XL_Status.XL_ERR_QUEUE_IS_EMPTY;
			}

			return XLDefine.XL_Status.XL_SUCCESS;
		}

		/// <summary>
		/// Returns the error string associated with a specific error code.
		/// </summary>
		/// <param name="status">XL status</param>
		/// <returns>Error string</returns>
		/// <remarks>This function converts an XL_Status code to an understandable error code string.</remarks>
		public string XL_GetErrorString(XLDefine.XL_Status status)
		{
			// The status is narrowed to short for the native call. PtrToStringAnsi copies the
			// native text into a managed string and returns null for a null pointer. The native
			// buffer is not freed here.
			return Marshal.PtrToStringAnsi(xlAPILoader.interfaceMarshalling.internal_dll_xlGetErrorString((short)status));
		}

		/// <summary>
		/// Generates the event string associated with a specific event.
		/// </summary>
		/// <param name="xlEvent">An event</param>
		/// <returns>An event as a string</returns>
		public string XL_GetEventString(XLClass.xl_event xlEvent)
		{
			byte[] tempbuffer = XLMarshalling.Write_xlEventString(xlEvent);

			// As with the CAN FD variant, the event goes over as bytes and the native text is
			// copied. A null pointer gives a null string.
			return Marshal.PtrToStringAnsi(xlAPILoader.interfaceMarshalling.internal_dll_xlGetEventString(tempbuffer));
		}

		/// <summary>
		/// Delivers the hi-performance counter synchronized with the start of the driver.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="time">Current time</param>
		/// <returns>XL Status</returns>
		/// <remarks>This function should be used for rough timing coordination between the application the hardware. The "time" argument represents the time elapsed since the last call to xlActivateChannel according to the hardware time resolution. The timer step depends on the current timer state.</remarks>
		public XLDefine.XL_Status XL_GetSyncTime(Int32 portHandle, ref UInt64 time)
		{
			// time is written by the native call.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlGetSyncTime(portHandle, ref time);
		}

		/// <summary>
		/// Generates a synchronization pulse that can be generated by VN8900, VN5610A and VN5620
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="accessMask">Channel(s) that support sync pulse support</param>
		/// <returns>XL status</returns>
		public XLDefine.XL_Status XL_GenerateSyncPulse(Int32 portHandle, UInt64 accessMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlGenerateSyncPulse(portHandle, accessMask);
		}

		/// <summary>
		/// Opens the Hardware Configuration dialog.
		/// </summary>
		/// <returns>XL status</returns>
		/// <remarks>As long as the Hardware Configuration dialog is open, APIs cannot be used or will return                             an error. Press OK to write the new configuration into the driver. The function will block until the Hardware Configuration dialog is closed.</remarks>
		public XLDefine.XL_Status XL_PopupHwConfig()
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlPopupHwConfig("", 1);
		}

		/// <summary>
		/// Deactivates the channels specified by the access mask.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <param name="accessMask">The access mask</param>
		/// <returns>XL status</returns>
		/// <remarks>This function switches all affected channels off-bus.</remarks>
		public XLDefine.XL_Status XL_DeactivateChannel(Int32 portHandle, UInt64 accessMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDeactivateChannel(portHandle, accessMask);
		}

		/// <summary>
		/// Closes a the communication port.
		/// </summary>
		/// <param name="portHandle">The port handle</param>
		/// <returns>XL status</returns>
		/// <remarks>This function closes the task's communication port and disables xlReceive from reading this task's receive FIFO.</remarks>
		public XLDefine.XL_Status XL_ClosePort(Int32 portHandle)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlClosePort(portHandle);
		}

		/// <summary>
		/// Reports the license IDs present on a specific USBxxx modules, identified via channel mask  
		/// </summary>
		/// <param name="channelMask">Mask of requested channel.</param>
		/// <param name="licInfoArray">Array for structures with license ID.</param>
		/// <param name="licInfoArraySize">Number of elements in the array.</param>
		/// <returns>Status of XL.</returns>
		/// <remarks>If multiple channels on a device are addressed (i.e. for VN16xx), the license on the first channel will be reported or DLL_NO_LICENSE and related error code returned. When using the VN7610 or VN7640 only license applies to all channels. This is the reason why function is called without port handle and access mask.</remarks>
		public XLDefine.XL_Status XL_GetLicenseInfo(UInt64 channelMask, ref XLClass.xl_license_info[] licInfoArray, UInt32 licInfoArraySize)
		{
            XLDefine.XL_Status res;
            // The buffer grows by 66 bytes per requested entry, so 4 entries give 264 bytes and a
            // licInfoArraySize of 0 gives an empty buffer. The product is computed as UInt32.
            byte[] data = new byte[licInfoArraySize * 66];
            res = xlAPILoader.interfaceMarshalling.internal_dll_xlGetLicenseInfo(channelMask, data, licInfoArraySize);
            // licInfoArray is filled from the buffer even when the native call fails, so check res
            // before reading it. channelMask and the size are passed to the reader as well.
            XLMarshalling.Read_LicenseInfo(channelMask, ref licInfoArray, licInfoArraySize, data);
            return res;
		}

        /// <summary>
        /// Set clock Synchronization mode
        /// </summary>
        /// <param name="newValue">New mode of synchronization.</param>
        /// <param name="previousValue">Previous mode of synchronization.</param>
        /// <returns>XL_Status struct.</returns>
        public XLDefine.XL_Status XL_SetGlobalTimeSync(XLDefine.XL_TimeSyncNewValue newValue, ref XLDefine.XL_TimeSyncNewValue previousValue)
        {
            XLDefine.XL_Status res;
            // The caller's current value goes in, and the native call overwrites it. The result is
            // copied back through the enum cast, so values without a named member remain unnamed
            // numbers.
            uint preValue = (uint)previousValue;
            res = xlAPILoader.interfaceMarshalling.internal_dll_xlSetGlobalTimeSync((UInt32)newValue, ref preValue);
            previousValue = (XLDefine.XL_TimeSyncNewValue)preValue;
            return res;
        }

        /// <summary>
        /// Counts the number of Keyman modules.
        /// </summary>
        /// <param name="boxCount">The number of Keyman modules found.</param>
        /// <returns>XL API error code.</returns>
        public XLDefine.XL_Status XL_GetKeymanBoxes(ref UInt32 boxCount)
        {
            // boxCount is written by the native call, and the status is returned unchanged.
            XLDefine.XL_Status res = xlAPILoader.interfaceMarshalling.internal_dll_xlGetKeymanBoxes(ref boxCount);            
            return res;
        }

        /// <summary>
        /// Gets license details of a specific Keyman modules.
        /// </summary>
        /// <param name="boxIndex">The index to list the module. Currently, only has to be 0 (no Keymanbox support).</param>
        /// <param name="boxMask">Encodes the type of box.</param>
        /// <param name="boxSerial">The serial number of the Keymanbox.</param>
        /// <param name="licInfo">An array of license IDs.</param>
        /// <returns>XL API error code.</returns>
        public XLDefine.XL_Status XL_GetKeymanInfo(UInt32 boxIndex, ref UInt32 boxMask, ref UInt32 boxSerial, ref UInt64[] licInfo) 
        {
            XLDefine.XL_Status res;
            // A new 4-element array is handed to the native call. Whatever array the caller passes
            // in licInfo is replaced, not read.
            UInt64[] licArray = new UInt64[4];
            res = xlAPILoader.interfaceMarshalling.internal_dll_xlGetKeymanInfo(boxIndex, ref boxMask, ref boxSerial, licArray);
            // The caller receives this array, not the one it passed in.
            licInfo = licArray;
            return res;
        }

		/// <summary>
        /// Converts a version number to string representation
        /// </summary>
        /// <param name="versionNumber">The version number.</param>
        /// <returns>The string version number.</returns>
		public string VersionToString(UInt32 versionNumber)
		{
			string returnString;

			// Use bitconverter to get the bytes from uint.
			// This will result a byte array, starting from the
			// least significant byte of the uint.
			byte[] verTemp = BitConverter.GetBytes(versionNumber);

			// BitConverter returns the bytes in machine order, and on a little-endian machine
			// index 3 is the most significant byte. Bytes 3, 2 and 0 become the three dotted
			// fields, and byte 1 is not printed. Example: 0x0A140005 gives the bytes 05 00 14 0A,
			// and the string is "10.20.5".
			returnString = verTemp[3].ToString() + "." + verTemp[2].ToString() + "." + verTemp[0].ToString();

			return returnString;
		}

		/// <summary>
		/// Adds the given text.
		/// </summary>
		/// <param name="source">The source text</param>
		/// <param name="add">The text to add</param>
		/// <returns>The combination of source and add</returns>
		private string AddText(string source, string add)
		{
			string returnString = source;

			// The first entry is not indented because it follows the label on the same line. A
			// null source throws here, so callers start from an empty string.
			if (source.Length == 0)
			{
				returnString = add + "\n";
			}
			else
			{
				// Later entries are indented by 16 spaces, which is the width of the "Frame Type
				// :  " label, so each flag lines up under the first one. Example: adding "SYNC
				// FRAME" to "STARTUP FRAME\n" gives "STARTUP FRAME\n", then 16 spaces, then "SYNC
				// FRAME\n".
				returnString = source + "                " + add + "\n";
			}

			return returnString;
		}

		#endregion

		#region DAIO Functions

		/// <summary>
        /// Configures analog channel parameters for the virtual XL Analog I/O Piggy, which is connected to the VN28xx I/O port.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>	
		/// <param name="accessMask">The access mask for the channel.</param>
		/// <param name="inputMask">A mask indicating which of the available ports shall be used as input.</param>
		/// <param name="outputMask">A mask indicating which of the available ports shall be used as output.</param>	
		/// <param name="highRangeMask">Selects low/high input voltage range of the related channel.</param>
		/// <returns>XL Status</returns>
		/// <remarks>The functions return threshold levels (see type XLdaioThreshold) to a bitmask defined with enum XLdaioConfigBit. If there are more configuration values to pass to the function than value analogy allows for, the unused bits are set to zero.</remarks>
		public XLDefine.XL_Status XL_DAIOSetAnalogParameters(Int32 portHandle, UInt64 accessMask, UInt32 inputMask, UInt32 outputMask, UInt32 highRangeMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIOSetAnalogParameters(portHandle, accessMask, inputMask, outputMask, highRangeMask);
		}

		/// <summary>
        /// Defines output for any ports with the analog XL Analog I/O Piggy, which is connected to the VN28xx I/O port.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="analogLine1">Requested value in mV.</param>
		/// <param name="analogLine2">Requested value in mV.</param>
		/// <param name="analogLine3">Requested value in mV.</param>
		/// <param name="analogLine4">Requested value in mV.</param>
		/// <returns>XL Status</returns>
		public XLDefine.XL_Status XL_DAIOSetAnalogOutput(Int32 portHandle, UInt64 accessMask, UInt32 analogLine1, UInt32 analogLine2, UInt32 analogLine3, UInt32 analogLine4)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIOSetAnalogOutput(portHandle, accessMask, analogLine1, analogLine2, analogLine3, analogLine4);
		}

		/// <summary>
        /// Configures analog trigger levels and events for any port with the XL Analog I/O Piggy, which is connected to the VN28xx I/O port.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="triggerMask">Ports to be configured.</param>
		/// <param name="triggerLevel">Selects low/high input voltage range of the related channel. See DAIOprobeVRange for available voltage ranges.</param>
		/// <param name="triggerEventMode">Selects rising or falling trigger event.</param>
		/// <returns>XL Status</returns>
		/// <remarks>The maximal number of input lines to be configured can be given as follows:
		/// VN2600 Cableltype B supports up to 4 lines, type C supports up to 2 lines.
		/// VN2610 type A, supports up to 12 mux lines, type B supports up to 32 mux lines.
		/// Note that you can only trigger on one event (rising or falling edge) for all lines in sum. If you call the function two times for different lines, the latter call will overwrite the settings made by the former.  
		/// </remarks>
		public XLDefine.XL_Status XL_DAIOSetAnalogTrigger(Int32 portHandle, UInt64 accessMask, UInt32 triggerMask, UInt32 triggerLevel, XLDefine.XL_DAIO_TriggerMode triggerEventMode)
		{
			// The trigger event mode goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIOSetAnalogTrigger(portHandle, accessMask, triggerMask, triggerLevel, (UInt32)triggerEventMode);
		}

		/// <summary>
        /// Configures the VN28xx I/O port's pins to provide digital inputs or outputs.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="inputMask">The lower byte contains a flag indicating for each port line whether the respective port is configured as input. </param>
		/// <param name="outputMask">The lower byte contains a flag indicating for each port line whether the respective port is configured as output. Unused lines are set to 0.</param>
		/// <returns>XL Status</returns>
		/// <remarks>All enabled input lines will be used to generate event messages and transmitted to the host. Event messages will be generated only for lines configured as inputs. 
		/// The function xlDAIOSetDigitalParameters calls function xlIOSetTriggerMode before transmitting the request to the Digital I/O piggy such that xlIOSetTriggerMode to NONE is called internally. Configuration of trigger mode changes will not be affected by xlDAIOSetDigitalParamets. 
		/// </remarks>
		public XLDefine.XL_Status XL_DAIOSetDigitalParameters(Int32 portHandle, UInt64 accessMask, UInt32 inputMask, UInt32 outputMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIOSetDigitalParameters(portHandle, accessMask, inputMask, outputMask);
		}

		/// <summary>
        /// Defines the levels of the VN28xx I/O port's digital outputs.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="outputMask">Output port mask.</param>
		/// <param name="valuePattern">Output levels.</param>
		/// <returns>XL Status</returns>
		/// <remarks>Only values for lines configured as outputs will be accepted. The function either returns XL_SUCCESS or the return value for XL_ERR_DAIO_NOT_INITIALIZED.
		/// This function can only set the status of the digital outputs, if it has been called before xlDAIOSetDigitalParameters with the respective line configured as output. To set the mode of the outputs to Pushpull, Pulldown or Opendrain, use xlIOSetDigOutLevel or xlIOConfigurePorts.
		/// </remarks>
		public XLDefine.XL_Status XL_DAIOSetDigitalOutput(Int32 portHandle, UInt64 accessMask, UInt32 outputMask, UInt32 valuePattern)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIOSetDigitalOutput(portHandle, accessMask, outputMask, valuePattern);
		}

		/// <summary>
        /// Defines the peripheral for each digital output configured with xlDAIOSetDigitalParameters as PWM.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="frequency">PWM frequency.</param>
		/// <param name="val">PWM value.</param>
		/// <returns>XL Status</returns>
		/// <remarks>This command can be executed during sampling; PWM will be updated immediately. The Digital I/O piggy will apply range checks to the values to be configured and will return an error flag in response to values specifying a period &lt; 2µs or &gt; 131.072ms.</remarks>
		public XLDefine.XL_Status XL_DAIOSetPWMOutput(Int32 portHandle, UInt64 accessMask, UInt32 frequency, UInt32 val)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIOSetPWMOutput(portHandle, accessMask, frequency, val);
		}

		/// <summary>
        /// Defines the frequency measurement interval for digital inputs. 
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="measurementInterval">Frequency measurement interval in .</param>
		/// <returns>XL Status</returns>
		/// <remarks>Values should be in the range of 10 .. 1000 ms.</remarks>
		public XLDefine.XL_Status XL_DAIOSetMeasurementFrequency(Int32 portHandle, UInt64 accessMask, UInt32 measurementInterval)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIOSetMeasurementFrequency(portHandle, accessMask, measurementInterval);
		}

		/// <summary>
        /// Forces a measurement of frequency, duty cycle and phase shift for all pins configured in PWM Capture and Frequency In modes.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <returns>XL Status</returns>
		/// <remarks>Call this command will provoke the next event generated by the XL Digital I/O channel to be a measurement reply to the host. This  command does not effect other settings (xlDAIOSetMeasurementFrequency). </remarks>
		public XLDefine.XL_Status XL_DAIORequestMeasurement(Int32 portHandle, UInt64 accessMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlDAIORequestMeasurement(portHandle, accessMask);
		}

		/// <summary>
		/// Configures Digital I/O port's trigger mode efficiently.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="pxlDaioTriggerMode">Digital trigger mode.</param>
		/// <returns>XL Status</returns>
		/// <remarks>For hardware version &lt; 2.0 of the virtual XL Digital I/O piggy, function xlDAIOSetDigitalParameters must be called before this function can be used. For hardware version &gt;= 2.0, xlDAIOSetDigitalParameters need not be called before xlIOSetTriggerMode. If a mode is selected for configuration, "don't care" lines can be indicated with 0 in each of the following arrays.
		/// For the VN89xx an additionally needed turtle bit can be set in addition to the clock bit of the respective port line. Setting the turtle bit will reduce the nominal frequency of a port by the factor 4. This sometimes helps to compensate for old hardware parts not being qualified for maximum frequency. To set the turtle bit, XOR 0x80 to the respective byte in the SPI stream before transmission.
		/// </remarks>
		public XLDefine.XL_Status XL_IoSetTriggerMode(Int32 portHandle, UInt64 accessMask, XLClass.xl_daio_trigger_mode pxlDaioTriggerMode)
		{
			// The trigger mode structure is serialised into bytes for the native call.
			byte[] data = XLMarshalling.Write_IoTriggerMode(pxlDaioTriggerMode);

			return xlAPILoader.interfaceMarshalling.internal_dll_xlIoSetTriggerMode(portHandle, accessMask, data);
		}

		/// <summary>
        /// Sets digital outputs of the VN28xx I/O interface to the requested levels. 
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="pxlDaioDigitalParams">Digital I/O interafce parameters.</param>
		/// <returns>XL Status</returns>
		public XLDefine.XL_Status XL_IoSetDigitalOutput(Int32 portHandle, UInt64 accessMask, XLClass.xl_daio_digital_params pxlDaioDigitalParams)
		{
			// The digital parameters are serialised before the call.
			byte[] data = XLMarshalling.Write_IoSetDigitalOutput(pxlDaioDigitalParams);

			return xlAPILoader.interfaceMarshalling.internal_dll_xlIoSetDigitalOutput(portHandle, accessMask, data);
		}

		/// <summary>
        /// Configures digital I/O pin directioning and value type including some non-standard options.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="pxlDaioSetPort">Digital I/O pin directioning and value type.</param>
		/// <returns>XL Status</returns>
		/// <remarks>The function must not be called while measurement or sampling is running.</remarks>
		public XLDefine.XL_Status XL_IoConfigurePorts(Int32 portHandle, UInt64 accessMask, XLClass.xl_daio_set_port pxlDaioSetPort)
		{
			// The port configuration is serialised before the call.
			byte[] data = XLMarshalling.Write_IoConfigPorts(pxlDaioSetPort);

			return xlAPILoader.interfaceMarshalling.internal_dll_xlIoConfigurePorts(portHandle, accessMask, data);
		}

		/// <summary>
        /// Configures input port threshold levels and disables threshold check.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="level">The sum of each of the bit values corresponds to a pin being configured according to the respective input threshold.</param>
		/// <returns>XL Status</returns>
		public XLDefine.XL_Status XL_IoSetDigInThreshold(Int32 portHandle, UInt64 accessMask, UInt32 level)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlIoSetDigInThreshold(portHandle, accessMask, level);
		}

		/// <summary>
        /// Sets switching level for digital outputs.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="level">Output switching level for digital output pins.</param>
		/// <returns>XL Status</returns>
		public XLDefine.XL_Status XL_IoSetDigOutLevel(Int32 portHandle, UInt64 accessMask, XLDefine.XL_DAIO_OutputLevel level)
		{
			// The output level goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlIoSetDigOutLevel(portHandle, accessMask, (UInt32)level);
		}

		/// <summary>
        /// Activates sampling of configured ports and port types.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="portTypeMask">Each bit flags whether to enable or disable sampling of a specific port type. The port types are defined in bitmask XLdaioDigPortType.</param>
		/// <returns>XL Status</returns>
		/// <remarks>Only ports and port types already configured with xlIOConfigurePorts will be sampled. Those configured ports may be enabled or disabled selectively with this function.
		/// Thus, the function can be used to activate or deactivate sampling including automatic access to a piggy on cable change. As soon as measurement is enabled answers are returned to the application. This function allows to stop an enabled measurement as well.</remarks>
		public XLDefine.XL_Status XL_IoStartSampling(Int32 portHandle, UInt64 accessMask, XLDefine.XL_DAIO_PortTypeMask portTypeMask)
		{
			// The port type mask goes over as UInt32.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlIoStartSampling(portHandle, accessMask, (UInt32)portTypeMask);
		}

		/// <summary>
        /// Sets analog outputs to the requested voltage.
		/// </summary>
		/// <param name="portHandle">The port handle of the channel</param>
		/// <param name="accessMask">The access mask of the channel.</param>
		/// <param name="pxlDaioAnalogParams">Analog outputs parameter.</param>
		/// <returns>XL Status</returns>
		public XLDefine.XL_Status XL_IoSetAnalogOutput(Int32 portHandle, UInt64 accessMask, XLClass.xl_daio_analog_params pxlDaioAnalogParams)
		{
			// The analog parameters are serialised before the call.
			byte[] data = XLMarshalling.Write_IoSetAnalogOutput(pxlDaioAnalogParams);

			return xlAPILoader.interfaceMarshalling.internal_dll_xlIoSetAnalogOutput(portHandle, accessMask, data);
		}
		#endregion

		#region LIN Functions

		/// <summary>
		/// This function sets the baud rate of the single-wire bus. 
		/// </summary>
		/// <param name="accessMask">The accessmask</param>
		/// <param name="linStatPar">Lin static configuration parameters</param>
		/// <returns>XL status</returns>
		/// <remarks>Over the baud rate in the LIN protocol must be headers and wake-up pulses at the same rate send. On the Slave side, therefore the wake-up pulse can be now detected correctly even at low baud rates, the detection of the wake-up pulse is modified as follows: The time elapsed between two successive dominant edges in the bus is ignored. Only when receiving 10 Dominant edges without a recessive edge within the range of 10 to 12 bit times, the wake-up pulse is detected. If after receiving an 8-bit sync field and some dominant edge is detected with less than 10 bit times are no longer dominant edges, the whole thing is ignored.</remarks>
		public XLDefine.XL_Status XL_LinSetChannelParams(Int32 portHandle, UInt64 accessMask, XLClass.xl_linStatPar linStatPar)
		{
			XLClass.xl_linStatPar_API csp;

			// The native call takes a separate API struct of plain integers, so the enum fields
			// are cast to uint. baudrate and reserved are copied unchanged, and linStatPar itself
			// never reaches the native side.
			csp = new XLClass.xl_linStatPar_API();
			csp.baudrate = linStatPar.baudrate;
			csp.LINMode = (uint)linStatPar.LINMode;
			csp.LINVersion = (uint)linStatPar.LINVersion;
			csp.reserved = linStatPar.reserved;
			// csp is passed instead of linStatPar, so new fields added to xl_linStatPar must also
			// be copied above.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinSetChannelParams(portHandle, accessMask, csp);
		}

		/// <summary>
		/// This function is used in LIN master emulation to set the DLCs.
		/// </summary>
		/// <param name="accessMask">The accessmask</param>
		/// <param name="DLC">DLC values (IDs 0..59)</param>
		/// <returns>xl status</returns>
		/// <remarks>If the LIN mode "MASTER" is selected in the XLdriverConfig within an enabled channel these settings are interpreted as described below. In LIN modes other than MASTER the DLC settings are ignored. [64,...,127] The lower part of the array (64, 65, .., 127) selects the settings for automatic baudrate detection feature. The array is accessed by LIN IDs 0..63 (Note: the E resp. O part of the LIN frame ID is ignored with this feature). In the original array those are 2x64 elements, where 0..63 is used if parity check enabled and 64..127 if parity check is disabled (like in LIN v2.0). The actual baud rate for any of these slave nodes is calculated using the values configured for the respective ID.</remarks>
		public XLDefine.XL_Status XL_LinSetDLC(Int32 portHandle, UInt64 accessMask, byte[] DLC)
		{
			// The DLC array is passed as given, and its length is set by the caller.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinSetDLC(portHandle, accessMask, DLC);
		}

		/// <summary>
		/// This function is used in LIN master emulation to set the checksums.
		/// </summary>
		/// <param name="accessMask">The access mask</param>
		/// <param name="checksum">Checksum values</param>
		/// <returns>xl status</returns>
		/// <remarks>If the LIN mode "MASTER" is selected in the XLdriverConfig within an enabled channel these settings are interpreted as described below. In LIN modes other than MASTER the DLC settings are ignored.</remarks>
		public XLDefine.XL_Status XL_LinSetChecksum(Int32 portHandle, UInt64 accessMask, byte[] checksum)
		{
			// The checksum array is passed as given.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinSetChecksum(portHandle, accessMask, checksum);
		}

		/// <summary>
		/// This function sets messages as slave answer in LIN master emulation.
		/// </summary>
		/// <param name="accessMask">The access mask</param>
		/// <param name="linId">LIN identifier, range: 0 .. 63</param>
		/// <param name="data">Message bytes</param>
		/// <param name="dlc">Message byte count, range: 0 .. 8</param>
		/// <param name="checksum">Checksum model</param>
		/// <returns>xl status</returns>
		/// <remarks>If the LIN mode "MASTER" is selected in the XLdriverConfig within an enabled channel these settings are interpreted as described below. In LIN modes other than MASTER the LIN_TP settings are ignored. The Configuration parameters and functions for TP are not defined by this spec, they are needed only for implementation purposes. </remarks>
		public XLDefine.XL_Status XL_LinSetSlave(Int32 portHandle, UInt64 accessMask, byte linId, byte[] data, byte dlc, XLDefine.XL_LIN_CalcChecksum checksum)
		{

			// The checksum model is narrowed to UInt16. data is passed as given, together with
			// dlc.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinSetSlave(portHandle, accessMask, linId, data, dlc, (UInt16)checksum);
		}

		/// <summary>
		/// This function transmits the header for a prepared LIN slave answer, 
		/// optionally the answer itself may also be transmitted.
		/// </summary>
		/// <param name="accessMask">The access mask</param>
		/// <param name="linId">LIN identifier, range: 0 .. 63</param>
		/// <param name="flags">Handling flags</param>
		/// <returns>xl status</returns>
		/// <remarks>For more information on the header transmission for LIN slave check TLinTransmMode.  See XLdriverConfig for more details.</remarks>
		public XLDefine.XL_Status XL_LinSendRequest(Int32 portHandle, UInt64 accessMask, byte linId, UInt32 flags)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinSendRequest(portHandle, accessMask, linId, flags);
		}

		/// <summary>
		/// This function transmits a wake-up signal.
		/// </summary>
		/// <param name="accessMask">The access mask</param>
		/// <returns>xl status</returns>
		/// <remarks>After this the slave awaits the arrival of the signal SYNC field. </remarks>
		public XLDefine.XL_Status XL_LinWakeUp(Int32 portHandle, UInt64 accessMask)
		{
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinWakeUp(portHandle, accessMask);
		}

		/// <summary>
		/// This function switches the LIN network or parts of it into the "sleep" mode.
		/// </summary>
		/// <param name="accessMask">The access mask</param>
		/// <param name="flags">Control byte that indicates if all or only one node should goto sleep</param>
		/// <param name="linId">LIN Identifier (if only one node should be woken)</param>
		/// <returns>xl status</returns>
		/// <remarks>If hardware supports ISO high voltage wakeup pulse, this pulse is send additionally after three missing headers.</remarks>
		public XLDefine.XL_Status XL_LinSetSleepMode(Int32 portHandle, UInt64 accessMask, XLDefine.XL_LIN_SleepMode flags, byte linId)
		{
			// The sleep flags go over as UInt32, and linId is passed unchanged.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinSetSleepMode(portHandle, accessMask, (UInt32)flags, linId);
		}

		/// <summary>
		/// This function sets a slave node of LIN channel to another mode (MASTER or SLAVE).
		/// </summary>
		/// <param name="accessMask">The access mask</param>
		/// <param name="linId">The Linslave to switch</param>
		/// <param name="mode">Switch to LIN connector or XL device internal LIN slave?</param>
		/// <returns>xl status</returns>
		public XLDefine.XL_Status XL_LinSwitchSlave(Int32 portHandle, UInt64 accessMask, byte linId, XLDefine.XL_LIN_SlaveMode mode)
		{
			// The slave mode is narrowed to byte.
			return xlAPILoader.interfaceMarshalling.internal_dll_xlLinSwitchSlave(portHandle, accessMask, linId, (byte)mode);
		}



		#endregion
        /// <summary>
        /// The field initializer runs before any constructor body, so every method can reach the
        /// loader. Each XLDriver instance owns its own C_XLapiLoader.
        /// </summary>
        private C_XLapiLoader xlAPILoader = new C_XLapiLoader();
	}
}
