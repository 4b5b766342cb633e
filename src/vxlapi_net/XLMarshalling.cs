/*
 * Converts between the managed structures in XLClass and the flat byte images exchanged with the
 * driver. Each Write_ method allocates a zero-filled array and places fields at fixed offsets, and
 * each Read_ method pulls fields back out of such an array. Offsets come from literals or from the
 * MEMORYMAP_ enums, and bytes are moved through the Insert overloads and Extract_ helpers at the
 * end of the class. Event readers decode a common header first, then switch on the tag to decide
 * which layout the tag-data region holds. No state is kept between calls; ordering matters only
 * inside a method, where a later Insert overwrites an earlier one at a shared offset.
 */
using System;
using System.Text;

namespace vxlapi_NET
{
    /// <summary>
    /// Static holder for the layout tables and converters. It has no fields, so every method
    /// depends only on its arguments and on XLDefine constants.
    /// </summary>
    internal static class XLMarshalling
    {
        #region A429
        /// <summary>
        /// Builds the transmit image of an A429 message in a zero-filled buffer of
        /// XL_A429_MESSAGE_SIZE bytes. The offsets are literals rather than enum entries:
        /// userHandle at 0, res1 at 2, flags at 4, cycleTime at 8, gap at 12, label at 16, parity
        /// at 17, res2 at 18 and data at 20. Any byte that no Insert reaches stays zero.
        /// </summary>
        internal static byte[] Write_A429TxMessage(XLClass.XL_A429_MSG_TX txMessage)
        {
            byte[] xlA429TxMessage = new byte[XLDefine.XL_A429_MESSAGE_SIZE];

            // Insert is overloaded on the static type of its argument and writes 1, 2, 4 or 8
            // bytes accordingly. The declared types of the XL_A429_MSG_TX fields therefore decide
            // how many bytes each call fills, and widening a field without moving the offsets
            // would spill into the next field.
            Insert(xlA429TxMessage, 0, txMessage.userHandle);
            Insert(xlA429TxMessage, 2, txMessage.res1);
            Insert(xlA429TxMessage, 4, txMessage.flags);
            Insert(xlA429TxMessage, 8, txMessage.cycleTime);
            Insert(xlA429TxMessage, 12, txMessage.gap);
            Insert(xlA429TxMessage, 16, txMessage.label);
            Insert(xlA429TxMessage, 17, txMessage.parity);
            Insert(xlA429TxMessage, 18, txMessage.res2);
            Insert(xlA429TxMessage, 20, txMessage.data);

            return xlA429TxMessage;
        }

        /// <summary>
        /// Serializes A429 channel parameters into XL_A429_PARAMS_SIZE bytes. The first four bytes,
        /// channelDirection and then res1, are common to all directions. The layout of the rest
        /// depends on the direction, because transmit and receive channels lay out that region
        /// differently.
        /// </summary>
        internal static byte[] Write_A429Params(XLClass.XL_A429_PARAMS xlParams)
        {
            byte[] xlA429Params = new byte[XLDefine.XL_A429_PARAMS_SIZE];

            Insert(xlA429Params, 0, xlParams.channelDirection);
            Insert(xlA429Params, 2, xlParams.res1);

            // The direction value selects the layout. A transmit channel has three fields at 4, 8
            // and 12. A receive channel has six fields from 4 to 24, which moves parity and minGap
            // to 16 and 20. Any other value is treated as opaque, and the raw bytes are copied
            // instead.
            switch (xlParams.channelDirection)
            {
                case XLDefine.XL_A429_MSG_CHANNEL_DIR_TX: // transmit channel
                    Insert(xlA429Params, 4, xlParams.bitrate);
                    Insert(xlA429Params, 8, xlParams.parity);
                    Insert(xlA429Params, 12, xlParams.minGap);
                    break;

                case XLDefine.XL_A429_MSG_CHANNEL_DIR_RX: // receive channel
                    Insert(xlA429Params, 4, xlParams.bitrate);
                    Insert(xlA429Params, 8, xlParams.minBitrate);
                    Insert(xlA429Params, 12, xlParams.maxBitrate);
                    Insert(xlA429Params, 16, xlParams.parity);
                    Insert(xlA429Params, 20, xlParams.minGap);
                    Insert(xlA429Params, 24, xlParams.autoBaudrate);
                    break;

                default:
                    // For an unrecognised direction the whole buffer is overwritten from raw,
                    // including the four bytes already written at 0 and 2. raw must therefore hold
                    // at least XL_A429_PARAMS_SIZE bytes, or the loop throws
                    // IndexOutOfRangeException.
                    for (int i = 0; i < XLDefine.XL_A429_PARAMS_SIZE; i++)
                    {
                        xlA429Params[i] = xlParams.raw[i];
                    }
                    break;
            }

            return xlA429Params;
        }

        /// <summary>
        /// Decodes an A429 event image. The 32-byte header is read for every tag: size, a 16-bit
        /// tag at 4, single bytes at 6 and 7, userHandle, flagsChip, reserved0 and two 64-bit
        /// timestamps at 16 and 24. Bytes from 32 on are decoded into one per-tag member chosen by
        /// the tag. The other members keep the values set by the XLa429RxEvent constructor.
        /// </summary>
        internal static XLClass.XLa429RxEvent Read_A429RxEvent(byte[] byteArray)
        {
            XLClass.XLa429RxEvent tempXLevent = new XLClass.XLa429RxEvent();

            tempXLevent.size = Extract_UINT(byteArray, 0);
            tempXLevent.tag = (XLDefine.XL_A429_EventTags)Extract_USHORT(byteArray, 4);
            tempXLevent.channelIndex = Extract_BYTE(byteArray, 6);
            tempXLevent.reserved = Extract_BYTE(byteArray, 7);
            tempXLevent.userHandle = Extract_UINT(byteArray, 8);
            tempXLevent.flagsChip = Extract_USHORT(byteArray, 12);
            tempXLevent.reserved0 = Extract_USHORT(byteArray, 14);
            tempXLevent.timeStamp = Extract_UINT64(byteArray, 16);
            tempXLevent.timeStampSync = Extract_UINT64(byteArray, 24);

            // Offsets after 32 overlap between tags. For example, 40 is the label byte for TX_OK
            // and RX_OK but the first byte of the 32-bit bitLengthOfLastBit for RX_ERR, which
            // pushes that variant's label to 46 and its data to 48. A tag not listed here leaves
            // every tag-specific member untouched.
            switch (tempXLevent.tag)
            {
                case XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_TX_OK:
                    tempXLevent.a429TxOkMsg.frameLength = Extract_UINT(byteArray, 32);
                    tempXLevent.a429TxOkMsg.bitrate = Extract_UINT(byteArray, 36);
                    tempXLevent.a429TxOkMsg.label = Extract_BYTE(byteArray, 40);
                    tempXLevent.a429TxOkMsg.msgCtrl = Extract_BYTE(byteArray, 41);
                    tempXLevent.a429TxOkMsg.res1 = Extract_USHORT(byteArray, 42);
                    tempXLevent.a429TxOkMsg.data = Extract_UINT(byteArray, 44);
                    break;

                case XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_TX_ERR:
                    tempXLevent.a429TxErrMsg.frameLength = Extract_UINT(byteArray, 32);
                    tempXLevent.a429TxErrMsg.bitrate = Extract_UINT(byteArray, 36);
                    tempXLevent.a429TxErrMsg.errorPosition = Extract_BYTE(byteArray, 40);
                    tempXLevent.a429TxErrMsg.errorReason = Extract_BYTE(byteArray, 41);
                    tempXLevent.a429TxErrMsg.label = Extract_BYTE(byteArray, 42);
                    tempXLevent.a429TxErrMsg.res1 = Extract_BYTE(byteArray, 43);
                    tempXLevent.a429TxErrMsg.data = Extract_UINT(byteArray, 44);
                    break;

                case XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_RX_OK:
                    tempXLevent.a429RxOkMsg.frameLength = Extract_UINT(byteArray, 32);
                    tempXLevent.a429RxOkMsg.bitrate = Extract_UINT(byteArray, 36);
                    tempXLevent.a429RxOkMsg.label = Extract_BYTE(byteArray, 40);
                    // res1 is indexed directly, so the constructor must already have allocated it
                    // with at least three elements. The three bytes at 41, 42 and 43 are copied
                    // one at a time.
                    tempXLevent.a429RxOkMsg.res1[0] = Extract_BYTE(byteArray, 41);
                    tempXLevent.a429RxOkMsg.res1[1] = Extract_BYTE(byteArray, 42);
                    tempXLevent.a429RxOkMsg.res1[2] = Extract_BYTE(byteArray, 43);
                    tempXLevent.a429RxOkMsg.data = Extract_UINT(byteArray, 44);
                    break;

                case XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_RX_ERR:
                    tempXLevent.a429RxErrMsg.frameLength = Extract_UINT(byteArray, 32);
                    tempXLevent.a429RxErrMsg.bitrate = Extract_UINT(byteArray, 36);
                    tempXLevent.a429RxErrMsg.bitLengthOfLastBit = Extract_UINT(byteArray, 40);
                    tempXLevent.a429RxErrMsg.errorPosition = Extract_BYTE(byteArray, 44);
                    tempXLevent.a429RxErrMsg.errorReason = Extract_BYTE(byteArray, 45);
                    tempXLevent.a429RxErrMsg.label = Extract_BYTE(byteArray, 46);
                    tempXLevent.a429RxErrMsg.res1 = Extract_BYTE(byteArray, 47);
                    tempXLevent.a429RxErrMsg.data = Extract_UINT(byteArray, 48);
                    break;

                // Bus statistics carry a 32-bit busLoad at 32, followed by three 32-bit reserved
                // words at 36, 40 and 44 that go into res1[0..2]. As above, res1 has to be
                // preallocated.
                case XLDefine.XL_A429_EventTags.XL_A429_EV_TAG_BUS_STATISTIC:
                    tempXLevent.a429BusStatistic.busLoad = Extract_UINT(byteArray, 32);
                    tempXLevent.a429BusStatistic.res1[0] = Extract_UINT(byteArray, 36);
                    tempXLevent.a429BusStatistic.res1[1] = Extract_UINT(byteArray, 40);
                    tempXLevent.a429BusStatistic.res1[2] = Extract_UINT(byteArray, 44);
                    break;

                // The sync pulse places a 64-bit time at 40, after two 32-bit words. For this tag
                // the image must therefore be at least 48 bytes long, or Extract_UINT64 throws.
                case XLDefine.XL_A429_EventTags.XL_SYNC_PULSE:
                    tempXLevent.a429SyncPulse.triggerSource = Extract_UINT(byteArray, 32);
                    tempXLevent.a429SyncPulse.reserved = Extract_UINT(byteArray, 36);
                    tempXLevent.a429SyncPulse.time = Extract_UINT64(byteArray, 40);
                    break;
            }

            return tempXLevent;
        }
        #endregion

        #region FlexRay
        /// <summary>
        /// Byte offsets used by the Ethernet converters, counted from several different bases.
        /// CONFIG entries are relative to the configuration structure. DATAFRAME_TX and FRAMEDATA
        /// entries are relative to the transmit frame and its data area. EVENT entries are relative
        /// to the start of a received event. Equal values under different prefixes describe
        /// alternative layouts of the same region, so entries are chosen by prefix, not by value.
        /// </summary>
        internal enum MEMORYMAP_ETH : int
        {
            XL_ETH_CONFIG_SPEED = 0,
            XL_ETH_CONFIG_DUPLEX = 4,
            XL_ETH_CONFIG_CONNECTOR = 8,
            XL_ETH_CONFIG_PHY = 12,
            XL_ETH_CONFIG_CLOCKMODE = 16,
            XL_ETH_CONFIG_MDIMODE = 20,
            XL_ETH_CONFIG_BRPAIRS = 24,
            /// <summary>
            /// Transmit frame layout: frame identifier at 0, flags at 4, data length at 8, reserved
            /// fields up to 28, the destination and source MAC addresses six bytes apart at 28 and
            /// 34, and the frame data from 40.
            /// </summary>
            XL_ETH_DATAFRAME_TX_FRAMEID = 0,
            XL_ETH_DATAFRAME_TX_FLAGS = 4,
            XL_ETH_DATAFRAME_TX_DATALEN = 8,
            XL_ETH_DATAFRAME_TX_RESERVED = 10,
            XL_ETH_DATAFRAME_TX_RESERVED2 = 12,
            XL_ETH_DATAFRAME_TX_DESTMAC = 28,
            XL_ETH_DATAFRAME_TX_SOURCEMAC = 34,
            XL_ETH_TX_FRAMEDATA_STARTPOS = 40,
            /// <summary>
            /// Inside the frame data the raw view starts at 0, while the structured view has
            /// etherType at 0 and the payload at 2. Both views describe the same bytes.
            /// </summary>
            XL_ETH_FRAMEDATA_RAWDATA = 0,
            XL_ETH_FRAMEDATA_ETHFRAME_ETHERTYPE = 0,
            XL_ETH_FRAMEDATA_ETHFRAME_PAYLOAD = 2,
            XL_ETH_EVENT_SIZE = 0,
            XL_ETH_EVENT_TAG = 4,
            XL_ETH_EVENT_CHANNELINDEX = 6,
            XL_ETH_EVENT_USERHANDLE = 8,
            XL_ETH_EVENT_FLAGSCHIP = 12,
            XL_ETH_EVENT_RESERVED = 14,
            XL_ETH_EVENT_TIMESTAMP = 16,
            XL_ETH_EVENT_TIMESTAMPSYNC = 24,
            /// <summary>
            /// Tag data of every Ethernet event starts at 32, right after the two 64-bit timestamps
            /// at 16 and 24. The per-tag entries below count from the start of the event, not from
            /// 32.
            /// </summary>
            XL_ETH_EVENT_TAGDATA_RAW = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_FRAMEID = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_FLAGS = 36,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_DATALEN = 40,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_RESERVED = 42,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_FRAMEDURATION = 44,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_RESERVED2 = 48,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_FCS = 56,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_DESTMAC = 60,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_SOURCEMAC = 66,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TX_STARTPOS = 72,
            /// <summary>
            /// Transmit-error events put a 32-bit errorType at 32 and then repeat the
            /// transmit-frame fields four bytes later than the receive layout, so their frame data
            /// begins at 76 instead of 72.
            /// </summary>
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_ERRORTYPE = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FRAMEID = 36,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FLAGS = 40,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DATALEN = 44,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_RESERVED = 46,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FRAMEDURATION = 48,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_RESERVED2 = 52,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FCS = 60,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DESTMAC = 64,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_SOURCEMAC = 70,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_STARTPOS = 76,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEID = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDURATION = 36,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DATALEN = 40,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_RESERVED = 42,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_RESERVED2 = 44,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FCS = 56,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DESTMAC = 60,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_SOURCEMAC = 66,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDATA_STARTPOS = 72,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_FRAMEID = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_FRAMEDURATION = 36,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_ERRORFLAGS = 40,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_DATALEN = 44,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_RESERVED = 46,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_RESERVED2 = 48,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_FCS = 60,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_DESTMAC = 64,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_SOURCEMAC = 70,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_ERROR_FRAMEDATA_STARTPOS = 76,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CONFIG_RESULT_RESULT = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_LINK = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_SPEED = 36,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_DUPLEX = 40,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_MDIMODE = 44,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_ACTIVECONNECTOR = 48,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_ACTIVEPHY = 52,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_CLOCKMODE = 56,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_BRPAIRS = 60,
            /// <summary>
            /// From 40 on, the lost-event entries describe two alternative payloads over the same
            /// bytes. The acknowledge form has frame id at 40, fcs at 44 and source MAC at 48. The
            /// error form has error type at 40, frame id at 44, fcs at 48 and source MAC at 52.
            /// </summary>
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_EVENTTYPELOST = 32,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_RESERVED = 34,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_REASON = 36,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ACK_FRAMEID = 40,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ACK_FCS = 44,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ACK_SOURCEMAC = 48,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_ERRORTYPE = 40,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_FRAMEID = 44,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_FCS = 48,
            XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_SOURCEMAC = 52
        }

        /// <summary>
        /// Byte offsets for the FlexRay converters. CHANNEL_CONF offsets count from the start of
        /// the channel configuration, which embeds the cluster configuration at 32. CLUSTER_CONF
        /// offsets count from the start of that embedded block: each parameter has its own 4-byte
        /// slot from 0 to 252, and reserved space starts at 256. SET_MODES, EVENT and FILTER
        /// entries belong to their own structures.
        /// </summary>
        internal enum MEMORYMAP_FR : int
        {
            XL_FR_CHANNEL_CONF_STATUS = 0,
            XL_FR_CHANNEL_CONF_CFGMODE = 4,
            XL_FR_CHANNEL_CONF_RESERVED = 8,
            XL_FR_CHANNEL_CONF_XL_FR_CLUSTER_CONF = 32,
            XL_FR_CLUSTER_CONF_BUSGUARDIANENABLE = 0,
            XL_FR_CLUSTER_CONF_BAUDRATE = 4,
            XL_FR_CLUSTER_CONF_BUSGUARDIANTICK = 8,
            XL_FR_CLUSTER_CONF_EXTERNALCLOCKCORRECTIONMODE = 12,
            XL_FR_CLUSTER_CONF_GCOLDSTARTATTEMPTS = 16,
            XL_FR_CLUSTER_CONF_GLISTENNOISE = 20,
            XL_FR_CLUSTER_CONF_GMACROPERCYCLE = 24,
            XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONFATAL = 28,
            XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONPASSIVE = 32,
            XL_FR_CLUSTER_CONF_GNETWORKMANAGEMENTVECTORLENGTH = 36,
            XL_FR_CLUSTER_CONF_GNUMBEROFMINISLOTS = 40,
            XL_FR_CLUSTER_CONF_GNUMBEROFSTATICSLOTS = 44,
            XL_FR_CLUSTER_CONF_GOFFSETCORRECTIONSTART = 48,
            XL_FR_CLUSTER_CONF_GPAYLOADLENGTHSTATIC = 52,
            XL_FR_CLUSTER_CONF_GSYNCNODEMAX = 56,
            XL_FR_CLUSTER_CONF_GDACTIONPOINTOFFSET = 60,
            XL_FR_CLUSTER_CONF_GDDYNAMICSLOTIDLEPHASE = 64,
            XL_FR_CLUSTER_CONF_GDMACROTICK = 68,
            XL_FR_CLUSTER_CONF_GDMINISLOT = 72,
            XL_FR_CLUSTER_CONF_GDMINISLOTACTIONPOINTOFFSET = 76,
            XL_FR_CLUSTER_CONF_GDNIT = 80,
            XL_FR_CLUSTER_CONF_GDSTATICSLOT = 84,
            XL_FR_CLUSTER_CONF_GDSYMBOLWINDOW = 88,
            XL_FR_CLUSTER_CONF_GDTSSTRANSMITTER = 92,
            XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXIDLE = 96,
            XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXLOW = 100,
            XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXWINDOW = 104,
            XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXIDLE = 108,
            XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXLOW = 112,
            XL_FR_CLUSTER_CONF_PALLOWHALTDUETOCLOCK = 116,
            XL_FR_CLUSTER_CONF_PALLOWPASSIVETOACTIVE = 120,
            XL_FR_CLUSTER_CONF_PCHANNELS = 124,
            XL_FR_CLUSTER_CONF_PCLUSTERDRIFTDAMPING = 128,
            XL_FR_CLUSTER_CONF_PDECODINGCORRECTION = 132,
            XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONA = 136,
            XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONB = 140,
            XL_FR_CLUSTER_CONF_PEXTERNOFFSETCORRECTION = 144,
            XL_FR_CLUSTER_CONF_PEXTERNRATECORRECTION = 148,
            XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSTARTUP = 152,
            XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSYNC = 156,
            XL_FR_CLUSTER_CONF_PLATESTTX = 160,
            XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETA = 164,
            XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETB = 168,
            XL_FR_CLUSTER_CONF_PMAXPAYLOADLENGTHDYNAMIC = 172,
            XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETA = 176,
            XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETB = 180,
            XL_FR_CLUSTER_CONF_PMICROPERCYCLE = 184,
            XL_FR_CLUSTER_CONF_PMICROPERMACRONOM = 188,
            XL_FR_CLUSTER_CONF_POFFSETCORRECTIONOUT = 192,
            XL_FR_CLUSTER_CONF_PRATECORRECTIONOUT = 196,
            XL_FR_CLUSTER_CONF_PSAMPLESPERMICROTICK = 200,
            XL_FR_CLUSTER_CONF_PSINGLESLOTENABLED = 204,
            XL_FR_CLUSTER_CONF_PWAKEUPCHANNEL = 208,
            XL_FR_CLUSTER_CONF_PWAKEUPPATTERN = 212,
            XL_FR_CLUSTER_CONF_PDACCEPTEDSTARTUPRANGE = 216,
            XL_FR_CLUSTER_CONF_PDLISTENTIMEOUT = 220,
            XL_FR_CLUSTER_CONF_PDMAXDRIFT = 224,
            XL_FR_CLUSTER_CONF_PDMICROTICK = 228,
            XL_FR_CLUSTER_CONF_GDCASRXLOWMAX = 232,
            XL_FR_CLUSTER_CONF_GCHANNELS = 236,
            XL_FR_CLUSTER_CONF_VEXTERNOFFSETCONTROL = 240,
            XL_FR_CLUSTER_CONF_VEXTERNRATECONTROL = 244,
            XL_FR_CLUSTER_CONF_PCHANNELSMTS = 248,
            XL_FR_CLUSTER_CONF_FRAMEPRESETDATA = 252,
            XL_FR_CLUSTER_CONF_RESERVED = 256,
            /// <summary>
            /// Mode image: the mode at 0 and the startup attributes at 4, with reserved space from
            /// 8.
            /// </summary>
            XL_FR_SET_MODES_FRMODE = 0,
            XL_FR_SET_MODES_FRSTARTUPATTRIBUTES = 4,
            XL_FR_SET_MODES_RESERVED = 8,
            /// <summary>
            /// FlexRay event header: 32-bit size at 0, 16-bit tag at 4, channel index at 6, user
            /// handle at 8, flagsChip at 12, reserved at 14, and two 64-bit timestamps at 16 and
            /// 24. Per-tag data starts at 32.
            /// </summary>
            XL_FR_EVENT_SIZE = 0,
            XL_FR_EVENT_TAG = 4,
            XL_FR_EVENT_CHANNELINDEX = 6,
            XL_FR_EVENT_USERHANDLE = 8,
            XL_FR_EVENT_FLAGSCHIP = 12,
            XL_FR_EVENT_RESERVED = 14,
            XL_FR_EVENT_TIMESTAMP = 16,
            XL_FR_EVENT_TIMESTAMP_SYNC = 24,
            XL_FR_EVENT_TAGDATA = 32,
            /// <summary>
            /// Acceptance filter: five slots four bytes apart, at 0 to 16, which is why
            /// Write_FrAcceptanceFilter allocates exactly 20 bytes.
            /// </summary>
            XL_FR_FILTERSTATUS = 0,
            XL_FR_FILTERTYPEMASK = 4,
            XL_FR_FILTERFIRSTSLOT = 8,
            XL_FR_FILTERLASTSLOT = 12,
            XL_FR_FILTERCHANNELMASK = 16
        }

        /// <summary>
        /// Writes every cluster parameter into its slot of a zero-filled XL_FR_CLUSTER_CONF_SIZE
        /// buffer. The calls do not follow offset order, but each targets its own 4-byte slot, so
        /// their order has no effect as long as no field is wider than four bytes. The reserved
        /// area from 256 stays zero.
        /// </summary>
        internal static byte[] Write_ClusterConfig(XLClass.xl_fr_cluster_configuration clusterConfig)
        {
            byte[] xlFrClusterConf = new byte[XLDefine.XL_FR_CLUSTER_CONF_SIZE];
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_BUSGUARDIANENABLE), clusterConfig.busGuardianEnable);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_BAUDRATE), clusterConfig.baudrate);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_BUSGUARDIANTICK), clusterConfig.busGuardianTick);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_EXTERNALCLOCKCORRECTIONMODE), clusterConfig.externalClockCorrectionMode);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GCOLDSTARTATTEMPTS), clusterConfig.gColdStartAttempts);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDACTIONPOINTOFFSET), clusterConfig.gdActionPointOffset);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDDYNAMICSLOTIDLEPHASE), clusterConfig.gdDynamicSlotIdlePhase);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDMACROTICK), clusterConfig.gdMacrotick);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDMINISLOT), clusterConfig.gdMinislot);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDMINISLOTACTIONPOINTOFFSET), clusterConfig.gdMiniSlotActionPointOffset);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDNIT), clusterConfig.gdNIT);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDSTATICSLOT), clusterConfig.gdStaticSlot);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDSYMBOLWINDOW), clusterConfig.gdSymbolWindow);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDTSSTRANSMITTER), clusterConfig.gdTSSTransmitter);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXIDLE), clusterConfig.gdWakeupSymbolRxIdle);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXLOW), clusterConfig.gdWakeupSymbolRxLow);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXWINDOW), clusterConfig.gdWakeupSymbolRxWindow);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXIDLE), clusterConfig.gdWakeupSymbolTxIdle);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXLOW), clusterConfig.gdWakeupSymbolTxLow);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GLISTENNOISE), clusterConfig.gListenNoise);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GMACROPERCYCLE), clusterConfig.gMacroPerCycle);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONFATAL), clusterConfig.gMaxWithoutClockCorrectionFatal);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONPASSIVE), clusterConfig.gMaxWithoutClockCorrectionPassive);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GNETWORKMANAGEMENTVECTORLENGTH), clusterConfig.gNetworkManagementVectorLength);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GNUMBEROFMINISLOTS), clusterConfig.gNumberOfMinislots);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GNUMBEROFSTATICSLOTS), clusterConfig.gNumberOfStaticSlots);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GOFFSETCORRECTIONSTART), clusterConfig.gOffsetCorrectionStart);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GPAYLOADLENGTHSTATIC), clusterConfig.gPayloadLengthStatic);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GSYNCNODEMAX), clusterConfig.gSyncNodeMax);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PALLOWHALTDUETOCLOCK), clusterConfig.pAllowHaltDueToClock);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PALLOWPASSIVETOACTIVE), clusterConfig.pAllowPassiveToActive);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PCHANNELS), clusterConfig.pChannels);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PCLUSTERDRIFTDAMPING), clusterConfig.pClusterDriftDamping);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDECODINGCORRECTION), clusterConfig.pDecodingCorrection);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONA), clusterConfig.pDelayCompensationA);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONB), clusterConfig.pDelayCompensationB);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PEXTERNOFFSETCORRECTION), clusterConfig.pExternOffsetCorrection);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PEXTERNRATECORRECTION), clusterConfig.pExternRateCorrection);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSTARTUP), clusterConfig.pKeySlotUsedForStartup);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSYNC), clusterConfig.pKeySlotUsedForSync);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PLATESTTX), clusterConfig.pLatestTx);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETA), clusterConfig.pMacroInitialOffsetA);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETB), clusterConfig.pMacroInitialOffsetB);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMAXPAYLOADLENGTHDYNAMIC), clusterConfig.pMaxPayloadLengthDynamic);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETA), clusterConfig.pMicroInitialOffsetA);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETB), clusterConfig.pMicroInitialOffsetB);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROPERCYCLE), clusterConfig.pMicroPerCycle);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROPERMACRONOM), clusterConfig.pMicroPerMacroNom);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_POFFSETCORRECTIONOUT), clusterConfig.pOffsetCorrectionOut);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PRATECORRECTIONOUT), clusterConfig.pRateCorrectionOut);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PSAMPLESPERMICROTICK), clusterConfig.pSamplesPerMicrotick);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PSINGLESLOTENABLED), clusterConfig.pSingleSlotEnabled);
            // pWakeupChannel holds the FlexRay chip-flags enum and is cast to uint so that the
            // four-byte Insert overload is chosen. Read_FRChannelConfiguartion casts the value
            // back.
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PWAKEUPCHANNEL), (uint)clusterConfig.pWakeupChannel);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PWAKEUPPATTERN), clusterConfig.pWakeupPattern);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDACCEPTEDSTARTUPRANGE), clusterConfig.pdAcceptedStartupRange);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDLISTENTIMEOUT), clusterConfig.pdListenTimeout);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDMAXDRIFT), clusterConfig.pdMaxDrift);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDMICROTICK), clusterConfig.pdMicrotick);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDCASRXLOWMAX), clusterConfig.gdCASRxLowMax);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GCHANNELS), clusterConfig.gChannels);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_VEXTERNOFFSETCONTROL), clusterConfig.vExternOffsetControl);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_VEXTERNRATECONTROL), clusterConfig.vExternRateControl);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PCHANNELSMTS), clusterConfig.pChannelsMTS);
            Insert(xlFrClusterConf, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_FRAMEPRESETDATA), clusterConfig.framePresetData);

            return xlFrClusterConf;
        }
        /// <summary>
        /// Fills a channel configuration, passed by ref, from the driver's byte image. The two
        /// channel-level fields are read first, from the head of the image. The local array is then
        /// replaced by a copy starting at the embedded cluster configuration, so the remaining
        /// reads can use the CLUSTER_CONF offsets unchanged.
        /// </summary>
        internal static void Read_FRChannelConfiguartion(int portHandle, UInt64 accessMask, ref XLClass.xl_fr_channel_config pxlFrChannelConfig, byte[] byteArray)
        {
            // These two reads must stay before the reassignment below, because after it offsets 0
            // and 4 point into the cluster block instead of the channel header.
            pxlFrChannelConfig.cfgMode = (XLDefine.XL_FlexRay_ConfigMode)Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CHANNEL_CONF_CFGMODE));
            pxlFrChannelConfig.status = (XLDefine.XL_FlexRay_Status)Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CHANNEL_CONF_STATUS));
            // Skip and ToArray build a new array from byte 32 on; only the local reference
            // changes, and the caller's array is not modified. Example: baudrate sits at
            // CLUSTER_CONF offset 4 in the new array, which is byte 36 of the original image.
            byteArray = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(byteArray, (int)MEMORYMAP_FR.XL_FR_CHANNEL_CONF_XL_FR_CLUSTER_CONF));

            // The reads follow alphabetical order rather than offset order. Each read is
            // independent, so reordering them changes nothing.
            pxlFrChannelConfig.xlFrClusterConfig.baudrate = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_BAUDRATE));
            pxlFrChannelConfig.xlFrClusterConfig.busGuardianEnable = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_BUSGUARDIANENABLE));
            pxlFrChannelConfig.xlFrClusterConfig.busGuardianTick = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_BUSGUARDIANTICK));
            pxlFrChannelConfig.xlFrClusterConfig.externalClockCorrectionMode = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_EXTERNALCLOCKCORRECTIONMODE));
            pxlFrChannelConfig.xlFrClusterConfig.framePresetData = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_FRAMEPRESETDATA));
            pxlFrChannelConfig.xlFrClusterConfig.gChannels = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GCHANNELS));
            pxlFrChannelConfig.xlFrClusterConfig.gColdStartAttempts = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GCOLDSTARTATTEMPTS));
            pxlFrChannelConfig.xlFrClusterConfig.gdActionPointOffset = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDACTIONPOINTOFFSET));
            pxlFrChannelConfig.xlFrClusterConfig.gdCASRxLowMax = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDCASRXLOWMAX));
            pxlFrChannelConfig.xlFrClusterConfig.gdDynamicSlotIdlePhase = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDDYNAMICSLOTIDLEPHASE));
            pxlFrChannelConfig.xlFrClusterConfig.gdMacrotick = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDMACROTICK));
            pxlFrChannelConfig.xlFrClusterConfig.gdMinislot = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDMINISLOT));
            pxlFrChannelConfig.xlFrClusterConfig.gdMiniSlotActionPointOffset = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDMINISLOTACTIONPOINTOFFSET));
            pxlFrChannelConfig.xlFrClusterConfig.gdNIT = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDNIT));
            pxlFrChannelConfig.xlFrClusterConfig.gdStaticSlot = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDSTATICSLOT));
            pxlFrChannelConfig.xlFrClusterConfig.gdSymbolWindow = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDSYMBOLWINDOW));
            pxlFrChannelConfig.xlFrClusterConfig.gdTSSTransmitter = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDTSSTRANSMITTER));
            pxlFrChannelConfig.xlFrClusterConfig.gdWakeupSymbolRxIdle = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXIDLE));
            pxlFrChannelConfig.xlFrClusterConfig.gdWakeupSymbolRxLow = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXLOW));
            pxlFrChannelConfig.xlFrClusterConfig.gdWakeupSymbolRxWindow = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXWINDOW));
            pxlFrChannelConfig.xlFrClusterConfig.gdWakeupSymbolTxIdle = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXIDLE));
            pxlFrChannelConfig.xlFrClusterConfig.gdWakeupSymbolTxLow = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXLOW));
            pxlFrChannelConfig.xlFrClusterConfig.gListenNoise = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GLISTENNOISE));
            pxlFrChannelConfig.xlFrClusterConfig.gMacroPerCycle = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GMACROPERCYCLE));
            pxlFrChannelConfig.xlFrClusterConfig.gMaxWithoutClockCorrectionFatal = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONFATAL));
            pxlFrChannelConfig.xlFrClusterConfig.gMaxWithoutClockCorrectionPassive = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONPASSIVE));
            pxlFrChannelConfig.xlFrClusterConfig.gNetworkManagementVectorLength = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GNETWORKMANAGEMENTVECTORLENGTH));
            pxlFrChannelConfig.xlFrClusterConfig.gNumberOfMinislots = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GNUMBEROFMINISLOTS));
            pxlFrChannelConfig.xlFrClusterConfig.gNumberOfStaticSlots = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GNUMBEROFSTATICSLOTS));
            pxlFrChannelConfig.xlFrClusterConfig.gOffsetCorrectionStart = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GOFFSETCORRECTIONSTART));
            pxlFrChannelConfig.xlFrClusterConfig.gPayloadLengthStatic = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GPAYLOADLENGTHSTATIC));
            pxlFrChannelConfig.xlFrClusterConfig.gSyncNodeMax = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_GSYNCNODEMAX));
            pxlFrChannelConfig.xlFrClusterConfig.pAllowHaltDueToClock = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PALLOWHALTDUETOCLOCK));
            pxlFrChannelConfig.xlFrClusterConfig.pAllowPassiveToActive = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PALLOWPASSIVETOACTIVE));
            pxlFrChannelConfig.xlFrClusterConfig.pChannels = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PCHANNELS));
            pxlFrChannelConfig.xlFrClusterConfig.pChannelsMTS = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PCHANNELSMTS));
            pxlFrChannelConfig.xlFrClusterConfig.pClusterDriftDamping = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PCLUSTERDRIFTDAMPING));
            pxlFrChannelConfig.xlFrClusterConfig.pdAcceptedStartupRange = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDACCEPTEDSTARTUPRANGE));
            pxlFrChannelConfig.xlFrClusterConfig.pDecodingCorrection = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDECODINGCORRECTION));
            pxlFrChannelConfig.xlFrClusterConfig.pDelayCompensationA = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONA));
            pxlFrChannelConfig.xlFrClusterConfig.pDelayCompensationB = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONB));
            pxlFrChannelConfig.xlFrClusterConfig.pdListenTimeout = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDLISTENTIMEOUT));
            pxlFrChannelConfig.xlFrClusterConfig.pdMaxDrift = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDMAXDRIFT));
            pxlFrChannelConfig.xlFrClusterConfig.pdMicrotick = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PDMICROTICK));
            pxlFrChannelConfig.xlFrClusterConfig.pExternOffsetCorrection = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PEXTERNOFFSETCORRECTION));
            pxlFrChannelConfig.xlFrClusterConfig.pExternRateCorrection = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PEXTERNRATECORRECTION));
            pxlFrChannelConfig.xlFrClusterConfig.pKeySlotUsedForStartup = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSTARTUP));
            pxlFrChannelConfig.xlFrClusterConfig.pKeySlotUsedForSync = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSYNC));
            pxlFrChannelConfig.xlFrClusterConfig.pLatestTx = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PLATESTTX));
            pxlFrChannelConfig.xlFrClusterConfig.pMacroInitialOffsetA = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETA));
            pxlFrChannelConfig.xlFrClusterConfig.pMacroInitialOffsetB = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETB));
            pxlFrChannelConfig.xlFrClusterConfig.pMaxPayloadLengthDynamic = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMAXPAYLOADLENGTHDYNAMIC));
            pxlFrChannelConfig.xlFrClusterConfig.pMicroInitialOffsetA = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETA));
            pxlFrChannelConfig.xlFrClusterConfig.pMicroInitialOffsetB = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETB));
            pxlFrChannelConfig.xlFrClusterConfig.pMicroPerCycle = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROPERCYCLE));
            pxlFrChannelConfig.xlFrClusterConfig.pMicroPerMacroNom = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PMICROPERMACRONOM));
            pxlFrChannelConfig.xlFrClusterConfig.pOffsetCorrectionOut = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_POFFSETCORRECTIONOUT));
            pxlFrChannelConfig.xlFrClusterConfig.pRateCorrectionOut = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PRATECORRECTIONOUT));
            pxlFrChannelConfig.xlFrClusterConfig.pSamplesPerMicrotick = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PSAMPLESPERMICROTICK));
            pxlFrChannelConfig.xlFrClusterConfig.pSingleSlotEnabled = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PSINGLESLOTENABLED));
            // Read as a 32-bit value and cast to the chip-flags enum, mirroring the uint cast in
            // Write_ClusterConfig.
            pxlFrChannelConfig.xlFrClusterConfig.pWakeupChannel = (XLDefine.XL_FlexRay_FlagsChip)Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PWAKEUPCHANNEL));
            pxlFrChannelConfig.xlFrClusterConfig.pWakeupPattern = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_PWAKEUPPATTERN));
            pxlFrChannelConfig.xlFrClusterConfig.vExternOffsetControl = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_VEXTERNOFFSETCONTROL));
            pxlFrChannelConfig.xlFrClusterConfig.vExternRateControl = Extract_UINT(byteArray, ((int)MEMORYMAP_FR.XL_FR_CLUSTER_CONF_VEXTERNRATECONTROL));
        }

        /// <summary>
        /// Produces a 124-byte mode image in which only the first eight bytes are set. The mode
        /// goes to 0 and the startup attributes to 4, both cast to UInt32 so each takes exactly
        /// four bytes. The remaining bytes, including the reserved area from 8, stay zero.
        /// </summary>
        internal static byte[] Write_FrMode(XLClass.xl_fr_set_modes frMode)
        {
            byte[] xlFrSetMode = new byte[124];

            Insert(xlFrSetMode, ((int)MEMORYMAP_FR.XL_FR_SET_MODES_FRMODE), (UInt32)frMode.frMode);
            Insert(xlFrSetMode, ((int)MEMORYMAP_FR.XL_FR_SET_MODES_FRSTARTUPATTRIBUTES), (UInt32)frMode.frStartupAttributes);
            

            return xlFrSetMode;
        }

        /// <summary>
        /// Converts the given acceptance filter into a byte stream.
        /// </summary>
        /// <param name="frAcceptanceFilter">the acceptance filter</param>
        /// <returns>a byte array containing the filter settings</returns>
        internal static byte[] Write_FrAcceptanceFilter(XLClass.xl_fr_acceptance_filter frAcceptanceFilter)
        {
            // 20 bytes hold five slots of four bytes, at offsets 0, 4, 8, 12 and 16.
            byte[] xlFrFilter = new byte[20];

            Insert(xlFrFilter, ((int)MEMORYMAP_FR.XL_FR_FILTERSTATUS), frAcceptanceFilter.filterStatus);
            Insert(xlFrFilter, ((int)MEMORYMAP_FR.XL_FR_FILTERTYPEMASK), frAcceptanceFilter.filterTypeMask);
            Insert(xlFrFilter, ((int)MEMORYMAP_FR.XL_FR_FILTERFIRSTSLOT), frAcceptanceFilter.filterFirstSlot);
            Insert(xlFrFilter, ((int)MEMORYMAP_FR.XL_FR_FILTERLASTSLOT), frAcceptanceFilter.filterLastSlot);
            Insert(xlFrFilter, ((int)MEMORYMAP_FR.XL_FR_FILTERCHANNELMASK), frAcceptanceFilter.filterChannelMask);

            return xlFrFilter;
        }

        /// <summary>
        /// Serializes an outgoing FlexRay event into an XL_FR_MAX_EVENT_SIZE buffer. The header is
        /// written for every tag, but tag data is written only for XL_FR_TX_FRAME. For any other
        /// tag the bytes from 32 stay zero.
        /// </summary>
        internal static byte[] Write_FR_TX_eventBuffer(XLClass.xl_fr_event eventBuffer)
        {
            byte[] eventByteArray = new byte[XLDefine.XL_FR_MAX_EVENT_SIZE];
            // Casts force the header widths: size takes four bytes, and tag and flagsChip take two
            // each. The other header fields take the width of their declared types.
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_SIZE), (uint)eventBuffer.size);
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TAG), (UInt16)eventBuffer.tag);
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_CHANNELINDEX), eventBuffer.channelIndex);
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_USERHANDLE), eventBuffer.userHandle);
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_FLAGSCHIP), (ushort)eventBuffer.flagsChip);
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_RESERVED), eventBuffer.reserved);
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TIMESTAMP), eventBuffer.timeStamp);
            Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TIMESTAMP_SYNC), eventBuffer.timeStamp_Sync);

            // Only the transmit-frame tag has a tag-data layout here; the default branch
            // intentionally writes nothing more.
            switch (eventBuffer.tag)
            {
                case XLDefine.XL_FlexRay_EventTags.XL_FR_TX_FRAME: // if this is a transmit event
                    {
                        Insert(eventByteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TAGDATA), (UInt16)eventBuffer.tagData.frTxFrame.flags);
                        // Transmit frame tag data uses literal offsets. Two-byte flags go at 32
                        // and slotID at 34. The eight fields from offset to reserved1 sit one byte
                        // apart at 36 to 43; txMode and incrementSize are narrowed to byte for
                        // that. The payload follows from 44.
                        Insert(eventByteArray, 34, eventBuffer.tagData.frTxFrame.slotID);
                        Insert(eventByteArray, 36, eventBuffer.tagData.frTxFrame.offset);
                        Insert(eventByteArray, 37, eventBuffer.tagData.frTxFrame.repetition);
                        Insert(eventByteArray, 38, eventBuffer.tagData.frTxFrame.payloadLength);
                        Insert(eventByteArray, 39, (byte)eventBuffer.tagData.frTxFrame.txMode);
                        Insert(eventByteArray, 40, (byte)eventBuffer.tagData.frTxFrame.incrementSize);
                        Insert(eventByteArray, 41, eventBuffer.tagData.frTxFrame.incrementOffset);
                        Insert(eventByteArray, 42, eventBuffer.tagData.frTxFrame.reserved0);
                        Insert(eventByteArray, 43, eventBuffer.tagData.frTxFrame.reserved1);
                        // All XL_FR_MAX_DATA_LENGTH payload bytes are copied regardless of
                        // payloadLength. The data array must therefore have at least that many
                        // elements, or the indexing throws.
                        for (int count = 0; count < XLDefine.XL_FR_MAX_DATA_LENGTH; count++)
                        {
                            Insert(eventByteArray, count + 44, eventBuffer.tagData.frTxFrame.data[count]);
                        }
                    }
                    break;
            
                default:
                    break;
            }

            return eventByteArray;
        }
        /// <summary>
        /// Method converts and splits the given byteArray (received event) into corresponding FlexRay object.
        /// </summary>
        /// <param name="byteArray">received Event Byte Array</param>
        /// <returns>A FR Object</returns>
        internal static XLClass.xl_fr_event Read_FR_Receive(byte[] byteArray)
        {
            // Decodes the common header first, then the tag-specific data from offset 32. The
            // XL_FR_ERROR tag carries a nested sub-tag and is decoded in two stages. The
            // standalone error tags decode the same structures, but their fields start at 32
            // instead of 38. Tags not listed return only the header.
            XLClass.xl_fr_event tempXLFRevent = new XLClass.xl_fr_event();

            tempXLFRevent.size = (XLDefine.XL_FlexRay_Size)Extract_UINT(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_SIZE));
            tempXLFRevent.tag = (XLDefine.XL_FlexRay_EventTags)Extract_USHORT(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TAG));
            // channelIndex is read as two bytes at 6, covering offsets 6 and 7.
            tempXLFRevent.channelIndex = Extract_USHORT(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_CHANNELINDEX));
            tempXLFRevent.userHandle = Extract_UINT(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_USERHANDLE));
            tempXLFRevent.flagsChip = (XLDefine.XL_FlexRay_FlagsChip)Extract_USHORT(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_FLAGSCHIP));
            tempXLFRevent.reserved = Extract_USHORT(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_RESERVED));
            tempXLFRevent.timeStamp = Extract_UINT64(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TIMESTAMP));
            tempXLFRevent.timeStamp_Sync = Extract_UINT64(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TIMESTAMP_SYNC));

            switch (tempXLFRevent.tag)
            {
                case XLDefine.XL_FlexRay_EventTags.XL_FR_STATUS: // the event represent a status change
                    // A status event carries only a 32-bit status type at 32, cast to its enum.
                    tempXLFRevent.tagData.frStatus.statusType = (XLDefine.XL_FlexRay_StatusType)Extract_UINT(byteArray, ((Int32)MEMORYMAP_FR.XL_FR_EVENT_TAGDATA));
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_START_CYCLE: // the event represent a StartCycle
                    // Start-of-cycle data: five consecutive four-byte fields from 32 to 51. The
                    // rate and offset corrections at 36 and 40 are read as signed values through
                    // Extract_INT; the other three are unsigned.
                    tempXLFRevent.tagData.frStartCycle.cycleCount = Extract_UINT(byteArray, 32);
                    tempXLFRevent.tagData.frStartCycle.vRateCorrection = Extract_INT(byteArray, 36);
                    tempXLFRevent.tagData.frStartCycle.vOffsetCorrection = Extract_INT(byteArray, 40);
                    tempXLFRevent.tagData.frStartCycle.vClockCorrectionFailed = Extract_UINT(byteArray, 44);
                    tempXLFRevent.tagData.frStartCycle.vAllowPassivToActive = Extract_UINT(byteArray, 48);
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_RX_FRAME:
                    // Received, transmit-acknowledge and invalid frames share one layout: flags at
                    // 32, header CRC at 34, slot ID at 36, cycle count at 38, payload length at 39
                    // and payload from 40. Example: payload byte 5 is read from offset 45.
                    tempXLFRevent.tagData.frRxFrame.flags = Extract_USHORT(byteArray, 32);
                    tempXLFRevent.tagData.frRxFrame.headerCRC = Extract_USHORT(byteArray, 34);
                    tempXLFRevent.tagData.frRxFrame.slotID = Extract_USHORT(byteArray, 36);
                    tempXLFRevent.tagData.frRxFrame.cycleCount = Extract_BYTE(byteArray, 38);
                    tempXLFRevent.tagData.frRxFrame.payloadLength = Extract_BYTE(byteArray, 39);
                    // The loop copies the full XL_FR_MAX_DATA_LENGTH bytes, not payloadLength. The
                    // image must therefore reach 40 + XL_FR_MAX_DATA_LENGTH bytes, and data must
                    // already be allocated with at least that many slots.
                    for (int count = 0; count < XLDefine.XL_FR_MAX_DATA_LENGTH; count++)
                    {
                        tempXLFRevent.tagData.frRxFrame.data[count] = Extract_BYTE(byteArray, count + 40);
                    }
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_TXACK_FRAME:
                    tempXLFRevent.tagData.frTxAckFrame.flags = Extract_USHORT(byteArray, 32);
                    tempXLFRevent.tagData.frTxAckFrame.headerCRC = Extract_USHORT(byteArray, 34);
                    tempXLFRevent.tagData.frTxAckFrame.slotID = Extract_USHORT(byteArray, 36);
                    tempXLFRevent.tagData.frTxAckFrame.cycleCount = Extract_BYTE(byteArray, 38);
                    tempXLFRevent.tagData.frTxAckFrame.payloadLength = Extract_BYTE(byteArray, 39);
                    for (int count = 0; count < XLDefine.XL_FR_MAX_DATA_LENGTH; count++)
                    {
                        tempXLFRevent.tagData.frTxAckFrame.data[count] = Extract_BYTE(byteArray, count + 40);
                    }
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_INVALID_FRAME:
                    tempXLFRevent.tagData.frInvalidFrame.flags = Extract_USHORT(byteArray, 32);
                    tempXLFRevent.tagData.frInvalidFrame.headerCRC = Extract_USHORT(byteArray, 34);
                    tempXLFRevent.tagData.frInvalidFrame.slotID = Extract_USHORT(byteArray, 36);
                    tempXLFRevent.tagData.frInvalidFrame.cycleCount = Extract_BYTE(byteArray, 38);
                    tempXLFRevent.tagData.frInvalidFrame.payloadLength = Extract_BYTE(byteArray, 39);
                    for (int count = 0; count < XLDefine.XL_FR_MAX_DATA_LENGTH; count++)
                    {
                        tempXLFRevent.tagData.frInvalidFrame.data[count] = Extract_BYTE(byteArray, count + 40);
                    }
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR:
                    // For XL_FR_ERROR, the byte at 32 is itself a tag naming the error kind, cast
                    // to the same event-tag enum. The cycle count follows at 33, and six reserved
                    // bytes at 34 to 39.
                    tempXLFRevent.tagData.frError.tag = (XLDefine.XL_FlexRay_EventTags)Extract_BYTE(byteArray, 32);
                    tempXLFRevent.tagData.frError.cycleCount = Extract_BYTE(byteArray, 33);
                    // reserved must be preallocated with at least six elements.
                    for (int count = 0; count < 6; count++)
                    {
                        tempXLFRevent.tagData.frError.reserved[count] = Extract_BYTE(byteArray, count + 34);
                    }

                    // Each error kind's nested payload starts at 38, which overlaps the last two
                    // reserved bytes copied above. Those two reserved entries therefore also hold
                    // the first bytes of the nested data.
                    switch (tempXLFRevent.tagData.frError.tag)
                    {
                        case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_POC_MODE: // Change to Poc-Mode via driver internal methods
                            // Only one byte is read for the POC mode, at 38.
                            tempXLFRevent.tagData.frErrorPOCMode.errorMode = (XLDefine.XL_FlexRay_ErrorMode)Extract_BYTE(byteArray, 38);
                            break;

                        case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_SYNC_FRAMES_BELOWMIN: // current number of SyncFrames of both channels
                            // The four 16-bit sync frame counts fill 38 to 45: even and odd counts
                            // for channel A, then for channel B.
                            tempXLFRevent.tagData.frErrorSyncFrameBelowMin.evenSyncFramesA =  Extract_USHORT(byteArray, 38);
                            tempXLFRevent.tagData.frErrorSyncFrameBelowMin.oddSyncFramesA =   Extract_USHORT(byteArray, 40);
                            tempXLFRevent.tagData.frErrorSyncFrameBelowMin.evenSyncFramesB =  Extract_USHORT(byteArray, 42);
                            tempXLFRevent.tagData.frErrorSyncFrameBelowMin.oddSyncFramesB =   Extract_USHORT(byteArray, 44);
                            break;

                        case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_SYNC_FRAMES_OVERLOAD: // current number of SyncFrames of both channels
                            tempXLFRevent.tagData.frErrorSyncFrameOverload.evenSyncFramesA =  Extract_USHORT(byteArray, 38);
                            tempXLFRevent.tagData.frErrorSyncFrameOverload.oddSyncFramesA =   Extract_USHORT(byteArray, 40);
                            tempXLFRevent.tagData.frErrorSyncFrameOverload.evenSyncFramesB =  Extract_USHORT(byteArray, 42);
                            tempXLFRevent.tagData.frErrorSyncFrameOverload.oddSyncFramesB =   Extract_USHORT(byteArray, 44);
                            break;

                        case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_CLOCK_CORR_FAILURE: // information about current startup/wakeup process and SyncFrames of both channels
                            tempXLFRevent.tagData.frErrorClockCorrFailure.evenSyncFramesA =  Extract_USHORT(byteArray, 38);
                            tempXLFRevent.tagData.frErrorClockCorrFailure.oddSyncFramesA =   Extract_USHORT(byteArray, 40);
                            tempXLFRevent.tagData.frErrorClockCorrFailure.evenSyncFramesB =  Extract_USHORT(byteArray, 42);
                            tempXLFRevent.tagData.frErrorClockCorrFailure.oddSyncFramesB =   Extract_USHORT(byteArray, 44);
                            // In this nested form the 32-bit flags start at 46 and the failure
                            // counter at 50. That is six bytes later than in the standalone
                            // XL_FR_ERROR_CLOCK_CORR_FAILURE case below, which uses 40 and 44.
                            tempXLFRevent.tagData.frErrorClockCorrFailure.flags =  Extract_UINT(byteArray, 46);
                            tempXLFRevent.tagData.frErrorClockCorrFailure.clockCorrFailedCounter =  Extract_UINT(byteArray, 50);
                            break;

                        case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_NIT_FAILURE: // 2 bits indicate correctness of calculated NM vector
                            // The NIT failure flags and the controller error register below are
                            // read as 32-bit values at 38 and cast to their enums.
                            tempXLFRevent.tagData.frErrorNITFailure.flags = (XLDefine.XL_FlexRay_NITError)Extract_UINT(byteArray, 38);
                            break;

                        case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_CC_ERROR: // current Controller Error Register
                            tempXLFRevent.tagData.frErrorCCError.ccError = (XLDefine.XL_FlexRay_ErayEir)Extract_UINT(byteArray, 38);
                            break;
                    }

                    break;
                // A wakeup event carries the cycle count at 32 and the wakeup status at 33, one
                // byte each.
                case XLDefine.XL_FlexRay_EventTags.XL_FR_WAKEUP: // the event represent a received WUP symbol
                    tempXLFRevent.tagData.frWakeup.cycleCount = Extract_BYTE(byteArray, 32);
                    tempXLFRevent.tagData.frWakeup.wakeupStatus = (XLDefine.XL_FlexRay_WakeupStatus)Extract_BYTE(byteArray, 33);
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_SYMBOL_WINDOW: // the event represent a symbol rx in the symbol window
                    // Symbol window: the symbol and its flags are 32-bit values at 32 and 36, and
                    // the cycle count is one byte at 40.
                    tempXLFRevent.tagData.frSymbolWindow.symbol = (XLDefine.XL_FlexRay_SymbolWindowMask)Extract_UINT(byteArray, 32);
                    tempXLFRevent.tagData.frSymbolWindow.flags = (XLDefine.XL_FlexRay_SymbolStatus)Extract_UINT(byteArray, 36);
                    tempXLFRevent.tagData.frSymbolWindow.cycleCount = Extract_BYTE(byteArray, 40);
                    break;

                // These standalone error tags fill the same structures as the nested cases above,
                // but their data starts at 32. For example, the sync frame counts come from 32,
                // 34, 36 and 38 instead of 38 to 44.
                case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_POC_MODE: // Change to Poc-Mode
                    tempXLFRevent.tagData.frErrorPOCMode.errorMode = (XLDefine.XL_FlexRay_ErrorMode)Extract_BYTE(byteArray, 32);
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_SYNC_FRAMES_BELOWMIN:
                    tempXLFRevent.tagData.frErrorSyncFrameBelowMin.evenSyncFramesA =  Extract_USHORT(byteArray, 32);
                    tempXLFRevent.tagData.frErrorSyncFrameBelowMin.oddSyncFramesA =   Extract_USHORT(byteArray, 34);
                    tempXLFRevent.tagData.frErrorSyncFrameBelowMin.evenSyncFramesB =  Extract_USHORT(byteArray, 36);
                    tempXLFRevent.tagData.frErrorSyncFrameBelowMin.oddSyncFramesB =   Extract_USHORT(byteArray, 38);
                    break;
                case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_SYNC_FRAMES_OVERLOAD:
                    tempXLFRevent.tagData.frErrorSyncFrameOverload.evenSyncFramesA =  Extract_USHORT(byteArray, 32);
                    tempXLFRevent.tagData.frErrorSyncFrameOverload.oddSyncFramesA =   Extract_USHORT(byteArray, 34);
                    tempXLFRevent.tagData.frErrorSyncFrameOverload.evenSyncFramesB =  Extract_USHORT(byteArray, 36);
                    tempXLFRevent.tagData.frErrorSyncFrameOverload.oddSyncFramesB =   Extract_USHORT(byteArray, 38);
                    break;
                case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_CLOCK_CORR_FAILURE:
                    tempXLFRevent.tagData.frErrorClockCorrFailure.evenSyncFramesA =  Extract_USHORT(byteArray, 32);
                    tempXLFRevent.tagData.frErrorClockCorrFailure.oddSyncFramesA =   Extract_USHORT(byteArray, 34);
                    tempXLFRevent.tagData.frErrorClockCorrFailure.evenSyncFramesB =  Extract_USHORT(byteArray, 36);
                    tempXLFRevent.tagData.frErrorClockCorrFailure.oddSyncFramesB =   Extract_USHORT(byteArray, 38);
                    tempXLFRevent.tagData.frErrorClockCorrFailure.flags =  Extract_UINT(byteArray, 40);
                    tempXLFRevent.tagData.frErrorClockCorrFailure.clockCorrFailedCounter =  Extract_UINT(byteArray, 44);
                    break;
                case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_NIT_FAILURE: // 2 bits indicate correctness of calculated NM vector
                    tempXLFRevent.tagData.frErrorNITFailure.flags = (XLDefine.XL_FlexRay_NITError)Extract_UINT(byteArray, 32);
                    break;

                case XLDefine.XL_FlexRay_EventTags.XL_FR_ERROR_CC_ERROR: // current Controller Error Register
                    tempXLFRevent.tagData.frErrorCCError.ccError = (XLDefine.XL_FlexRay_ErayEir)Extract_UINT(byteArray, 32);
                    break;

                // Spy frames carry the whole frame: 32-bit length at 32, error and TSS length
                // bytes at 36 and 37, header flags at 38, slot ID at 40, header CRC at 42, payload
                // length and cycle count at 44 and 45, reserved at 46, and the 32-bit frame CRC at
                // 48.
                case XLDefine.XL_FlexRay_EventTags.XL_FR_SPY_FRAME:
                    tempXLFRevent.tagData.frSpyFrame.frameLength = Extract_UINT(byteArray, 32);
                    tempXLFRevent.tagData.frSpyFrame.frameError = Extract_BYTE(byteArray, 36);
                    tempXLFRevent.tagData.frSpyFrame.tssLength = Extract_BYTE(byteArray, 37);
                    tempXLFRevent.tagData.frSpyFrame.headerFlags = (XLDefine.XL_FlexRay_FrameFlags)Extract_USHORT(byteArray, 38);
                    tempXLFRevent.tagData.frSpyFrame.slotID = Extract_USHORT(byteArray, 40);
                    tempXLFRevent.tagData.frSpyFrame.headerCRC = Extract_USHORT(byteArray, 42);
                    tempXLFRevent.tagData.frSpyFrame.payloadLength = Extract_BYTE(byteArray, 44);
                    tempXLFRevent.tagData.frSpyFrame.cycleCount = Extract_BYTE(byteArray, 45);
                    tempXLFRevent.tagData.frSpyFrame.reserved = Extract_USHORT(byteArray, 46);
                    tempXLFRevent.tagData.frSpyFrame.frameCRC = Extract_UINT(byteArray, 48);
                    for (int count = 0; count < XLDefine.XL_FR_MAX_DATA_LENGTH; count++)
                    {
                        // The payload starts at 52 and again spans XL_FR_MAX_DATA_LENGTH bytes, so
                        // the image must reach 52 + XL_FR_MAX_DATA_LENGTH.
                        tempXLFRevent.tagData.frSpyFrame.data[count] = Extract_BYTE(byteArray, 52 + count);
                    }
                    break;

                // A spy symbol has two 16-bit values, at 32 and 34.
                case XLDefine.XL_FlexRay_EventTags.XL_FR_SPY_SYMBOL:
                    tempXLFRevent.tagData.frSpySymbol.lowLength = Extract_USHORT(byteArray, 32);
                    tempXLFRevent.tagData.frSpySymbol.reserved = Extract_USHORT(byteArray, 34);
                    break;
            }
            return tempXLFRevent;
        }
        #endregion

        #region CANFD
        /// <summary>
        /// Byte offsets for CAN FD. CONFIG entries are relative to the configuration structure. TX
        /// entries are relative to one transmit event, with the header up to 8 and the message from
        /// 8. RX entries are relative to one received event, with the header up to 32 and tag data
        /// from 32. Among the RX entries, different event kinds reuse the same tag-data offsets.
        /// </summary>
        internal enum MEMORYMAP_CANFD : uint
        {
            XL_CANFD_CONFIG_ARBITRATIONBITRATE = 0,
            XL_CANFD_CONFIG_SJWABR = 4,
            XL_CANFD_CONFIG_TSEG1ABR = 8,
            XL_CANFD_CONFIG_TSEG2ABR = 12,
            XL_CANFD_CONFIG_DATABITRATE = 16,
            XL_CANFD_CONFIG_SJWDBR = 20,
            XL_CANFD_CONFIG_TSEG1DBR = 24,
            XL_CANFD_CONFIG_TSEG2DBR = 28,
            XL_CANFD_CONFIG_RESERVED = 32,
            /// <summary>
            /// Transmit event: 16-bit tag at 0, transId at 2, channelIndex at 4, then the message
            /// with CAN id at 8, flags at 12, DLC byte at 16 and data from 24. Bytes 17 to 23 are
            /// reserved.
            /// </summary>
            XL_CANFD_TX_TAG = 0,
            XL_CANFD_TX_TRANSID = 2,
            XL_CANFD_TX_CHANNELINDEX = 4,
            XL_CANFD_TX_RESERVED = 5,
            XL_CANFD_TX_TAGDATA_MSG_CANID = 8,
            XL_CANFD_TX_TAGDATA_MSG_MSGFLAGS =  12,
            XL_CANFD_TX_TAGDATA_MSG_DLC = 16,
            XL_CANFD_TX_TAGDATA_MSG_RESERVED = 17,
            XL_CANFD_TX_TAGDATA_MSG_DATA = 24,
            /// <summary>
            /// Received event header: 32-bit size, 16-bit tag at 4, one-byte channel index at 6,
            /// user handle at 8, flagsChip at 12, reserved words at 14 and 16, and the 64-bit
            /// timestamp at 24.
            /// </summary>
            XL_CANFD_RX_SIZE = 0,
            XL_CANFD_RX_TAG = 4,
            XL_CANFD_RX_CHANNELINDEX = 6,
            XL_CANFD_RX_RESERVED = 7,
            XL_CANFD_RX_USERHANDLE = 8,
            XL_CANFD_RX_FLAGSCHIP = 12,
            XL_CANFD_RX_RESERVED0 = 14,
            XL_CANFD_RX_RESERVED1 = 16,
            XL_CANFD_RX_TIMESTAMP = 24,
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_CANID = 32,
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_MSGFLAGS = 36,
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_CRC = 40,
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_RESERVED1 = 44,
            /// <summary>
            /// In a received frame the total bit count sits at 56 and the DLC at 58, with data from
            /// 64 after a reserved gap. Transmit confirmations use these same offsets.
            /// </summary>
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_TOTALBITCNT = 56,
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_DLC = 58,
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_RESERVED = 59,
            XL_CANFD_RX_TAGDATA_CANRXOKMSG_DATA = 64,
            /// <summary>
            /// A transmit request is shorter: DLC at 40, the transmit attempt configuration at 41,
            /// and data from 44.
            /// </summary>
            XL_CANFD_RX_TAGDATA_CANTXREQUEST_CANID = 32,
            XL_CANFD_RX_TAGDATA_CANTXREQUEST_MSGFLAGS = 36,
            XL_CANFD_RX_TAGDATA_CANTXREQUEST_DLC = 40,
            XL_CANFD_RX_TAGDATA_CANTXREQUEST_TXATTEMPTCONF = 41,
            XL_CANFD_RX_TAGDATA_CANTXREQUEST_RESERVED = 42,
            XL_CANFD_RX_TAGDATA_CANTXREQUEST_DATA = 44,
            XL_CANFD_RX_TAGDATA_EVCHIPSTATE_BUSSTATUS =  32,
            XL_CANFD_RX_TAGDATA_EVCHIPSTATE_TXERRORCOUNTER = 33,
            XL_CANFD_RX_TAGDATA_EVCHIPSTATE_RXERRORCOUNTER = 34,
            XL_CANFD_RX_TAGDATA_EVCHIPSTATE_RESERVED = 35,
            XL_CANFD_RX_TAGDATA_EVCHIPSTATE_RESERVED0 = 36,
            XL_CANFD_RX_TAGDATA_EVERROR_ERRORCODE = 32,
            XL_CANFD_RX_TAGDATA_EVERROR_RESERVED = 33,
            XL_CANFD_RX_TAGDATA_SYNCPULSE_TRIGGERSOURCE = 32,
            XL_CANFD_RX_TAGDATA_SYNCPULSE_RESERVED = 36,
            XL_CANFD_RX_TAGDATA_SYNCPULSE_TIME = 40,
        }


        /// <summary>
        /// Builds an XL_CANFD_CONFIG_SIZE image. The arbitration-phase timing (bit rate, SJW,
        /// TSEG1, TSEG2) fills 0 to 12 and the data-phase timing fills 16 to 28. The reserved area
        /// from 32 stays zero.
        /// </summary>
        internal static byte[] Write_CanFDTConfig(XLClass.XLcanFdConf xlCanFDConfig)
        {
            byte[] xlCanFDConf = new byte[XLDefine.XL_CANFD_CONFIG_SIZE];
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_ARBITRATIONBITRATE), xlCanFDConfig.arbitrationBitRate);
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_SJWABR), xlCanFDConfig.sjwAbr);
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_TSEG1ABR), xlCanFDConfig.tseg1Abr);
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_TSEG2ABR), xlCanFDConfig.tseg2Abr);
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_DATABITRATE), xlCanFDConfig.dataBitRate);
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_SJWDBR), xlCanFDConfig.sjwDbr);
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_TSEG1DBR), xlCanFDConfig.tseg1Dbr);
            Insert(xlCanFDConf, ((int)MEMORYMAP_CANFD.XL_CANFD_CONFIG_TSEG2DBR), xlCanFDConfig.tseg2Dbr);
 
            return xlCanFDConf;
        }

        internal static byte[] Write_CanFDTransmit(XLClass.XLcanTxEvent xlCanFDEvent)
        {
            // Serializes one CAN FD transmit event into XL_CANFD_TX_EVENT_SIZE bytes. transId at 2
            // and the reserved bytes are never written and stay zero. The DLC is stored as a code,
            // and GetDataByteLength decodes it into the number of payload bytes to copy.
            byte[] eventByteArray = new byte[XLDefine.XL_CANFD_TX_EVENT_SIZE];            
            // The tag is narrowed to 16 bits and the flags to 32 bits so that the matching Insert
            // overloads are used.
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAG), (UInt16)xlCanFDEvent.tag);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_CHANNELINDEX), xlCanFDEvent.channelIndex);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_CANID), xlCanFDEvent.tagData.canId);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_MSGFLAGS), (UInt32)xlCanFDEvent.tagData.msgFlags);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_DLC), (byte)(xlCanFDEvent.tagData.dlc));

            // check length of data
            int dataByteLength = GetDataByteLength((byte)xlCanFDEvent.tagData.dlc);


            // Add the data
            for (int i = 0; i < dataByteLength; i++)
            {
                // Copies exactly the decoded length. Example: DLC 13 gives 32 bytes, written to
                // offsets 24 through 55. data must contain at least that many elements. A DLC code
                // above 15 decodes to 0 and copies nothing.
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_DATA) + i, xlCanFDEvent.tagData.data[i]);                    
            }
            
            return eventByteArray;
        }

        /// <summary>
        /// Same as the single-event overload, but lays messageCount events back to back in one
        /// buffer. Event x starts at x * XL_CANFD_TX_EVENT_SIZE, and every MEMORYMAP_CANFD offset
        /// is added to that base.
        /// </summary>
        internal static byte[] Write_CanFDTransmit(XLClass.xl_canfd_event_collection xlCanFDEventCollection)
        {
            // The buffer holds exactly messageCount events, so xlCANFDEvent must have at least
            // messageCount entries. A messageCount of zero produces an empty array.
            byte[] eventByteArray = new byte[XLDefine.XL_CANFD_TX_EVENT_SIZE * xlCanFDEventCollection.messageCount];
            for (int x = 0; x < xlCanFDEventCollection.messageCount; x++)
            {
                Insert(eventByteArray, (x * XLDefine.XL_CANFD_TX_EVENT_SIZE) + ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAG), (UInt16)xlCanFDEventCollection.xlCANFDEvent[x].tag);
                Insert(eventByteArray, (x * XLDefine.XL_CANFD_TX_EVENT_SIZE) + ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_CHANNELINDEX), xlCanFDEventCollection.xlCANFDEvent[x].channelIndex);
                Insert(eventByteArray, (x * XLDefine.XL_CANFD_TX_EVENT_SIZE) + ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_CANID), xlCanFDEventCollection.xlCANFDEvent[x].tagData.canId);
                Insert(eventByteArray, (x * XLDefine.XL_CANFD_TX_EVENT_SIZE) + ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_MSGFLAGS), (UInt32)xlCanFDEventCollection.xlCANFDEvent[x].tagData.msgFlags);
                Insert(eventByteArray, (x * XLDefine.XL_CANFD_TX_EVENT_SIZE) + ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_DLC), (byte)(xlCanFDEventCollection.xlCANFDEvent[x].tagData.dlc));

                // check length of data
                int dataByteLength = GetDataByteLength((byte)xlCanFDEventCollection.xlCANFDEvent[x].tagData.dlc);


                // Add the data
                for (int i = 0; i < dataByteLength; i++)
                {
                    // Example: with x = 2 and i = 3, the byte goes to 2 * XL_CANFD_TX_EVENT_SIZE +
                    // 24 + 3.
                    Insert(eventByteArray, (x * XLDefine.XL_CANFD_TX_EVENT_SIZE) + ((Int32)MEMORYMAP_CANFD.XL_CANFD_TX_TAGDATA_MSG_DATA) + i, xlCanFDEventCollection.xlCANFDEvent[x].tagData.data[i]);
                }
            }
            return eventByteArray;
        }

        /// <summary>
        /// Decodes a received CAN FD event. The header is read for every tag. Tag data is decoded
        /// only for the six tags tested below; for any other tag the tagData members keep their
        /// constructed values.
        /// </summary>
        internal static XLClass.XLcanRxEvent Read_CanFDReceive(byte[] byteArray)
        {
            XLClass.XLcanRxEvent tempXLevent = new XLClass.XLcanRxEvent();

            tempXLevent.size = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_SIZE));
            tempXLevent.tag = (XLDefine.XL_CANFD_RX_EventTags)Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAG));
            tempXLevent.channelIndex = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_CHANNELINDEX));
            tempXLevent.userHandle = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_USERHANDLE));
            tempXLevent.flagsChip = (XLDefine.XL_CANFD_FLAGSCHIP)Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_FLAGSCHIP));
            tempXLevent.timeStamp = Extract_UINT64(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TIMESTAMP));

            // The if-chain picks which member of tagData to fill, and each tag uses its own
            // offsets from MEMORYMAP_CANFD.
            if (tempXLevent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_RX_OK)
            {
                tempXLevent.tagData.canRxOkMsg.canId = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CANID));
                tempXLevent.tagData.canRxOkMsg.msgFlags = (XLDefine.XL_CANFD_RX_MessageFlags)Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_MSGFLAGS));
                tempXLevent.tagData.canRxOkMsg.crc = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CRC));
                tempXLevent.tagData.canRxOkMsg.totalBitCnt = Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_TOTALBITCNT));
                tempXLevent.tagData.canRxOkMsg.dlc = (XLDefine.XL_CANFD_DLC)Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DLC));
                
                // Retrieve data
                int datalen = GetDataByteLength((byte)tempXLevent.tagData.canRxOkMsg.dlc);

                // Only the decoded payload length is copied, starting at offset 64. data must be
                // preallocated with room for up to 64 bytes, since DLC 15 decodes to 64.
                for (int i = 0; i < datalen; i++)
                {
                    tempXLevent.tagData.canRxOkMsg.data[i] = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DATA) + i);
                }
            }
            else if (tempXLevent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_TX_OK)
            {
                // A transmit confirmation has the same layout as a received frame, so the RX_OK
                // offsets are reused for canTxOkMsg.
                tempXLevent.tagData.canTxOkMsg.canId = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CANID));
                tempXLevent.tagData.canTxOkMsg.msgFlags = (XLDefine.XL_CANFD_RX_MessageFlags)Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_MSGFLAGS));
                tempXLevent.tagData.canTxOkMsg.crc = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CRC));
                tempXLevent.tagData.canTxOkMsg.totalBitCnt = Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_TOTALBITCNT));
                tempXLevent.tagData.canTxOkMsg.dlc = (XLDefine.XL_CANFD_DLC)Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DLC));

                // Retrieve data
                int datalen = GetDataByteLength((byte)tempXLevent.tagData.canTxOkMsg.dlc);

                for (int i = 0; i < datalen; i++)
                {
                    tempXLevent.tagData.canTxOkMsg.data[i] = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DATA) + i);
                }
            }
            else if (tempXLevent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_TX_REQUEST)
            {
                // Transmit requests have their own shorter layout, with data starting at 44
                // instead of 64 and no CRC or bit count.
                tempXLevent.tagData.canTxRequest.canId = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_CANID));
                tempXLevent.tagData.canTxRequest.msgFlags = (XLDefine.XL_CANFD_RX_MessageFlags)Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_MSGFLAGS));
                tempXLevent.tagData.canTxRequest.dlc = (XLDefine.XL_CANFD_DLC)Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_DLC));
                tempXLevent.tagData.canTxRequest.txAttemptConf = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_TXATTEMPTCONF));
            
                // Retrieve data
                int datalen = GetDataByteLength((byte)tempXLevent.tagData.canTxRequest.dlc);

                for (int i = 0; i < datalen; i++)
                {
                    tempXLevent.tagData.canTxRequest.data[i] = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_DATA) + i);
                }
            }
            else if (tempXLevent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_RX_ERROR)
            {
                // An error event carries only a one-byte error code, at 32.
                tempXLevent.tagData.canError.errorCode = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVERROR_ERRORCODE));
            }
            else if (tempXLevent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_CHIP_STATE)
            {
                // Chip state: bus status, transmit error counter and receive error counter as
                // single bytes at 32, 33 and 34.
                tempXLevent.tagData.canChipState.busStatus = (XLDefine.XL_BusStatus)Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVCHIPSTATE_BUSSTATUS));
                tempXLevent.tagData.canChipState.txErrorCounter = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVCHIPSTATE_TXERRORCOUNTER));
                tempXLevent.tagData.canChipState.rxErrorCounter = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVCHIPSTATE_RXERRORCOUNTER));
            }
            else if (tempXLevent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_SYNC_PULSE)
            {
                // Sync pulse: a 32-bit trigger source at 32 and a 64-bit time at 40. The reserved
                // word at 36 is skipped.
                tempXLevent.tagData.canSyncPulse.triggerSource = Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_SYNCPULSE_TRIGGERSOURCE));
                tempXLevent.tagData.canSyncPulse.time = Extract_UINT64(byteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_SYNCPULSE_TIME));
            }
            return tempXLevent;
        }

        /// <summary>
        /// Inverse of Read_CanFDReceive. It rebuilds the driver image of a received CAN FD event
        /// from its object, using the reader's offsets and the same per-tag branches.
        /// </summary>
        internal static byte[] Write_EventString(XLClass.XLcanRxEvent receivedCANFDEvent)
        {
            // The buffer length comes from the event's own size field. If size is smaller than the
            // highest offset written for the tag, Buffer.BlockCopy throws ArgumentException.
            byte[] eventByteArray = new byte[receivedCANFDEvent.size];

            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_SIZE),  receivedCANFDEvent.size);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAG),  (UInt16)receivedCANFDEvent.tag);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_CHANNELINDEX), receivedCANFDEvent.channelIndex);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_USERHANDLE),  receivedCANFDEvent.userHandle);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_FLAGSCHIP),  (UInt16)receivedCANFDEvent.flagsChip);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TIMESTAMP),  receivedCANFDEvent.timeStamp);

            // Fields not covered by the chosen branch, including every reserved area, stay zero in
            // the rebuilt image.
            if (receivedCANFDEvent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_RX_OK)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CANID), receivedCANFDEvent.tagData.canRxOkMsg.canId);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_MSGFLAGS), (UInt32)receivedCANFDEvent.tagData.canRxOkMsg.msgFlags);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CRC), receivedCANFDEvent.tagData.canRxOkMsg.crc);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_TOTALBITCNT), receivedCANFDEvent.tagData.canRxOkMsg.totalBitCnt);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DLC), (byte)receivedCANFDEvent.tagData.canRxOkMsg.dlc);

                // Retrieve data
                int datalen = GetDataByteLength((byte)receivedCANFDEvent.tagData.canRxOkMsg.dlc);

                for (int i = 0; i < datalen; i++)
                {
                    Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DATA) + i, receivedCANFDEvent.tagData.canRxOkMsg.data[i]);
                }
            }
            else if (receivedCANFDEvent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_TX_OK)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CANID), receivedCANFDEvent.tagData.canTxOkMsg.canId);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_MSGFLAGS), (UInt32)receivedCANFDEvent.tagData.canTxOkMsg.msgFlags);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_CRC), receivedCANFDEvent.tagData.canTxOkMsg.crc);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_TOTALBITCNT), receivedCANFDEvent.tagData.canTxOkMsg.totalBitCnt);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DLC), (byte)receivedCANFDEvent.tagData.canTxOkMsg.dlc);

                // Retrieve data
                int datalen = GetDataByteLength((byte)receivedCANFDEvent.tagData.canTxOkMsg.dlc);

                for (int i = 0; i < datalen; i++)
                {
                    Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANRXOKMSG_DATA) + i, receivedCANFDEvent.tagData.canTxOkMsg.data[i]);
                }
            }
            else if (receivedCANFDEvent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_TX_REQUEST)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_CANID), receivedCANFDEvent.tagData.canTxRequest.canId);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_MSGFLAGS), (UInt32)receivedCANFDEvent.tagData.canTxRequest.msgFlags);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_DLC), (byte)receivedCANFDEvent.tagData.canTxRequest.dlc);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_TXATTEMPTCONF), receivedCANFDEvent.tagData.canTxRequest.txAttemptConf);

                // Retrieve data
                int datalen = GetDataByteLength((byte)receivedCANFDEvent.tagData.canTxRequest.dlc);

                for (int i = 0; i < datalen; i++)
                {
                    Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_CANTXREQUEST_DATA) + i, receivedCANFDEvent.tagData.canTxRequest.data[i]);
                }
            }
            else if (receivedCANFDEvent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_RX_ERROR)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVERROR_ERRORCODE), receivedCANFDEvent.tagData.canError.errorCode);
            }
            else if (receivedCANFDEvent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_CAN_EV_TAG_CHIP_STATE)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVCHIPSTATE_BUSSTATUS), (byte)receivedCANFDEvent.tagData.canChipState.busStatus);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVCHIPSTATE_TXERRORCOUNTER), receivedCANFDEvent.tagData.canChipState.txErrorCounter);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_EVCHIPSTATE_RXERRORCOUNTER), receivedCANFDEvent.tagData.canChipState.rxErrorCounter);
            }
            else if (receivedCANFDEvent.tag == XLDefine.XL_CANFD_RX_EventTags.XL_SYNC_PULSE)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_SYNCPULSE_TRIGGERSOURCE), receivedCANFDEvent.tagData.canSyncPulse.triggerSource);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANFD.XL_CANFD_RX_TAGDATA_SYNCPULSE_TIME), receivedCANFDEvent.tagData.canSyncPulse.time);
            }
            return eventByteArray;
        }

        /// <summary>
        /// Maps a CAN FD DLC code to its number of payload bytes. Codes 0 to 8 map to themselves,
        /// and codes 9 to 15 map to 12, 16, 20, 24, 32, 48 and 64. Any other value falls through
        /// the switch and returns 0, so callers copy no data for an invalid code.
        /// </summary>
        internal static int GetDataByteLength(byte eventDLC)
        {
            int retValue = 0;

            switch (eventDLC)
            {
                case 0:                
                    retValue = 0;
                    break;

                case 1:
                    retValue = 1;
                    break;

                case 2:
                    retValue = 2;
                    break;

                case 3:
                    retValue = 3;
                    break;

                case 4:
                    retValue = 4;
                    break;

                case 5:
                    retValue = 5;
                    break;

                case 6:
                    retValue = 6;
                    break;

                case 7:
                    retValue = 7;
                    break;

                case 8:
                    retValue = 8;
                    break;

                // From code 9 on, the length no longer equals the code; for example, 9 means 12
                // bytes and 12 means 24.
                case 9:
                    retValue = 12;
                    break;

                case 10:
                    retValue = 16;
                    break;

                case 11:
                    retValue = 20;
                    break;

                case 12:
                    retValue = 24;
                    break;

                case 13:
                    retValue = 32;
                    break;

                case 14:
                    retValue = 48;
                    break;

                case 15:
                    retValue = 64;
                    break;
            }
            // retValue starts at 0, which is what the caller gets for any code without a case.
            return retValue;
        }

        #endregion

        #region XLinterface
        /// <summary>
        /// Offsets into the driver configuration image. The image starts with the DLL version and
        /// channel count, followed by one record per channel. The CHNCONF and BUSPARAMS values are
        /// offsets within the first record, which begins at 48; each later record lies
        /// CHNCONF_CHANNEL_JMP (227) bytes further on.
        /// </summary>
        internal enum MEMORYMAP_GENERAL
        {
            DRVCONF_DLLVERSION = 0,
            DRVCONF_CHANNELCOUNT = 4,
            DRVCONF_RESERVED = 8,
            CHNCONF_CHANNEL = 48,
            CHNCONF_NAME = 48,
            CHNCONF_HWTYPE = 80,
            CHNCONF_HWINDEX = 81,
            CHNCONF_HWCHANNEL = 82,
            CHNCONF_TRANSCEIVERTYPE = 83,
            CHNCONF_TRANSCEIVERSTATE = 85,
            CHNCONF_CHANNELINDEX = 89,
            CHNCONF_CHANNELMASK = 90,
            CHNCONF_CHANNELCAPABILITIES = 98,
            CHNCONF_CHANNELBUSCAPABILITIES = 102,
            CHNCONF_ISONBUS = 106,
            CHNCONF_CONNECTEDBUSTYPE = 107,
            CHNCONF_BUSPARAMS = 111,
            /// <summary>
            /// The bus parameters at 111 form a union. After the 4-byte bus type, offset 115 holds
            /// one of: the CAN bit rate, the CAN FD arbitration bit rate, the MOST active speed
            /// grade, the FlexRay status or the A429 direction. Read_DriverConfig picks the
            /// interpretation after reading the bus type.
            /// </summary>
            BUSPARAMS_BUSTYPE = 111,
            BUSPARAMS_BITRATE = 115,
            BUSPARAMS_SJW = 119,
            BUSPARAMS_TSEG1 = 120,
            BUSPARAMS_TSEG2 = 121,
            BUSPARAMS_SAM = 122,
            BUSPARAMS_OUTPUTMODE = 123,
            BUSPARAMS_RESERVED = 124,
            BUSPARAMS_CANOPMODE = 131,
            BUSPARAMS_ARBITRATIONBITRATE = 115,
            BUSPARAMS_SJWABR = 119,
            BUSPARAMS_TSEG1ABR = 120,
            BUSPARAMS_TSEG2ABR = 121,
            BUSPARAMS_SAMABR = 122,
            BUSPARAMS_SJWDBR = 124,
            BUSPARAMS_TSEG1DBR = 125,
            BUSPARAMS_TSEG2DBR = 126,
            BUSPARAMS_DATABITRATE = 127,
            BUSPARAMS_ACTIVESPEEDGRADE = 115,
            BUSPARAMS_COMPATIBLESPEEDGRADE = 119,
            BUSPARAMS_INICFWVERSION = 123,
            BUSPARAMS_STATUS = 115,
            BUSPARAMS_CFGMODE = 119,
            BUSPARAMS_BAUDRATE = 123,
            BUSPARAMS_CHANNELDIRECTION = 115,
            BUSPARAMS_A429BITRATE = 119,
            BUSPARAMS_TXPARITY = 123,
            BUSPARAMS_TXMINGAP = 127,
            BUSPARAMS_MINBITRATE = 123,
            BUSPARAMS_MAXBITRATE = 127,
            BUSPARAMS_RXPARITY = 131,
            BUSPARAMS_RXMINGAP = 135,
            BUSPARAMS_AUTOBAUTRATE = 139,
            CHNCONF_DRIVERVERSION = 147,
            CHNCONF_INTERFACEVERSION = 151,
            CHNCONF_RAWDATA = 155,
            CHNCONF_SERIALNUMBER = 195,
            CHNCONF_ARTICLENUMBER = 199,
            CHNCONF_TRANSCEIVERNAME = 203,
            CHNCONF_SPECIALCABSFLAGS = 235,
            CHNCONF_DOMINANTTIMEOUT = 239,
            CHNCONF_RESERVED = 243,
            /// <summary>
            /// CHNCONF_CHANNEL_JMP is the stride between channel records. XL_LICINFO_SIZE below is
            /// the stride between license records read by Read_LicenseInfo.
            /// </summary>
            CHNCONF_RAW_DATA_JMP = 4,
            CHNCONF_RESERVED_JMP = 40,
            CHNCONF_CHANNEL_JMP = 227,
            XL_LICINFO_SIZE = 66
        }

        /// <summary>
        /// Fills a driver configuration, passed by ref, from the driver's image. After the header
        /// it walks channelCount records. Every channel field is read at its first-record offset
        /// plus i times the 227-byte stride, and the bus parameters are decoded according to the
        /// channel's bus type.
        /// </summary>
        internal static void Read_DriverConfig(ref XLClass.xl_driver_config driverConfig, byte[] byteArray)
        {
            driverConfig.dllVersion = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.DRVCONF_DLLVERSION));
            driverConfig.channelCount = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.DRVCONF_CHANNELCOUNT));
            
            // driverConfig.channel must already hold at least channelCount elements. The count
            // comes from the image and is not checked against the array length.
            for (int i = 0; i < driverConfig.channelCount; i++)
            {

                // Example: for the third channel (i = 2), the hardware type byte is read from 80 +
                // 2 * 227 = 534 and its channel index from 89 + 454 = 543.
                driverConfig.channel[i].channelIndex = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_CHANNELINDEX + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
 
                // Names are read through Extract_STRING: 31 bytes, cut at the first NUL.
                driverConfig.channel[i].name = Extract_STRING(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_NAME + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].channelMask = Extract_UINT64(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_CHANNELMASK + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));

                driverConfig.channel[i].hwType = (XLDefine.XL_HardwareType)Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_HWTYPE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].hwIndex = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_HWINDEX + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].hwChannel = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_HWCHANNEL + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));

                driverConfig.channel[i].driverVersion = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_DRIVERVERSION + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].interfaceVersion = (XLDefine.XL_InterfaceVersion)Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_INTERFACEVERSION + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));

                driverConfig.channel[i].serialNumber = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_SERIALNUMBER + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].articleNumber = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_ARTICLENUMBER + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));

                driverConfig.channel[i].busParams.busType = (XLDefine.XL_BusTypes)Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_BUSTYPE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                // For CAN channels, a non-zero data bit rate at 127 marks a CAN FD configuration
                // and selects the dataCanFd layout. Zero selects the classic dataCan layout, which
                // reads bytes 115 to 123 as bit rate, SJW, TSEG1, TSEG2, SAM and output mode.
                if (driverConfig.channel[i].busParams.busType == XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN)
                {

                    driverConfig.channel[i].busParams.dataCanFd.dataBitRate = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_DATABITRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    if (driverConfig.channel[i].busParams.dataCanFd.dataBitRate != 0)
                    {
                        driverConfig.channel[i].busParams.dataCanFd.arbitrationBitRate = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_ARBITRATIONBITRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));  
                        driverConfig.channel[i].busParams.dataCanFd.sjwAbr = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_SJWABR + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCanFd.tseg1Abr = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TSEG1ABR + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCanFd.tseg2Abr = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TSEG2ABR + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCanFd.samAbr = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_SAMABR + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));


                        // In the CAN FD layout, output mode shares offset 123 with the classic
                        // layout and the data-phase timing bytes follow at 124 to 126. The
                        // operating mode is read from 131 in both layouts.
                        driverConfig.channel[i].busParams.dataCanFd.outputMode = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_OUTPUTMODE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCanFd.sjwDbr = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_SJWDBR + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCanFd.tseg1Dbr = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TSEG1DBR + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCanFd.tseg2Dbr = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TSEG2DBR + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCanFd.canOpMode = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_CANOPMODE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    }
                    else
                    {                    
                        driverConfig.channel[i].busParams.dataCan.bitrate = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_BITRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCan.outputMode = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_OUTPUTMODE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCan.sam = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_SAM + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCan.sjw = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_SJW + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCan.tseg1 = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TSEG1 + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCan.tseg2 = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TSEG2 + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataCan.canOpMode = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_CANOPMODE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    }
                }
 
                // MOST, FlexRay and A429 channels reinterpret the same bytes from 115 in their own
                // ways; each block tests the bus type on its own.
                if (driverConfig.channel[i].busParams.busType == XLDefine.XL_BusTypes.XL_BUS_TYPE_MOST)
                {
                    driverConfig.channel[i].busParams.dataMost.activeSpeedGrade = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_ACTIVESPEEDGRADE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    driverConfig.channel[i].busParams.dataMost.compatibleSpeedGrade = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_COMPATIBLESPEEDGRADE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    driverConfig.channel[i].busParams.dataMost.inicFwVersion = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_INICFWVERSION + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                }

                if (driverConfig.channel[i].busParams.busType == XLDefine.XL_BusTypes.XL_BUS_TYPE_FLEXRAY)
                {
                    driverConfig.channel[i].busParams.dataFr.status = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_STATUS + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    driverConfig.channel[i].busParams.dataFr.cfgMode = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_CFGMODE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    driverConfig.channel[i].busParams.dataFr.baudrate = Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_BAUDRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                }

                if (driverConfig.channel[i].busParams.busType == XLDefine.XL_BusTypes.XL_BUS_TYPE_A429)
                {
                    driverConfig.channel[i].busParams.dataA429.channelDirection = Extract_USHORT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_CHANNELDIRECTION + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    // The A429 direction at 115 selects one of two field sets. Transmit: bit rate
                    // at 119, parity at 123, minimum gap at 127. Receive: bit rate at 119, minimum
                    // and maximum bit rate at 123 and 127, then parity, minimum gap and auto baud
                    // rate at 131, 135 and 139. All are read as signed 32-bit values.
                    if (driverConfig.channel[i].busParams.dataA429.channelDirection == XLDefine.XL_A429_MSG_CHANNEL_DIR_TX)
                    {
                        driverConfig.channel[i].busParams.dataA429.a429Tx.bitrate = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_A429BITRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataA429.a429Tx.parity = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TXPARITY + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataA429.a429Tx.minGap = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_TXMINGAP + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    }
                    if (driverConfig.channel[i].busParams.dataA429.channelDirection == XLDefine.XL_A429_MSG_CHANNEL_DIR_RX)
                    {
                        driverConfig.channel[i].busParams.dataA429.a429Rx.bitrate = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_A429BITRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataA429.a429Rx.minBitrate = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_MINBITRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataA429.a429Rx.maxBitrate = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_MAXBITRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataA429.a429Rx.parity = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_RXPARITY + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataA429.a429Rx.minGap = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_RXMINGAP + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                        driverConfig.channel[i].busParams.dataA429.a429Rx.autoBaudrate = Extract_INT(byteArray, ((Int32)MEMORYMAP_GENERAL.BUSPARAMS_AUTOBAUTRATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                    }
                }

                // These fields lie outside the bus-parameter union and are read for every channel,
                // whatever its bus type.
                driverConfig.channel[i].channelBusCapabilities = (XLDefine.XL_BusCapabilities)Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_CHANNELBUSCAPABILITIES + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));

                driverConfig.channel[i].transceiverName = Extract_STRING(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_TRANSCEIVERNAME + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].transceiverType = (XLDefine.XL_Transceiver_Types)Extract_USHORT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_TRANSCEIVERTYPE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                // The two bytes are reinterpreted as a signed Int16 before the enum cast, so raw
                // values of 0x8000 and above become negative; for example, 0xFFFF becomes -1.
                driverConfig.channel[i].transceiverState = (XLDefine.XL_Transceiver_Status)(Int16)Extract_USHORT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_TRANSCEIVERSTATE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));

                driverConfig.channel[i].isOnBus = Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_ISONBUS + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].connectedBusType = (XLDefine.XL_BusTypes)Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_CONNECTEDBUSTYPE + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
                driverConfig.channel[i].channelCapabilities = (XLDefine.XL_ChannelCapabilities)Extract_UINT(byteArray, ((Int32)MEMORYMAP_GENERAL.CHNCONF_CHANNELCAPABILITIES + i * (int)MEMORYMAP_GENERAL.CHNCONF_CHANNEL_JMP));
            }
        }

        /// <summary>
        /// Converts a series of xl_event objects into a byte stream when a sequence of messages is sent instead of single messages.
        /// </summary>
        /// <param name="xlEventCollection"></param>
        /// <returns>a byte array containing all messages</returns>
        internal static byte[] Write_CanTransmit(XLClass.xl_event_collection xlEventCollection)
        {
            // Serializes messageCount classic CAN events back to back with a fixed 48-byte stride,
            // so event x starts at 48 * x. Example: data byte i = 3 of event x = 2 lands at 96 +
            // 32 + 3 = 131.
            byte[] eventByteArray = new byte[48 * xlEventCollection.messageCount];

            for (int x = 0; x < xlEventCollection.messageCount; x++)
            {
                // The tag is cast to uint and written as four bytes at 0. The one-byte channel
                // index written next at offset 1 replaces the tag's second byte, so the order of
                // these two calls matters.
                Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAG), (uint)xlEventCollection.xlEvent[x].tag);
                Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_CHANINDEX), (byte)xlEventCollection.xlEvent[x].chanIndex);
                Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TRANSID), xlEventCollection.xlEvent[x].transId);
                Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_PORTHANDLE), xlEventCollection.xlEvent[x].portHandle);
                Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_FLAGS), (byte)xlEventCollection.xlEvent[x].flags);
                Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_RESERVED), xlEventCollection.xlEvent[x].reserved);
                Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TIMESTAMP), xlEventCollection.xlEvent[x].timeStamp);

                Insert(eventByteArray, (48 * x) + (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_ID, xlEventCollection.xlEvent[x].tagData.can_Msg.id);
                Insert(eventByteArray, (48 * x) + (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_FLAGS, (UInt16)xlEventCollection.xlEvent[x].tagData.can_Msg.flags);
                Insert(eventByteArray, (48 * x) + (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DLC, xlEventCollection.xlEvent[x].tagData.can_Msg.dlc);
                Insert(eventByteArray, (48 * x) + (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES1, xlEventCollection.xlEvent[x].tagData.can_Msg.res1);
                Insert(eventByteArray, (48 * x) + (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES2, xlEventCollection.xlEvent[x].tagData.can_Msg.res2);

                // The loop runs dlc times with no clamp, so data must contain at least dlc
                // elements. res2 at 40 is written before the data, so a dlc above 8 would
                // overwrite it.
                for (int i = 0; i < xlEventCollection.xlEvent[x].tagData.can_Msg.dlc; i++)
                {
                    Insert(eventByteArray, (48 * x) + ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DATA) + i, xlEventCollection.xlEvent[x].tagData.can_Msg.data[i]);
                }                
            }
            return eventByteArray;
        }

        /// <summary>
        /// Converts the given xl_event object into a byte stream.
        /// </summary>
        /// <param name="xlEvent"></param>
        /// <returns>a byte array containing xlEvent elements</returns>
        internal static byte[] Write_CanTransmit(XLClass.xl_event xlEvent)
        {
            // Single-event form of the method above, using an XL_EVENT_SIZE buffer instead of a
            // 48-byte slot. The field order, and the overlap of the four-byte tag with chanIndex
            // at 1, are the same.
            byte[] eventByteArray = new byte[XLDefine.XL_EVENT_SIZE];

            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAG), (uint)xlEvent.tag);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_CHANINDEX), (byte)xlEvent.chanIndex);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TRANSID), xlEvent.transId);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_PORTHANDLE), xlEvent.portHandle);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_FLAGS), (byte)xlEvent.flags);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_RESERVED), xlEvent.reserved);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TIMESTAMP), xlEvent.timeStamp);

            Insert(eventByteArray, (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_ID, xlEvent.tagData.can_Msg.id);
            Insert(eventByteArray, (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_FLAGS, (UInt16)xlEvent.tagData.can_Msg.flags);
            Insert(eventByteArray, (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DLC, xlEvent.tagData.can_Msg.dlc);
            Insert(eventByteArray, (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES1, xlEvent.tagData.can_Msg.res1);
            Insert(eventByteArray, (Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES2, xlEvent.tagData.can_Msg.res2);

            for (int i = 0; i < xlEvent.tagData.can_Msg.dlc; i++)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DATA) + i, xlEvent.tagData.can_Msg.data[i]);
            }
            return eventByteArray;
        }

        /// <summary>
        /// Offsets inside one classic CAN/LIN event: a header of tag, channel index, transaction
        /// id, port handle, flags, reserved and a 64-bit timestamp at 8, followed by tag data from
        /// 16. Many entries share offset 16 because each tag interprets that region differently.
        /// </summary>
        internal enum MEMORYMAP_CANLIN : int
        {
            XL_EVENT_TAG = 0,
            XL_EVENT_CHANINDEX = 1,
            XL_EVENT_TRANSID = 2,
            XL_EVENT_PORTHANDLE = 4,
            XL_EVENT_FLAGS = 6,
            XL_EVENT_RESERVED = 7,
            XL_EVENT_TIMESTAMP = 8,
            XL_EVENT_TAGDATA_CAN_ID = 16,
            XL_EVENT_TAGDATA_CAN_FLAGS = 20,
            XL_EVENT_TAGDATA_CAN_DLC = 22,
            XL_EVENT_TAGDATA_CAN_RES1 = 24,
            XL_EVENT_TAGDATA_CAN_DATA = 32,
            XL_EVENT_TAGDATA_CAN_RES2 = 40,
            /// <summary>
            /// LIN frame: id at 16, DLC at 17, flags at 18, data from 20 and CRC at 28.
            /// </summary>
            XL_EVENT_TAGDATA_LIN_ID = 16,
            XL_EVENT_TAGDATA_LIN_DLC = 17,
            XL_EVENT_TAGDATA_LIN_FLAGS = 18,
            XL_EVENT_TAGDATA_LIN_DATA = 20,
            XL_EVENT_TAGDATA_LIN_CRC = 28,
            XL_EVENT_TAGDATA_LIN_NO_ANS_ID = 16,
            XL_EVENT_TAGDATA_LIN_WAKE_UP_FLAG = 16,
            XL_EVENT_TAGDATA_LIN_SLEEP_FLAG = 16,
            XL_EVENT_TAGDATA_LIN_CRC_INFO_ID = 16,
            XL_EVENT_TAGDATA_LIN_CRC_INFO_FLAGS = 17,
            XL_EVENT_TAGDATA_CHIP_STATE_BUS_STATUS = 16,
            XL_EVENT_TAGDATA_CHIP_STATE_TX_ERROR_COUNTER = 17,
            XL_EVENT_TAGDATA_CHIP_STATE_RX_ERROR_COUNTER = 18,
            XL_EVENT_TAGDATA_SYNC_PULSE_PULSE_CODE = 16,
            XL_EVENT_TAGDATA_SYNC_PULSE_TIME = 17,
            XL_EVENT_TAGDATA_TRANSCEIVER_EVENT_REASON = 16,
            XL_EVENT_TAGDATA_TRANSCEIVER_IS_PRESENT = 17,
            /// <summary>
            /// Chip parameters: a four-byte bit rate followed by single bytes for SJW, TSEG1, TSEG2
            /// and SAM, eight bytes in total.
            /// </summary>
            XL_CHIP_PARAMS_BITRATE = 0,
            XL_CHIP_PARAMS_SJW = 4,
            XL_CHIP_PARAMS_TSEG1 = 5,
            XL_CHIP_PARAMS_TSEG2 = 6,
            XL_CHIP_PARAMS_SAM = 7,
            /// <summary>
            /// LIN setup image: mode, baud rate and version in four-byte slots at 0, 4 and 8, with
            /// reserved space from 12.
            /// </summary>
            XL_LIN_STAT_PAR_LINMODE = 0,
            XL_LIN_STAT_PAR_BAUTRATE = 4,
            XL_LIN_STAT_PAR_LINVERSION = 8,
            XL_LIN_STAT_PAR_RESERVED = 12
        }

        /// <summary>
        /// Offsets for the I/O events and configuration images. DATA and PIGGY entries count from
        /// the start of a classic event, whose tag data begins at 16. TRIGGER_MODE, DIGITAL_PARAMS,
        /// SET_PORT and ANALOG_PARAMS entries count from the start of their own structures. JMP
        /// entries are strides between array elements.
        /// </summary>
        internal enum MEMORYMAP_DAIO : int
        {
            XL_EVENT_TAGDATA_DAIO_DATA_FLAGS = 16,
            XL_EVENT_TAGDATA_DAIO_DATA_TIMESTAMP_CORR = 18,
            XL_EVENT_TAGDATA_DAIO_DATA_MASK_DIG = 22,
            XL_EVENT_TAGDATA_DAIO_DATA_VALUE_DIG = 23,
            XL_EVENT_TAGDATA_DAIO_DATA_MASK_ANALOG = 24,
            XL_EVENT_TAGDATA_DAIO_DATA_RES0 = 25,
            XL_EVENT_TAGDATA_DAIO_DATA_VALUE_ANALOG = 26,
            XL_EVENT_TAGDATA_DAIO_DATA_VALUE_ANALOG_JMP = 2,
            XL_EVENT_TAGDATA_DAIO_DATA_PWM_FREQ = 34,
            XL_EVENT_TAGDATA_DAIO_DATA_PWM_VALUE = 38,
            XL_EVENT_TAGDATA_DAIO_DATA_RES1 = 40,
            XL_EVENT_TAGDATA_DAIO_DATA_RES2 = 44,
            XL_EVENT_TAGDATA_DAIO_PIGGY_DAIOEVTTAG = 16,
            XL_EVENT_TAGDATA_DAIO_PIGGY_TRIGGERTYPE = 20,
            XL_EVENT_TAGDATA_DAIO_PIGGY_DIGITALINPUTDATA = 24,
            /// <summary>
            /// The digital input data and the first measured analog value share offset 24, so
            /// readers and writers of both touch the same four bytes.
            /// </summary>
            XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA0 = 24,
            XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA1 = 28,
            XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA2 = 32,
            XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA3 = 36,
            XL_DAIO_TRIGGER_MODE_PORTTYPEMASK = 0,
            XL_DAIO_TRIGGER_MODE_TRIGGERTYPE = 4,
            XL_DAIO_TRIGGER_MODE_CYCLETIME = 8,
            XL_DAIO_DIGITAL_PARAMS_PORTMASK = 0,
            XL_DAIO_DIGITAL_PARAMS_VALUEMASK = 4,
            XL_DAIO_SET_PORT_PORTTYPE = 0,
            XL_DAIO_SET_PORT_PORTMASK = 4,
            XL_DAIO_SET_PORT_PORTFUNCTION = 8,
            XL_DAIO_SET_PORT_PORTFUNCTION_JMP = 4, // SIZE OF XL_DAIO_DIGITAL_PORT_FUNCTION
            XL_DAIO_ANALOG_PARAMS_PORTMASK = 0,
            XL_DAIO_ANALOG_PARAMS_VALUE = 4,
            XL_DAIO_ANALOG_PARAMS_VALUE_JMP = 4
        }

        /// <summary>
        /// Converts the given byteArray (received event) into xl_event object.
        /// </summary>
        /// <param name="byteArray">received Event Byte Array</param>
        /// <returns>A CAN Object</returns>
        internal static XLClass.xl_event Read_Receive(byte[] byteArray)
        {
            // Decodes a classic CAN, LIN or I/O event image. The header is read for every tag. The
            // tag-data region from 16 is decoded only for the tags tested below; for any other tag
            // the tagData members keep their constructed values.
            XLClass.xl_event xlEvent = new XLClass.xl_event();

            // The tag is read as a single byte at 0, while the writers store it as four bytes
            // whose second and later bytes are then overwritten by chanIndex and transId.
            xlEvent.tag = (XLDefine.XL_EventTags)XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAG));
            xlEvent.chanIndex = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_CHANINDEX));
            xlEvent.transId = XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TRANSID));
            xlEvent.portHandle = XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_PORTHANDLE));
            xlEvent.flags = (XLDefine.XL_MessageFlags)XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_FLAGS));
            xlEvent.reserved = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_RESERVED));
            xlEvent.timeStamp = XLMarshalling.Extract_UINT64(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TIMESTAMP));

            if (xlEvent.tag == XLDefine.XL_EventTags.XL_RECEIVE_MSG)
            {
                xlEvent.tagData.can_Msg.id = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_ID));
                xlEvent.tagData.can_Msg.flags = (XLDefine.XL_MessageFlags)XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_FLAGS));
                xlEvent.tagData.can_Msg.dlc = XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DLC));
                xlEvent.tagData.can_Msg.res1 = XLMarshalling.Extract_UINT64(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES1));
                xlEvent.tagData.can_Msg.res2 = XLMarshalling.Extract_UINT64(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES2));

                // The DLC is clamped to MAX_MSG_LEN, so at most MAX_MSG_LEN bytes are copied from
                // offset 32, however large the DLC is.
                int datalen = xlEvent.tagData.can_Msg.dlc;
                if (datalen > XLDefine.MAX_MSG_LEN)
                {
                    datalen = XLDefine.MAX_MSG_LEN;
                }

                for (int i = 0; i < datalen; i++)
                {
                    xlEvent.tagData.can_Msg.data[i] = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DATA) + i);
                }
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_MSG)
            {
                xlEvent.tagData.linMsgApi.linMsg.id = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_ID));
                xlEvent.tagData.linMsgApi.linMsg.dlc = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_DLC));
                xlEvent.tagData.linMsgApi.linMsg.flags = (XLDefine.XL_MessageFlags)XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_FLAGS));
                // The LIN CRC sits at 28, right after an eight-byte data field starting at 20.
                xlEvent.tagData.linMsgApi.linMsg.crc = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_CRC));

                // LIN data is clamped in the same way before copying from 20.
                int datalen = xlEvent.tagData.linMsgApi.linMsg.dlc;
                if (datalen > XLDefine.MAX_MSG_LEN)
                {
                    datalen = XLDefine.MAX_MSG_LEN;
                }

                for (int i = 0; i < datalen; i++)
                {
                    xlEvent.tagData.linMsgApi.linMsg.data[i] = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_DATA) + i);
                }
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_NOANS)
            {
                xlEvent.tagData.linMsgApi.linNoAns.id = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_NO_ANS_ID));
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_WAKEUP)
            {
                xlEvent.tagData.linMsgApi.linWakeUp.flag = (XLDefine.XL_LIN_WakeUp)XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_WAKE_UP_FLAG));
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_SLEEP)
            {
                xlEvent.tagData.linMsgApi.linSleep.flag = (XLDefine.XL_LIN_Sleep)XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_SLEEP_FLAG));
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_CRCINFO)
            {
                xlEvent.tagData.linMsgApi.linCRCinfo.id = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_CRC_INFO_ID));
                xlEvent.tagData.linMsgApi.linCRCinfo.flags = (XLDefine.XL_LINChecksum)XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_CRC_INFO_FLAGS));
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_CHIP_STATE)
            {
                xlEvent.tagData.chipState.busStatus = (XLDefine.XL_BusStatus)XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CHIP_STATE_BUS_STATUS));
                xlEvent.tagData.chipState.rxErrorCounter = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CHIP_STATE_RX_ERROR_COUNTER));
                xlEvent.tagData.chipState.txErrorCounter = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CHIP_STATE_TX_ERROR_COUNTER));
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_RECEIVE_DAIO_DATA)
            {
                // I/O data: flags at 16, a 32-bit timestamp correction at 18, digital mask and
                // value bytes at 22 and 23, analog mask at 24, four 16-bit analog values from 26,
                // then the PWM frequency at 34 and the PWM value at 38.
                xlEvent.tagData.daioData.flags = (XLDefine.XL_DAIO_DataMask)XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_FLAGS));
                xlEvent.tagData.daioData.mask_analog = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_MASK_ANALOG));
                xlEvent.tagData.daioData.mask_digital = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_MASK_DIG));

                // Four analog values at a two-byte stride, read from 26, 28, 30 and 32.
                // value_analog must be preallocated with at least four elements.
                for (int i = 0; i < 4; i++)
                {
                    xlEvent.tagData.daioData.value_analog[i] = XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_VALUE_ANALOG + ((int)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_VALUE_ANALOG_JMP * i)));
                }

                xlEvent.tagData.daioData.value_digital = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_VALUE_DIG));
                xlEvent.tagData.daioData.pwm_frequency = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_PWM_FREQ));
                xlEvent.tagData.daioData.pwm_value = XLMarshalling.Extract_USHORT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_PWM_VALUE));
                xlEvent.tagData.daioData.timestamp_correction = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_TIMESTAMP_CORR));
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_RECEIVE_DAIO_PIGGY)
            {
                // Piggyback data: a 32-bit event kind at 16, followed by four 32-bit words from
                // 24. The digital and analog views are filled from the same bytes, so
                // digitalInputData and measuredAnalogData0 always hold the same value.
                xlEvent.tagData.daioPiggyData.daioEvtTag = (XLDefine.XL_DAIO_EventIDs)XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_DAIOEVTTAG));
                xlEvent.tagData.daioPiggyData.digital.digitalInputData = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_DIGITALINPUTDATA));
                xlEvent.tagData.daioPiggyData.analog.measuredAnalogData0 = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA0));
                xlEvent.tagData.daioPiggyData.analog.measuredAnalogData1 = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA1));
                xlEvent.tagData.daioPiggyData.analog.measuredAnalogData2 = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA2));
                xlEvent.tagData.daioPiggyData.analog.measuredAnalogData3 = XLMarshalling.Extract_UINT(byteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA3));
            }

            return xlEvent;
        }

        /// <summary>
        /// Fills licInfoArraySize license records from an image of consecutive 66-byte entries.
        /// Byte 0 of each entry is the availability flag, and bytes 1 to 64 are the name. Example:
        /// record 3 starts at 198, with its name at 199 to 262. pLicInfoArray must have at least
        /// licInfoArraySize slots.
        /// </summary>
        internal static void Read_LicenseInfo(UInt64 channelMask, ref XLClass.xl_license_info[] pLicInfoArray, UInt32 licInfoArraySize, byte[] byteArray)
        {
            string tempString = "";

            // always 64 byte + 1, increase upon future list-size requirements
            for (UInt32 i = 0; i < licInfoArraySize; i++) 
            {
                // Every slot receives a new object, so any entries the caller placed there are
                // replaced.
                pLicInfoArray[i] = new XLClass.xl_license_info();
                pLicInfoArray[i].bAvailable = XLMarshalling.Extract_BYTE(byteArray, ((int)MEMORYMAP_GENERAL.XL_LICINFO_SIZE * (int)i));
            
                for (int j = 0; j < 64; j++)
                {
                    byte tmp;

                    tmp = XLMarshalling.Extract_BYTE(byteArray, ((Int32)MEMORYMAP_GENERAL.XL_LICINFO_SIZE * (int)i + j + 1));
                    // Only printable ASCII, space to tilde, is kept. NUL padding and control bytes
                    // are dropped rather than ending the name, so text after an embedded NUL is
                    // still appended.
                    if (tmp >= 0x20 && tmp <= 0x7e) // check for valid char
                    {
                        tempString = tempString + ((char)tmp);
                    }
                }
                pLicInfoArray[i].licName = tempString;
                // The accumulator is reset after each record so that names do not run together.
                tempString = "";
            }
        }

        /// <summary>
        /// Builds the eight-byte bit-timing image. The bit rate, cast to uint, fills bytes 0 to 3,
        /// and the four one-byte timing values are assigned directly at 4 to 7.
        /// </summary>
        internal static byte[] Write_ChipParams(XLClass.xl_chip_params chipParams)
        {
            byte[] xlBitrateSetting = new byte[8];
            Insert(xlBitrateSetting, ((int)MEMORYMAP_CANLIN.XL_CHIP_PARAMS_BITRATE), (uint)chipParams.bitrate);
            xlBitrateSetting[(int)MEMORYMAP_CANLIN.XL_CHIP_PARAMS_SJW] = chipParams.sjw;
            xlBitrateSetting[(int)MEMORYMAP_CANLIN.XL_CHIP_PARAMS_TSEG1] = chipParams.tseg1;
            xlBitrateSetting[(int)MEMORYMAP_CANLIN.XL_CHIP_PARAMS_TSEG2] = chipParams.tseg2;
            xlBitrateSetting[(int)MEMORYMAP_CANLIN.XL_CHIP_PARAMS_SAM] = chipParams.sam;

            return xlBitrateSetting;
        }

        /// <summary>
        /// Writes the seven Ethernet settings as four-byte values at 0 to 24 of an
        /// XL_ETH_CONFIG_SIZE buffer. Each enum is cast to uint so that the four-byte overload is
        /// used.
        /// </summary>
        internal static byte[] Write_EthernetConfig(XLClass.T_XL_ETH_CONFIG config)
        {
            byte[] xlEthConfig = new byte[XLDefine.XL_ETH_CONFIG_SIZE];

            Insert(xlEthConfig, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_SPEED), (uint)config.speed);
            Insert(xlEthConfig, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_DUPLEX), (uint)config.duplex);
            Insert(xlEthConfig, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_CONNECTOR), (uint)config.connector);
            Insert(xlEthConfig, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_PHY), (uint)config.phy);
            Insert(xlEthConfig, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_CLOCKMODE), (uint)config.clockMode);
            Insert(xlEthConfig, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_MDIMODE), (uint)config.mdiMode);
            Insert(xlEthConfig, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_BRPAIRS), (uint)config.brPairs);

            return xlEthConfig;
        }

        /// <summary>
        /// Inverse of Write_EthernetConfig: reads the same seven four-byte slots into the ref
        /// structure and casts each to its settings enum.
        /// </summary>
        internal static void Read_EthernetConfig(ref XLClass.T_XL_ETH_CONFIG config, byte[] byteArray)
        {
            config.speed = (XLDefine.XLethernetSettings_Speed)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_SPEED));
            config.duplex = (XLDefine.XLethernetSettings_Duplex)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_DUPLEX));
            config.connector = (XLDefine.XLethernetSettings_Connector)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_CONNECTOR));
            config.phy = (XLDefine.XLethernetSettings_Phy)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_PHY));
            config.clockMode = (XLDefine.XLethernetSettings_ClockMode)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_CLOCKMODE));
            config.mdiMode = (XLDefine.XLethernetSettings_MdiMode)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_MDIMODE));
            config.brPairs = (XLDefine.XLethernetSettings_BRpairs)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_CONFIG_BRPAIRS));
        }
        
        /// <summary>
        /// Serializes an outgoing Ethernet frame into a buffer with room for the 40-byte header
        /// plus XL_ETH_RAW_DATA_SIZE_MAX data bytes. The data area is written twice: first from the
        /// raw view, then from the structured etherType and payload view. The second pass wins
        /// wherever the two overlap.
        /// </summary>
        internal static byte[] Write_EthernetData(XLClass.T_XL_ETH_DATAFRAME_TX data)
        {
            byte[] xlEthDataFrame = new byte[((int)MEMORYMAP_ETH.XL_ETH_TX_FRAMEDATA_STARTPOS) + XLDefine.XL_ETH_RAW_DATA_SIZE_MAX];

            Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_DATAFRAME_TX_FRAMEID), data.frameIdentifier);
            Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_DATAFRAME_TX_FLAGS), (UInt32)data.flags);
            // The data length written here also bounds both data loops below.
            Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_DATAFRAME_TX_DATALEN), data.dataLen);

            // Each MAC loop copies XL_ETH_MACADDR_OCTETS bytes, to 28 and to 34, so destMAC and
            // sourceMAC need at least that many elements.
            for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
            {
                Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_DATAFRAME_TX_DESTMAC) + i, data.destMAC[i]);
            }

            for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
            {
                Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_DATAFRAME_TX_SOURCEMAC) + i, data.sourceMAC[i]);
            }

            // rawData supplies dataLen bytes starting at 40, so it must hold at least dataLen
            // elements.
            for (int i = 0; i < data.dataLen; i++)
            {
                Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_TX_FRAMEDATA_STARTPOS) + i, data.frameData.rawData[i]);
            }

            // etherType then goes to 40 and the payload to 42 onward, overwriting what the raw
            // loop put there. Example: with dataLen 10, rawData fills 40 to 49, then etherType
            // rewrites 40 and 41 and eight payload bytes rewrite 42 to 49.
            Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_TX_FRAMEDATA_STARTPOS) + ((int)MEMORYMAP_ETH.XL_ETH_FRAMEDATA_ETHFRAME_ETHERTYPE), data.frameData.ethFrame.etherType);
            for (int i = 0; i < data.dataLen - 2; i++)
            {
                Insert(xlEthDataFrame, ((int)MEMORYMAP_ETH.XL_ETH_TX_FRAMEDATA_STARTPOS) + ((int)MEMORYMAP_ETH.XL_ETH_FRAMEDATA_ETHFRAME_PAYLOAD) + i, data.frameData.ethFrame.payload[i]);
            }

            return xlEthDataFrame;
        }

        /// <summary>
        /// Fills an Ethernet event, passed by ref, from the driver image. After the header, the
        /// first eventBuffer.size bytes of tag data are copied from 32 into rawData. Each matching
        /// tag then fills its own structured view, with every tag tested in its own if.
        /// </summary>
        internal static void Read_EthernetEvent(ref XLClass.T_XL_ETH_EVENT eventBuffer, byte[] byteArray)
        {
            int current_index = 0;

            eventBuffer.size = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_SIZE));
            eventBuffer.tag = (XLDefine.XLethernet_EventTags)Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAG));
            eventBuffer.channelIndex = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_CHANNELINDEX));
            eventBuffer.userHandle = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_USERHANDLE));
            eventBuffer.flagsChip = (XLDefine.XLethernetEvent_FlagsChip)Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_FLAGSCHIP));
            eventBuffer.timeStampSync = Extract_UINT64(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TIMESTAMPSYNC));

            // The raw copy length comes from the header's size field. byteArray must hold 32 +
            // size bytes and rawData at least size elements, or the indexing throws.
            for (int i = 0; i < eventBuffer.size; i++)
            {
                eventBuffer.tagData.rawData[i] = byteArray[((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_RAW) + i];
            }

            // Received frame: identifier at 32, duration at 36, data length at 40, FCS at 56, MACs
            // at 60 and 66, and frame data from 72.
            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMERX) // the event represent a received frame
            {
                eventBuffer.tagData.frameRxOk.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEID));
                eventBuffer.tagData.frameRxOk.frameDuration = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDURATION));
                eventBuffer.tagData.frameRxOk.dataLen = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DATALEN));
                eventBuffer.tagData.frameRxOk.fcs = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FCS));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameRxOk.destMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DESTMAC) + i);
                }

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameRxOk.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_SOURCEMAC) + i);
                }

                current_index = ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDATA_STARTPOS);

                // The raw view gets dataLen bytes from 72. The structured view reads etherType
                // from 72 and 73 and the payload from 74. Example: dataLen 60 covers 72 to 131, so
                // the payload is 58 bytes, 74 to 131.
                for (int i = 0; i < eventBuffer.tagData.frameRxOk.dataLen; i++)
				{
					eventBuffer.tagData.frameRxOk.frameData.rawData[i] = Extract_BYTE(byteArray, current_index + i);
				}

				eventBuffer.tagData.frameRxOk.frameData.ethFrame.etherType = Extract_USHORT(byteArray, current_index);

				for (int i = 0; i < eventBuffer.tagData.frameRxOk.dataLen - 2; i++)
				{
					eventBuffer.tagData.frameRxOk.frameData.ethFrame.payload[i] = Extract_BYTE(byteArray, current_index + 2 + i);
				}
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMETX_ACK) // the event confirms the transmission
            {
                // The three transmit-acknowledge variants reuse the received-frame offsets. The
                // value read as flags comes from offset 36, which the receive layout names frame
                // duration, and no FCS is read.
                eventBuffer.tagData.frameTxAck.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEID));
                eventBuffer.tagData.frameTxAck.flags = (XLDefine.XLethernet_TX_Flags)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDURATION));
                eventBuffer.tagData.frameTxAck.dataLen = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DATALEN));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxAck.destMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DESTMAC) + i);
                }

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxAck.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_SOURCEMAC) + i);
                }

                current_index = ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDATA_STARTPOS);

				for (int i = 0; i < eventBuffer.tagData.frameTxAck.dataLen; i++)
                {
					eventBuffer.tagData.frameTxAck.frameData.rawData[i] = Extract_BYTE(byteArray, current_index + i);
                }

				eventBuffer.tagData.frameTxAck.frameData.ethFrame.etherType = Extract_USHORT(byteArray, current_index);

				for (int i = 0; i < eventBuffer.tagData.frameTxAck.dataLen - 2; i++)
				{
					eventBuffer.tagData.frameTxAck.frameData.ethFrame.payload[i] = Extract_BYTE(byteArray, current_index + 2 + i);
				}
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMETX_ACK_OTHER_APP) // the event confirms the transmission
            {
                eventBuffer.tagData.frameTxAckOtherApp.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEID));
                eventBuffer.tagData.frameTxAckOtherApp.flags = (XLDefine.XLethernet_TX_Flags)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDURATION));
                eventBuffer.tagData.frameTxAckOtherApp.dataLen = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DATALEN));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxAckOtherApp.destMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DESTMAC) + i);
                }

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxAckOtherApp.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_SOURCEMAC) + i);
                }

                current_index = ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDATA_STARTPOS);

				for (int i = 0; i < eventBuffer.tagData.frameTxAckOtherApp.dataLen; i++)
				{
					eventBuffer.tagData.frameTxAckOtherApp.frameData.rawData[i] = Extract_BYTE(byteArray, current_index + i);
				}

				eventBuffer.tagData.frameTxAckOtherApp.frameData.ethFrame.etherType = Extract_USHORT(byteArray, current_index);
				
				for (int i = 0; i < eventBuffer.tagData.frameTxAckOtherApp.dataLen - 2; i++)
				{
					eventBuffer.tagData.frameTxAckOtherApp.frameData.ethFrame.payload[i] = Extract_BYTE(byteArray, current_index + 2 + i);
				}
   
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMETX_ACK_SWITCH) // the event confirms the transmission
            {
                eventBuffer.tagData.frameTxAckSwitch.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEID));
                eventBuffer.tagData.frameTxAckSwitch.flags = (XLDefine.XLethernet_TX_Flags)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDURATION));
                eventBuffer.tagData.frameTxAckSwitch.dataLen = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DATALEN));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxAckSwitch.destMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_DESTMAC) + i);
                }

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxAckSwitch.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_SOURCEMAC) + i);
                }

                current_index = ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_RX_FRAMEDATA_STARTPOS);

                for (int i = 0; i < eventBuffer.tagData.frameTxAckSwitch.dataLen; i++)
				{
					eventBuffer.tagData.frameTxAckSwitch.frameData.rawData[i] = Extract_BYTE(byteArray, current_index + i);
				}

				eventBuffer.tagData.frameTxAckSwitch.frameData.ethFrame.etherType = Extract_USHORT(byteArray, current_index);
				
				for (int i = 0; i < eventBuffer.tagData.frameTxAckSwitch.dataLen - 2; i++)
				{
					eventBuffer.tagData.frameTxAckSwitch.frameData.ethFrame.payload[i] = Extract_BYTE(byteArray, current_index + 2 + i);
				}
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMETX_ERROR) // the event represent a transmit error event
            {
                // Transmit-error variants start with the error type at 32 and use the TXERROR
                // offsets. These place the frame four bytes later than the receive layout, with
                // frame data from 76.
                eventBuffer.tagData.frameTxError.errorType = (XLDefine.XLethernetStatus_TX_ErrorType)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_ERRORTYPE));

                eventBuffer.tagData.frameTxError.txFrame.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FRAMEID));
                eventBuffer.tagData.frameTxError.txFrame.flags = (XLDefine.XLethernet_TX_Flags)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FLAGS));
                eventBuffer.tagData.frameTxError.txFrame.dataLen = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DATALEN));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxError.txFrame.destMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DESTMAC) + i);
                }

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxError.txFrame.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_SOURCEMAC) + i);
                }

                // Frame data for all three error variants is split into raw, etherType and payload
                // views exactly as for received frames, only based at 76.
                current_index = ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_STARTPOS);

				for (int i = 0; i < eventBuffer.tagData.frameTxError.txFrame.dataLen; i++)
				{
					eventBuffer.tagData.frameTxError.txFrame.frameData.rawData[i] = Extract_BYTE(byteArray, current_index + i);
				}

 				eventBuffer.tagData.frameTxError.txFrame.frameData.ethFrame.etherType = Extract_USHORT(byteArray, current_index);
				
				for (int i = 0; i < eventBuffer.tagData.frameTxError.txFrame.dataLen - 2; i++)
				{
					eventBuffer.tagData.frameTxError.txFrame.frameData.ethFrame.payload[i] = Extract_BYTE(byteArray, current_index + 2 + i);
				}
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMETX_ERROR_OTHER_APP) // the event represent a transmit error event
            {
                eventBuffer.tagData.frameTxErrorOtherApp.errorType = (XLDefine.XLethernetStatus_TX_ErrorType)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_ERRORTYPE));

                eventBuffer.tagData.frameTxErrorOtherApp.txFrame.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FRAMEID));
                eventBuffer.tagData.frameTxErrorOtherApp.txFrame.flags = (XLDefine.XLethernet_TX_Flags)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FLAGS));
                eventBuffer.tagData.frameTxErrorOtherApp.txFrame.dataLen = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DATALEN));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxErrorOtherApp.txFrame.destMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DESTMAC) + i);
                }

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxErrorOtherApp.txFrame.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_SOURCEMAC) + i);
                }

                current_index = ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_STARTPOS);

				for (int i = 0; i < eventBuffer.tagData.frameTxErrorOtherApp.txFrame.dataLen; i++)
				{
					eventBuffer.tagData.frameTxErrorOtherApp.txFrame.frameData.rawData[i] = Extract_BYTE(byteArray, current_index + i);
				}

				eventBuffer.tagData.frameTxErrorOtherApp.txFrame.frameData.ethFrame.etherType = Extract_USHORT(byteArray, current_index);
				
				for (int i = 0; i < eventBuffer.tagData.frameTxErrorOtherApp.txFrame.dataLen - 2; i++)
				{
					eventBuffer.tagData.frameTxErrorOtherApp.txFrame.frameData.ethFrame.payload[i] = Extract_BYTE(byteArray, current_index + 2 + i);
				}
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_FRAMETX_ERROR_SWITCH) // the event represent a transmit error event
            {
                eventBuffer.tagData.frameTxErrorSwitch.errorType = (XLDefine.XLethernetStatus_TX_ErrorType)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_ERRORTYPE));

                eventBuffer.tagData.frameTxErrorSwitch.txFrame.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FRAMEID));
                eventBuffer.tagData.frameTxErrorSwitch.txFrame.flags = (XLDefine.XLethernet_TX_Flags)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_FLAGS));
                eventBuffer.tagData.frameTxErrorSwitch.txFrame.dataLen = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DATALEN));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxErrorSwitch.txFrame.destMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_DESTMAC) + i);
                }

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.frameTxErrorSwitch.txFrame.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_SOURCEMAC) + i);
                }

                current_index = ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_TXERROR_STARTPOS);

				for (int i = 0; i < eventBuffer.tagData.frameTxErrorSwitch.txFrame.dataLen; i++)
				{
					eventBuffer.tagData.frameTxErrorSwitch.txFrame.frameData.rawData[i] = Extract_BYTE(byteArray, current_index + i);
				}

				eventBuffer.tagData.frameTxErrorSwitch.txFrame.frameData.ethFrame.etherType = Extract_USHORT(byteArray, current_index);

				for (int i = 0; i < eventBuffer.tagData.frameTxErrorSwitch.txFrame.dataLen - 2; i++)
				{
					eventBuffer.tagData.frameTxErrorSwitch.txFrame.frameData.ethFrame.payload[i] = Extract_BYTE(byteArray, current_index + 2 + i);
				}
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_LOSTEVENT) // the event represint a lost event with informations about its characteristics
            {
                // Both lost-event payloads are decoded from the overlapping bytes at 40 onward.
                // The acknowledge form and the error form are both filled regardless of
                // eventTypeLost.
                eventBuffer.tagData.lostEvent.eventTypeLost = (XLDefine.XLethernet_EventTags)Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_EVENTTYPELOST));
                eventBuffer.tagData.lostEvent.reason = Extract_USHORT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_REASON));

                eventBuffer.tagData.lostEvent.txAck.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ACK_FRAMEID));
                eventBuffer.tagData.lostEvent.txAck.fcs = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ACK_FCS));
				
                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.lostEvent.txAck.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ACK_SOURCEMAC) + i);
                }

                // txAckSw is assigned the value just read into txAck, and txErrorSw below is
                // assigned the value of txError; no separate bytes are read for them.
                eventBuffer.tagData.lostEvent.txAckSw = eventBuffer.tagData.lostEvent.txAck;

                eventBuffer.tagData.lostEvent.txError.errorType = (XLDefine.XLethernetStatus_TX_ErrorType)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_ERRORTYPE));
                eventBuffer.tagData.lostEvent.txError.frameIdentifier = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_FRAMEID));
                eventBuffer.tagData.lostEvent.txError.fcs = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_FCS));

                for (int i = 0; i < XLDefine.XL_ETH_MACADDR_OCTETS; i++)
                {
                    eventBuffer.tagData.lostEvent.txError.sourceMAC[i] = Extract_BYTE(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_LOSTEVENT_ERR_SOURCEMAC) + i);
                }
                eventBuffer.tagData.lostEvent.txErrorSw = eventBuffer.tagData.lostEvent.txError;
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_CONFIGRESULT) //the event represent a config result
            {
                // A configuration result carries a single 32-bit value, at 32.
                eventBuffer.tagData.configResult.result = Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CONFIG_RESULT_RESULT));
            }

            if (eventBuffer.tag == XLDefine.XLethernet_EventTags.XL_ETH_EVENT_TAG_CHANNEL_STATUS) //the event represent informations about the links status
            {
                // Channel status: eight four-byte values from 32 to 60, each cast to its status
                // enum.
                eventBuffer.tagData.channelStatus.link = (XLDefine.XLethernetChannelStatus_Link)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_LINK));
                eventBuffer.tagData.channelStatus.speed = (XLDefine.XLethernetChannelStatus_Speed)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_SPEED));
                eventBuffer.tagData.channelStatus.duplex = (XLDefine.XLethernetChannelStatus_Duplex)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_DUPLEX));
                eventBuffer.tagData.channelStatus.mdiMode = (XLDefine.XLethernetChannelStatus_MDImode)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_MDIMODE));
                eventBuffer.tagData.channelStatus.activeConnector = (XLDefine.XLethernetChannelStatus_ActiveConnector)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_ACTIVECONNECTOR));
                eventBuffer.tagData.channelStatus.activePhy = (XLDefine.XLethernetChannelStatus_ActivePhy)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_ACTIVEPHY));
                eventBuffer.tagData.channelStatus.clockMode = (XLDefine.XLethernetChannelStatus_ClockMode)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_CLOCKMODE));
                eventBuffer.tagData.channelStatus.brPairs = (XLDefine.XLethernetChannelStatus_BRpairs)Extract_UINT(byteArray, ((int)MEMORYMAP_ETH.XL_ETH_EVENT_TAGDATA_DATAFRAME_CHANNEL_STATUS_BRPAIRS));
            }
        }

        /// <summary>
        /// Converts the given xl_event object into a byte stream.
        /// The resulting byte array is laid out as if it had been received by the driver, so methods that can be applied to a real received event (e.g., XL_GetEventString) can be applied to it too.
        /// </summary>
        /// <param name="xlEvent">the event object</param>
        /// <returns>An event Byte Array</returns>
        internal static byte[] Write_xlEventString(XLClass.xl_event xlEvent)
        {
            // Allocates an XL_EVENT_SIZE image in the same layout that Read_Receive decodes. The
            // header is written first, followed by the tag data for the matching tag.
            byte[] eventByteArray = new byte[XLDefine.XL_EVENT_SIZE];

            // As in Write_CanTransmit, the four-byte tag is partly overwritten by chanIndex at 1
            // and transId at 2, leaving the tag in byte 0 only.
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAG), (uint)xlEvent.tag);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_CHANINDEX), (byte)xlEvent.chanIndex);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TRANSID), xlEvent.transId);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_PORTHANDLE), xlEvent.portHandle);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_FLAGS), (byte)xlEvent.flags);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_RESERVED), xlEvent.reserved);
            Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TIMESTAMP), xlEvent.timeStamp);

            // modify byteArray
            UInt16 datalen;

            if (xlEvent.tag == XLDefine.XL_EventTags.XL_RECEIVE_MSG)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_ID), xlEvent.tagData.can_Msg.id);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_FLAGS), (UInt16)xlEvent.tagData.can_Msg.flags);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DLC), xlEvent.tagData.can_Msg.dlc);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES1), xlEvent.tagData.can_Msg.res1);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_RES2), xlEvent.tagData.can_Msg.res2);

                // datalen is clamped to MAX_MSG_LEN, so a DLC larger than the data field still
                // writes at most MAX_MSG_LEN bytes from 32.
                datalen = xlEvent.tagData.can_Msg.dlc;
                if (datalen > XLDefine.MAX_MSG_LEN)
                {
                    datalen = XLDefine.MAX_MSG_LEN;
                }

                for (int i = 0; i < datalen; i++)
                {
                    Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DATA) + i, xlEvent.tagData.can_Msg.data[i]);
                }
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_MSG)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_ID), xlEvent.tagData.linMsgApi.linMsg.id);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_DLC), (byte)xlEvent.tagData.linMsgApi.linMsg.dlc);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_FLAGS), (UInt16)xlEvent.tagData.linMsgApi.linMsg.flags);

                datalen = xlEvent.tagData.linMsgApi.linMsg.dlc;
                if (datalen > XLDefine.MAX_MSG_LEN)
                {
                    datalen = XLDefine.MAX_MSG_LEN;
                }
                for (int i = 0; i < datalen; i++)
                {
                    Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_DATA) + i, xlEvent.tagData.linMsgApi.linMsg.data[i]);
                }

                // The CRC is written after the data loop, at 28, the byte just past an eight-byte
                // data field that starts at 20.
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_CRC), xlEvent.tagData.linMsgApi.linMsg.crc);
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_NOANS)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_NO_ANS_ID), (byte)xlEvent.tagData.linMsgApi.linNoAns.id);
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_WAKEUP)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_WAKE_UP_FLAG), (byte)xlEvent.tagData.linMsgApi.linWakeUp.flag);
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_SLEEP)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_SLEEP_FLAG), (byte)xlEvent.tagData.linMsgApi.linSleep.flag);
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_LIN_CRCINFO)
            {
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_CRC_INFO_ID), (byte)xlEvent.tagData.linMsgApi.linCRCinfo.id);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_LIN_CRC_INFO_FLAGS), (byte)xlEvent.tagData.linMsgApi.linCRCinfo.flags);
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_CHIP_STATE)
            {
                // Chip state uses the same offsets as the reader: bus status at 16, transmit
                // counter at 17 and receive counter at 18.
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CHIP_STATE_BUS_STATUS), (byte)xlEvent.tagData.chipState.busStatus);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CHIP_STATE_RX_ERROR_COUNTER), (byte)xlEvent.tagData.chipState.rxErrorCounter);
                Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CHIP_STATE_TX_ERROR_COUNTER), (byte)xlEvent.tagData.chipState.txErrorCounter);
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_RECEIVE_DAIO_DATA)
            {
                // The timestamp correction fills 18 to 21, and mask_analog is written as a
                // four-byte value at 24 to 27. The analog values written next start at 26 and
                // overwrite bytes 26 and 27, so these Inserts must keep this order for the reader
                // to see the analog values.
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_FLAGS), (UInt16)xlEvent.tagData.daioData.flags);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_TIMESTAMP_CORR), (UInt32)xlEvent.tagData.daioData.timestamp_correction);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_MASK_DIG), (byte)xlEvent.tagData.daioData.mask_digital);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_VALUE_DIG), (byte)xlEvent.tagData.daioData.value_digital);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_MASK_ANALOG), (UInt32)xlEvent.tagData.daioData.mask_analog);

                // The length of value_analog decides how many two-byte slots are written from 26.
                // Four values end at 33, just before the PWM frequency at 34.
                for (int i = 0; i < xlEvent.tagData.daioData.value_analog.Length; i++)
                {
                    Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_VALUE_ANALOG + ((int)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_VALUE_ANALOG_JMP * i)), (UInt16)xlEvent.tagData.daioData.value_analog[i]);
                }

                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_PWM_FREQ), (UInt32)xlEvent.tagData.daioData.pwm_frequency);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_DATA_PWM_VALUE), (UInt16)xlEvent.tagData.daioData.pwm_value);
            }
            else if (xlEvent.tag == XLDefine.XL_EventTags.XL_RECEIVE_DAIO_PIGGY)
            {
                // The four analog words go to 24, 28, 32 and 36. digitalInputData is written last,
                // also to 24, so its value replaces measuredAnalogData0 in the image.
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_DAIOEVTTAG), (UInt32)xlEvent.tagData.daioPiggyData.daioEvtTag);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA0), (UInt32)xlEvent.tagData.daioPiggyData.analog.measuredAnalogData0);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA1), (UInt32)xlEvent.tagData.daioPiggyData.analog.measuredAnalogData1);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA2), (UInt32)xlEvent.tagData.daioPiggyData.analog.measuredAnalogData2);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_MEASUREDANALOGDATA3), (UInt32)xlEvent.tagData.daioPiggyData.analog.measuredAnalogData3);
                Insert(eventByteArray, ((Int32)MEMORYMAP_DAIO.XL_EVENT_TAGDATA_DAIO_PIGGY_DIGITALINPUTDATA), xlEvent.tagData.daioPiggyData.digital.digitalInputData);
            }
            else
            {
                // For every other tag, the CAN data bytes from can_Msg are still written at 32,
                // clamped to MAX_MSG_LEN; no other tag-specific field is set.
                datalen = xlEvent.tagData.can_Msg.dlc;
                if (datalen > XLDefine.MAX_MSG_LEN)
                {
                    datalen = XLDefine.MAX_MSG_LEN;
                }
                for (int i = 0; i < datalen; i++)
                {
                    Insert(eventByteArray, ((Int32)MEMORYMAP_CANLIN.XL_EVENT_TAGDATA_CAN_DATA) + i, xlEvent.tagData.can_Msg.data[i]);
                }
            }

            return eventByteArray;
        }

        /// <summary>
        /// Trigger mode image of 12 bytes: port type mask and trigger type, cast to uint, at 0 and
        /// 4, and the cycle time at 8.
        /// </summary>
        internal static byte[] Write_IoTriggerMode(XLClass.xl_daio_trigger_mode pxlDaioTriggerMode)
        {
            byte[] ioTriggerMode = new byte[12];

            Insert(ioTriggerMode, ((int)MEMORYMAP_DAIO.XL_DAIO_TRIGGER_MODE_PORTTYPEMASK), (uint)pxlDaioTriggerMode.portTypeMask);
            Insert(ioTriggerMode, ((int)MEMORYMAP_DAIO.XL_DAIO_TRIGGER_MODE_TRIGGERTYPE), (uint)pxlDaioTriggerMode.triggerType);
            Insert(ioTriggerMode, ((int)MEMORYMAP_DAIO.XL_DAIO_TRIGGER_MODE_CYCLETIME), pxlDaioTriggerMode.cycleTime);

            return ioTriggerMode;
        }

        internal static byte[] Write_IoSetDigitalOutput(XLClass.xl_daio_digital_params pxlDaioDigitalParams)
        {
            // The eight-byte digital output image holds two masks, at 0 and 4.
            byte[] ioSetDigitalOutput = new byte[8];

            Insert(ioSetDigitalOutput, ((int)MEMORYMAP_DAIO.XL_DAIO_DIGITAL_PARAMS_PORTMASK), pxlDaioDigitalParams.portMask);
            Insert(ioSetDigitalOutput, ((int)MEMORYMAP_DAIO.XL_DAIO_DIGITAL_PARAMS_VALUEMASK), pxlDaioDigitalParams.valueMask);

            return ioSetDigitalOutput;
        }

        internal static byte[] Write_IoConfigPorts(XLClass.xl_daio_set_port pxlDaioSetPort)
        {
            // 72 bytes hold the port type and mask at 0 and 4, plus up to 16 port functions at a
            // four-byte stride from 8, since 8 + 16 * 4 = 72. A seventeenth function would start
            // at 72, past the end, and BlockCopy would throw.
            byte[] ioConfigPorts = new byte[72];

            Insert(ioConfigPorts, ((int)MEMORYMAP_DAIO.XL_DAIO_SET_PORT_PORTTYPE), (uint)pxlDaioSetPort.portType);
            Insert(ioConfigPorts, ((int)MEMORYMAP_DAIO.XL_DAIO_SET_PORT_PORTMASK), (uint)pxlDaioSetPort.portMask);

            for (int i = 0; i < pxlDaioSetPort.portFunction.Length; i++)
            {
                Insert(ioConfigPorts, ((int)MEMORYMAP_DAIO.XL_DAIO_SET_PORT_PORTFUNCTION + ((int)MEMORYMAP_DAIO.XL_DAIO_SET_PORT_PORTFUNCTION_JMP * i)), (uint)pxlDaioSetPort.portFunction[i]);
            }

            return ioConfigPorts;
        }

        internal static byte[] Write_IoSetAnalogOutput(XLClass.xl_daio_analog_params pxlDaioAnalogParams)
        {
            // 36 bytes hold the port mask at 0 plus up to eight values at a four-byte stride from
            // 4, since 4 + 8 * 4 = 36. A ninth value would start at 36, past the end, and
            // BlockCopy would throw.
            byte[] ioSetAnalogOutput = new byte[36];

            Insert(ioSetAnalogOutput, ((int)MEMORYMAP_DAIO.XL_DAIO_ANALOG_PARAMS_PORTMASK), (uint)pxlDaioAnalogParams.portMask);

            for (int i = 0; i < pxlDaioAnalogParams.value.Length; i++)
            {
                Insert(ioSetAnalogOutput, ((int)MEMORYMAP_DAIO.XL_DAIO_ANALOG_PARAMS_VALUE + ((int)MEMORYMAP_DAIO.XL_DAIO_ANALOG_PARAMS_VALUE_JMP * i)), pxlDaioAnalogParams.value[i]);
            }
            return ioSetAnalogOutput;
        }
        #endregion



        #region private methods
        /// <summary>
        /// Converts a byte stream received from the driver into a 64-bit unsigned integer object.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offset">the offset inside the byte stream</param>
        /// <returns>a UInt64 retrieved from the byte stream</returns>
        internal static ulong Extract_UINT64(byte[] byteArray, int offset)
        {
            // BitConverter reads in the host's byte order. The offset must leave at least eight
            // bytes in the array, or it throws.
            return BitConverter.ToUInt64(byteArray, offset);
        }

        /// <summary>
        /// Converts a byte stream received from the driver into a 32-bit unsigned integer object.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offset">the offset inside the byte stream</param>
        /// <returns>a UInt32 retrieved from the byte stream</returns>
        internal static UInt32 Extract_UINT(byte[] byteArray, int offset)
        {
            // Reads four bytes at the offset in host byte order; it throws if fewer than four
            // remain.
            return BitConverter.ToUInt32(byteArray, offset);
        }
        /// <summary>
        /// Signed counterpart, used where the layout holds signed values, such as the FlexRay rate
        /// and offset corrections and the A429 driver parameters.
        /// </summary>
        internal static Int32 Extract_INT(byte[] byteArray, int offset)
        {
            return BitConverter.ToInt32(byteArray, offset);
        }

        /// <summary>
        /// Converts a byte stream received from the driver into an unsigned short integer object.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offset">the offset inside the byte stream</param>
        /// <returns>a UInt16 retrieved from the byte stream</returns>
        internal static UInt16 Extract_USHORT(byte[] byteArray, int offset)
        {
            // Reads two bytes at the offset in host byte order; it throws if fewer than two
            // remain.
            return BitConverter.ToUInt16(byteArray, offset);
        }

        /// <summary>
        /// Converts a byte stream received from the driver into a byte object.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offset">the offset inside the byte stream</param>
        /// <returns>a byte retrieved from the byte stream</returns>
        internal static byte Extract_BYTE(byte[] byteArray, int offset)
        {
            // Plain indexing, so an offset outside the array throws IndexOutOfRangeException.
            return byteArray[offset];
        }

        /// <summary>
        /// Converts a byte stream received from the driver into a string object.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offset">the offset inside the byte stream</param>
        /// <returns>a string retrieved from the byte stream</returns>
        internal static string Extract_STRING(byte[] byteArray, int offset)
        {
            // Decodes exactly 31 bytes with Encoding.Default, whose code page depends on the
            // runtime and system, and keeps the text before the first NUL. The array must have 31
            // bytes from the offset even when the name is shorter; a name of four characters
            // followed by NULs yields those four characters.
            return System.Text.Encoding.Default.GetString(byteArray, offset, 31).Split((char)0)[0];
        }

        /// <summary>
        /// Inserts a 64-bit intereger into a byte stream.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offsetInMO">the offset inside the byte stream</param>
        /// <param name="valueToInsert">a 64-bit valuet to insert</param>
        internal static void Insert(byte[] byteArray, int offsetInMO, ulong valueToInsert)
        {
            // Each Insert overload serializes with BitConverter.GetBytes in host byte order and
            // copies exactly the width of its parameter type. Overload resolution on the
            // argument's static type picks that width, which is why callers cast enums to uint or
            // UInt16. BlockCopy throws ArgumentException if the bytes do not fit.
            System.Buffer.BlockCopy(BitConverter.GetBytes(valueToInsert), 0, byteArray, offsetInMO, 8);
        }

        /// <summary>
        /// Inserts a 32-bit intereger into a byte stream.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offsetInMO">the offset inside the byte stream</param>
        /// <param name="valueToInsert">a 32-bit valuet to insert</param>
        internal static void Insert(byte[] byteArray, int offsetInMO, uint valueToInsert)
        {
            // Four-byte unsigned form, chosen for uint arguments and for enums cast to uint.
            System.Buffer.BlockCopy(BitConverter.GetBytes(valueToInsert), 0, byteArray, offsetInMO, 4);
        }

        /// <summary>
        /// Signed four-byte form; the bytes written are the two's-complement representation.
        /// </summary>
        internal static void Insert(byte[] byteArray, int offsetInMO, int valueToInsert)
        {
            System.Buffer.BlockCopy(BitConverter.GetBytes(valueToInsert), 0, byteArray, offsetInMO, 4);
        }

        /// <summary>
        /// Inserts a 16-bit intereger into a byte stream.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offsetInMO">the offset inside the byte stream</param>
        /// <param name="valueToInsert">a 16-bit valuet to insert</param>
        internal static void Insert(byte[] byteArray, int offsetInMO, UInt16 valueToInsert)
        {
            // Two-byte form, chosen for UInt16 arguments such as the narrowed tags and flags.
            System.Buffer.BlockCopy(BitConverter.GetBytes(valueToInsert), 0, byteArray, offsetInMO, 2);
        }

        /// <summary>
        /// Inserts a byte into a byte stream.
        /// </summary>
        /// <param name="byteArray">the byte stream</param>
        /// <param name="offsetInMO">the offset inside the byte stream</param>
        /// <param name="valueToInsert">a byte valuet to insert</param>
        private static void Insert(byte[] byteArray, int offsetInMO, byte valueToInsert)
        {
            // Single-byte form. The byte is widened to Int16 and only the first of the two
            // resulting bytes is copied, which on a little-endian host is the value itself. Being
            // private, it is reached only by calls inside this class that pass a byte.
            System.Buffer.BlockCopy(BitConverter.GetBytes((Int16)valueToInsert), 0, byteArray, offsetInMO, 1);
        }
        #endregion
    }
}
