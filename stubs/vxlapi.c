/*
 * Stand-in for the vendor's XL Driver Library (vxlapi64.dll) and its interface hardware.
 * No device and no vendor driver can be had here, so this plain shared library keeps virtual
 * channels in memory: it is loaded by the unchanged C_XLapiFunctions64 under the name
 * vxlapi64.dll and answers the entry points the wrapper imports, with the packed byte layouts
 * of XLMarshalling's MEMORYMAP constants. It has no licences and no key boxes.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/timerfd.h>

typedef short XLstatus;
typedef unsigned long long XLaccess;

enum {
    XL_SUCCESS = 0, XL_ERR_QUEUE_IS_EMPTY = 10, XL_ERR_WRONG_PARAMETER = 101, XL_ERR_INVALID_ACCESS = 112,
    XL_ERR_PORT_IS_OFFLINE = 113, XL_ERR_INVALID_PORT = 118, XL_ERR_HW_NOT_PRESENT = 129, XL_ERR_INIT_ACCESS_MISSING = 158,
    XL_ERR_INVALID_CHANNEL_MASK = 204, XL_ERR_NOT_SUPPORTED = 205, XL_ERROR = 255
};

/* event tags of the 48-byte XLevent, and of the CAN FD events */
enum { XL_RECEIVE_MSG = 0x01, XL_CHIP_STATE = 0x04, XL_TIMER = 0x08, XL_TRANSMIT_MSG = 0x0A, XL_SYNC_PULSE = 0x0B };
enum { XL_RECEIVE_DAIO_DATA = 0x20, XL_RECEIVE_DAIO_PIGGY = 0x22 };
enum { XL_DAIO_EVT_ID_DIGITAL = 1, XL_DAIO_EVT_ID_ANALOG = 2 };
enum { XL_LIN_MSG = 0x14, XL_LIN_NOANS = 0x17, XL_LIN_WAKEUP = 0x18, XL_LIN_SLEEP = 0x19 };
enum { XL_CAN_EV_TAG_RX_OK = 0x0400, XL_CAN_EV_TAG_TX_OK = 0x0404, XL_CAN_EV_TAG_CHIP_STATE = 0x0409, XL_CAN_EV_TAG_TX_MSG = 0x0440 };

enum { BUS_CAN = 0x1, BUS_LIN = 0x2, BUS_FLEXRAY = 0x4, BUS_DAIO = 0x40, BUS_ETHERNET = 0x1000, BUS_A429 = 0x2000 };

#define HWTYPE_VIRTUAL 1
#define CHANNEL_COUNT 12
#define DRIVER_VERSION 0x0B020005u   /* 11.2.5 */
#define CONFIG_SIZE 14576
#define CHANNEL_SIZE 227
#define MAX_PORTS 16
#define XL_EVENT_SIZE 48
#define XL_ACTIVATE_RESET_CLOCK 8
#define XL_CHIPSTAT_ERROR_ACTIVE 0x08
#define XL_SET_TIMESYNC_OFF 2
#define XL_OUTPUT_MODE_NORMAL 1
#define XL_CAN_STD 1
#define XL_CAN_EXT 2
#define XL_CAN_EXT_MSG_ID 0x80000000u
#define XL_CAN_MSG_FLAG_ERROR_FRAME 0x01
#define XL_CAN_MSG_FLAG_TX_COMPLETED 0x40
#define XL_CAN_MSG_FLAG_REMOTE_FRAME 0x10
#define XL_CAN_MSG_FLAG_TX_REQUEST 0x80
#define XL_INTERFACE_VERSION_V4 4
#define XL_CAN_MSGFLAG_EDL 0x01
#define XL_CANFD_TX_EVENT_SIZE 88
#define XL_CAN_MAX_RX_EVENT_SIZE 128

typedef struct {
    unsigned busType;
    uint32_t bitrate;
    uint8_t sjw, tseg1, tseg2, sam, outputMode;
    uint32_t dataBitrate;                      /* CAN FD data phase; 0 for classic CAN */
    uint8_t sjwDbr, tseg1Dbr, tseg2Dbr;
    uint8_t stdClosed[0x800 / 8];              /* acceptance filter: one bit per standard id */
    uint32_t extCode, extMask;
    unsigned linMode, linBaudrate, linVersion;     /* LIN: XL_LIN_MASTER or XL_LIN_SLAVE */
    uint8_t linDlc[64], linChecksum[60];
    struct { uint8_t on, dlc, data[8]; uint16_t checksum; } linResponse[64];   /* the slave's responses by id */
    uint8_t frCluster[316], frConfigured, frStarted, frSlotBlocked[2048 / 8];
    unsigned frMode, frStartup;
    uint8_t ethConfig[28];
    unsigned a429Direction, a429Bitrate, a429Parity, a429MinGap, a429MinBitrate, a429MaxBitrate, a429AutoBaudrate;
    /* DAIO/IO: line configuration, and the values the outputs drive, which the inputs read back */
    unsigned digitalInputs, digitalOutputs, analogInputs, analogOutputs, analogHighRange, ioPortType, ioPortMask;
    unsigned digitalValue, analogValue[4], pwmFrequency, pwmValue, triggerMask, triggerLevel, triggerMode, ioTrigger[3];
    uint8_t ioPortFunction[8];
} channel_t;

/* FlexRay channel configuration status (init application present, valid cluster configuration) and mode. */
#define FR_STATUS(c) (0x1u | ((c)->frConfigured ? 0x4u : 0))
#define FR_CFG_MODE 1u
#define A429_TX 1
#define A429_RX 2

typedef struct {
    char name[32];
    unsigned appChannel, busType, hwType, hwIndex, hwChannel;
} appl_config_t;

typedef struct event {
    struct event *next;
    int size;
    uint8_t bytes[];
} event_t;

typedef struct {
    int open;
    unsigned busType, interfaceVersion;
    XLaccess accessMask, initMask, activeMask;
    unsigned rxQueueSize, queuedBytes, queuedEvents;
    event_t *head, *tail;
    int notifyHandle;
    uint64_t timeBase, timerRate, nextTimer;
    unsigned txReceipts, txRequests, noErrorFrames, noChipStates, frSpy;
    uint64_t measurementInterval, nextMeasurement;
} port_t;

static channel_t channels[CHANNEL_COUNT];
static port_t ports[MAX_PORTS];
static appl_config_t applConfigs[64];
static int applConfigCount;
static int driverOpenCount;
static uint64_t driverTimeBase;
static unsigned globalTimeSync = XL_SET_TIMESYNC_OFF;

static const unsigned busOfHwIndex[] = { BUS_CAN, BUS_LIN, BUS_FLEXRAY, BUS_ETHERNET, BUS_A429, BUS_DAIO };
static const char *busNameOfHwIndex[] = { "CAN", "LIN", "FlexRay", "Ethernet", "A429", "DAIO" };

static uint32_t get32(const uint8_t *p) { uint32_t v; memcpy(&v, p, 4); return v; }
static uint16_t get16(const uint8_t *p) { uint16_t v; memcpy(&v, p, 2); return v; }
static void put16(uint8_t *p, uint16_t v) { memcpy(p, &v, 2); }
static uint64_t get64(const uint8_t *p) { uint64_t v; memcpy(&v, p, 8); return v; }
static void put32(uint8_t *p, uint32_t v) { memcpy(p, &v, 4); }
static void put64(uint8_t *p, uint64_t v) { memcpy(p, &v, 8); }

static void init_channels(void)
{
    for (int i = 0; i < CHANNEL_COUNT; i++) {
        channel_t *c = &channels[i];
        memset(c, 0, sizeof *c);
        c->busType = busOfHwIndex[i / 2];
        if (c->busType == BUS_CAN) {
            c->bitrate = 500000; c->sjw = 1; c->tseg1 = 4; c->tseg2 = 3; c->sam = 1; c->outputMode = 1;
        }
    }
}

static uint64_t now_ns(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint64_t)ts.tv_sec * 1000000000u + (uint64_t)ts.tv_nsec;
}

/* The channels of one bus type, as an access mask. */
static XLaccess bus_mask(unsigned busType)
{
    XLaccess mask = 0;
    for (int i = 0; i < CHANNEL_COUNT; i++)
        if (channels[i].busType == busType)
            mask |= 1ull << i;
    return mask;
}

static port_t *get_port(int portHandle)
{
    return portHandle >= 0 && portHandle < MAX_PORTS && ports[portHandle].open ? &ports[portHandle] : NULL;
}

static int first_channel(XLaccess mask)
{
    return mask ? __builtin_ctzll(mask) : 0;
}

static uint64_t port_time(const port_t *p)
{
    return now_ns() - p->timeBase;
}

/* The notification handle is a timerfd on the monotonic clock: expired at once while the queue holds events,
   else when the next timer or measurement event is due, so that a wait wakes for those too. */
static void update_signal(port_t *p)
{
    uint64_t due = 0;
    if (p->notifyHandle < 0)
        return;
    if (p->timerRate)
        due = p->nextTimer;
    if (p->measurementInterval && (due == 0 || p->nextMeasurement < due))
        due = p->nextMeasurement;
    if (p->queuedEvents)
        due = 1;
    struct itimerspec at = { .it_value = { (time_t)(due / 1000000000u), (long)(due % 1000000000u) } };
    timerfd_settime(p->notifyHandle, TFD_TIMER_ABSTIME, &at, NULL);
}

/* Queues an event unless the port's queue has no room left for its bytes. */
static void push_event(port_t *p, const uint8_t *bytes, int size)
{
    if (p->queuedBytes + (unsigned)size > p->rxQueueSize)
        return;
    event_t *e = malloc(sizeof *e + (size_t)size);
    e->next = NULL;
    e->size = size;
    memcpy(e->bytes, bytes, (size_t)size);
    if (p->tail) p->tail->next = e; else p->head = e;
    p->tail = e;
    p->queuedBytes += (unsigned)size;
    p->queuedEvents++;
    update_signal(p);
}

/* Pops the oldest event into buffer (at most max bytes); 0 when the queue is empty. */
static int pop_event(port_t *p, uint8_t *buffer, int max)
{
    event_t *e = p->head;
    if (e == NULL)
        return 0;
    p->head = e->next;
    if (p->head == NULL) p->tail = NULL;
    p->queuedBytes -= (unsigned)e->size;
    p->queuedEvents--;
    memcpy(buffer, e->bytes, (size_t)(e->size < max ? e->size : max));
    free(e);
    update_signal(p);
    return 1;
}

static void flush_queue(port_t *p)
{
    uint8_t scratch[1];
    while (pop_event(p, scratch, 0))
        ;
}

/* Queues a 48-byte XLevent with the port's timestamp. */
static void push_xl_event(port_t *p, uint8_t *ev, int channel)
{
    ev[1] = (uint8_t)channel;
    put64(ev + 8, port_time(p));
    push_event(p, ev, XL_EVENT_SIZE);
}

/* Queues a CAN FD receive event (XLcanRxEvent, MEMORYMAP_CANFD) of the given size. */
static void push_fd_event(port_t *p, uint8_t *ev, uint16_t tag, int channel, int size)
{
    put32(ev, (uint32_t)size);
    put16(ev + 4, tag);
    ev[6] = (uint8_t)channel;
    put64(ev + 24, port_time(p));
    push_event(p, ev, size);
}

static void daio_measurement(port_t *p, int channel);

/* Events that the virtual hardware produces by itself are made when the queue is looked at. */
static void pump(port_t *p)
{
    uint64_t now = now_ns();
    if (p->timerRate && now >= p->nextTimer) {
        uint8_t ev[XL_EVENT_SIZE] = { XL_TIMER };
        push_xl_event(p, ev, first_channel(p->accessMask));
        p->nextTimer = now + p->timerRate;
    }
    if (p->measurementInterval && now >= p->nextMeasurement) {
        daio_measurement(p, first_channel(p->accessMask));
        p->nextMeasurement = now + p->measurementInterval;
    }
    update_signal(p);
}

static void close_port(port_t *p)
{
    flush_queue(p);
    if (p->notifyHandle >= 0)
        close(p->notifyHandle);
    memset(p, 0, sizeof *p);
}

XLstatus xlOpenDriver(void)
{
    if (driverOpenCount++ == 0) {
        init_channels();
        driverTimeBase = now_ns();
    }
    return XL_SUCCESS;
}

XLstatus xlCloseDriver(void)
{
    if (driverOpenCount > 0 && --driverOpenCount == 0)
        for (int i = 0; i < MAX_PORTS; i++)
            if (ports[i].open)
                close_port(&ports[i]);
    return XL_SUCCESS;
}

/* The channel table in the layout of MEMORYMAP_GENERAL: a 48-byte header, then 227-byte channels. */
XLstatus xlGetDriverConfig(uint8_t *config)
{
    memset(config, 0, CONFIG_SIZE);
    put32(config + 0, DRIVER_VERSION);
    put32(config + 4, CHANNEL_COUNT);
    for (int i = 0; i < CHANNEL_COUNT; i++) {
        uint8_t *ch = config + i * CHANNEL_SIZE;   /* the offsets below are MEMORYMAP_GENERAL's, for channel 0 */
        const channel_t *c = &channels[i];
        snprintf((char *)ch + 48, 32, "Virtual %s %d", busNameOfHwIndex[i / 2], i % 2 + 1);
        ch[80] = HWTYPE_VIRTUAL;
        ch[81] = (uint8_t)(i / 2);
        ch[82] = (uint8_t)(i % 2);
        ch[89] = (uint8_t)i;
        put64(ch + 90, 1ull << i);
        put32(ch + 98, c->busType == BUS_CAN ? 0x80000000u : 0);            /* CAN FD (ISO) capable */
        put32(ch + 102, c->busType | (c->busType << 16));                    /* compatible and active bus */
        put32(ch + 107, c->busType);
        put32(ch + 111, c->busType);
        if (c->busType == BUS_CAN) {
            put32(ch + 115, c->bitrate);
            ch[119] = c->sjw; ch[120] = c->tseg1; ch[121] = c->tseg2; ch[122] = c->sam; ch[123] = c->outputMode;
            ch[124] = c->sjwDbr; ch[125] = c->tseg1Dbr; ch[126] = c->tseg2Dbr;
            put32(ch + 127, c->dataBitrate);
        } else if (c->busType == BUS_FLEXRAY) {
            put32(ch + 115, FR_STATUS(c));
            put32(ch + 119, FR_CFG_MODE);
            put32(ch + 123, get32(c->frCluster + 4) ? get32(c->frCluster + 4) : 10000000);   /* the cluster's baudrate */
        } else if (c->busType == BUS_A429) {
            put16(ch + 115, (uint16_t)c->a429Direction);
            put32(ch + 119, c->a429Bitrate);
            if (c->a429Direction == A429_TX) {
                put32(ch + 123, c->a429Parity); put32(ch + 127, c->a429MinGap);
            } else {
                put32(ch + 123, c->a429MinBitrate); put32(ch + 127, c->a429MaxBitrate); put32(ch + 131, c->a429Parity);
                put32(ch + 135, c->a429MinGap); put32(ch + 139, c->a429AutoBaudrate);
            }
        }
        put32(ch + 147, DRIVER_VERSION);
        put32(ch + 151, 3);
        put32(ch + 195, 1000 + (uint32_t)i / 2);
        snprintf((char *)ch + 203, 32, "Virtual %s", busNameOfHwIndex[i / 2]);
    }
    return XL_SUCCESS;
}

/* No remote devices. */
XLstatus xlGetRemoteDriverConfig(uint8_t *config)
{
    memset(config, 0, CONFIG_SIZE);
    put32(config + 0, DRIVER_VERSION);
    return XL_SUCCESS;
}

static appl_config_t *find_appl_config(const char *appName, unsigned appChannel, unsigned busType)
{
    for (int i = 0; i < applConfigCount; i++)
        if (applConfigs[i].appChannel == appChannel && applConfigs[i].busType == busType
            && strncmp(applConfigs[i].name, appName, sizeof applConfigs[i].name - 1) == 0)
            return &applConfigs[i];
    return NULL;
}

XLstatus xlSetApplConfig(const char *appName, unsigned appChannel, unsigned hwType, unsigned hwIndex, unsigned hwChannel, unsigned busType)
{
    appl_config_t *a = find_appl_config(appName, appChannel, busType);
    if (a == NULL) {
        if (applConfigCount == (int)(sizeof applConfigs / sizeof applConfigs[0]))
            return XL_ERROR;
        a = &applConfigs[applConfigCount++];
        snprintf(a->name, sizeof a->name, "%s", appName);
        a->appChannel = appChannel;
        a->busType = busType;
    }
    a->hwType = hwType; a->hwIndex = hwIndex; a->hwChannel = hwChannel;
    return XL_SUCCESS;
}

XLstatus xlGetApplConfig(const char *appName, unsigned appChannel, unsigned *hwType, unsigned *hwIndex, unsigned *hwChannel, unsigned busType)
{
    const appl_config_t *a = find_appl_config(appName, appChannel, busType);
    if (a == NULL)
        return XL_ERROR;
    *hwType = a->hwType; *hwIndex = a->hwIndex; *hwChannel = a->hwChannel;
    return XL_SUCCESS;
}

int xlGetChannelIndex(int hwType, int hwIndex, int hwChannel)
{
    if (hwType != HWTYPE_VIRTUAL || hwIndex < 0 || hwIndex >= CHANNEL_COUNT / 2 || hwChannel < 0 || hwChannel > 1)
        return -1;
    return hwIndex * 2 + hwChannel;
}

XLaccess xlGetChannelMask(int hwType, int hwIndex, int hwChannel)
{
    int index = xlGetChannelIndex(hwType, hwIndex, hwChannel);
    return index < 0 ? 0 : 1ull << index;
}

XLstatus xlPopupHwConfig(const char *callSign, unsigned waitForFinish)
{
    (void)callSign; (void)waitForFinish;
    return XL_SUCCESS;
}

const char *xlGetErrorString(XLstatus status)
{
    static const struct { short code; const char *name; } names[] = {
        { 0, "XL_SUCCESS" }, { 1, "XL_PENDING" }, { 10, "XL_ERR_QUEUE_IS_EMPTY" }, { 11, "XL_ERR_QUEUE_IS_FULL" },
        { 12, "XL_ERR_TX_NOT_POSSIBLE" }, { 14, "XL_ERR_NO_LICENSE" }, { 101, "XL_ERR_WRONG_PARAMETER" },
        { 110, "XL_ERR_TWICE_REGISTER" }, { 111, "XL_ERR_INVALID_CHAN_INDEX" }, { 112, "XL_ERR_INVALID_ACCESS" },
        { 113, "XL_ERR_PORT_IS_OFFLINE" }, { 116, "XL_ERR_CHAN_IS_ONLINE" }, { 117, "XL_ERR_NOT_IMPLEMENTED" },
        { 118, "XL_ERR_INVALID_PORT" }, { 120, "XL_ERR_HW_NOT_READY" }, { 121, "XL_ERR_CMD_TIMEOUT" },
        { 129, "XL_ERR_HW_NOT_PRESENT" }, { 131, "XL_ERR_NOTIFY_ALREADY_ACTIVE" }, { 152, "XL_ERR_NO_RESOURCES" },
        { 153, "XL_ERR_WRONG_CHIP_TYPE" }, { 154, "XL_ERR_WRONG_COMMAND" }, { 155, "XL_ERR_INVALID_HANDLE" },
        { 157, "XL_ERR_RESERVED_NOT_ZERO" }, { 158, "XL_ERR_INIT_ACCESS_MISSING" }, { 201, "XL_ERR_CANNOT_OPEN_DRIVER" },
        { 202, "XL_ERR_WRONG_BUS_TYPE" }, { 203, "XL_ERR_DLL_NOT_FOUND" }, { 204, "XL_ERR_INVALID_CHANNEL_MASK" },
        { 205, "XL_ERR_NOT_SUPPORTED" }, { 210, "XL_ERR_CONNECTION_BROKEN" }, { 211, "XL_ERR_CONNECTION_CLOSED" },
        { 212, "XL_ERR_INVALID_STREAM_NAME" }, { 213, "XL_ERR_CONNECTION_FAILED" }, { 214, "XL_ERR_STREAM_NOT_FOUND" },
        { 215, "XL_ERR_STREAM_NOT_CONNECTED" }, { 216, "XL_ERR_QUEUE_OVERRUN" }, { 255, "XL_ERROR" },
    };
    for (size_t i = 0; i < sizeof names / sizeof names[0]; i++)
        if (names[i].code == status)
            return names[i].name;
    return "XL_ERROR";
}

/* ---- ports, queues and time ---- */

XLstatus xlOpenPort(int *portHandle, const char *userName, XLaccess accessMask, XLaccess *permissionMask,
                    unsigned rxQueueSize, unsigned interfaceVersion, unsigned busType)
{
    (void)userName;
    XLaccess channelsOfPort = accessMask & bus_mask(busType);
    int free = 0;
    while (free < MAX_PORTS && ports[free].open)
        free++;
    *portHandle = -1;
    if (channelsOfPort == 0 || free == MAX_PORTS)
        return XL_ERR_INVALID_CHANNEL_MASK;
    XLaccess initHeld = 0;
    for (int i = 0; i < MAX_PORTS; i++)
        if (ports[i].open)
            initHeld |= ports[i].initMask;
    port_t *p = &ports[free];
    memset(p, 0, sizeof *p);
    p->open = 1;
    p->busType = busType;
    p->interfaceVersion = interfaceVersion;
    p->accessMask = channelsOfPort;
    p->initMask = *permissionMask & channelsOfPort & ~initHeld;
    p->rxQueueSize = rxQueueSize;
    p->notifyHandle = -1;
    p->timeBase = driverTimeBase;
    *permissionMask = p->initMask;
    *portHandle = free;
    return XL_SUCCESS;
}

XLstatus xlClosePort(int portHandle)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    close_port(p);
    return XL_SUCCESS;
}

XLstatus xlActivateChannel(int portHandle, XLaccess accessMask, unsigned busType, unsigned flags)
{
    (void)busType;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    if ((accessMask & p->accessMask) == 0)
        return XL_ERR_INVALID_ACCESS;
    p->activeMask |= accessMask & p->accessMask;
    if (flags & XL_ACTIVATE_RESET_CLOCK)
        p->timeBase = now_ns();
    return XL_SUCCESS;
}

XLstatus xlDeactivateChannel(int portHandle, XLaccess accessMask)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    p->activeMask &= ~accessMask;
    return XL_SUCCESS;
}

XLstatus xlSetNotification(int portHandle, int *handle, int queueLevel)
{
    (void)queueLevel;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    if (p->notifyHandle < 0) {
        p->notifyHandle = timerfd_create(CLOCK_MONOTONIC, TFD_NONBLOCK);
        update_signal(p);
    }
    *handle = p->notifyHandle;
    return XL_SUCCESS;
}

XLstatus xlFlushReceiveQueue(int portHandle)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    flush_queue(p);
    return XL_SUCCESS;
}

XLstatus xlGetReceiveQueueLevel(int portHandle, int *level)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    pump(p);
    *level = (int)p->queuedEvents;
    return XL_SUCCESS;
}

XLstatus xlReceive(int portHandle, unsigned *eventCount, uint8_t *events)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    pump(p);
    unsigned n = 0;
    while (n < *eventCount && pop_event(p, events + n * XL_EVENT_SIZE, XL_EVENT_SIZE))
        n++;
    *eventCount = n;
    return n ? XL_SUCCESS : XL_ERR_QUEUE_IS_EMPTY;
}

XLstatus xlSetTimerRate(int portHandle, unsigned timerRate)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    p->timerRate = timerRate;
    p->nextTimer = now_ns() + timerRate;
    update_signal(p);
    return XL_SUCCESS;
}

XLstatus xlSetTimerRateAndChannel(int portHandle, XLaccess *timerChannelMask, unsigned *timerRate)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    *timerChannelMask &= p->accessMask;
    return xlSetTimerRate(portHandle, *timerRate);
}

XLstatus xlResetClock(int portHandle)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    p->timeBase = now_ns();
    return XL_SUCCESS;
}

XLstatus xlGetSyncTime(int portHandle, uint64_t *time)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    *time = port_time(p);
    return XL_SUCCESS;
}

XLstatus xlGenerateSyncPulse(int portHandle, XLaccess accessMask)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    XLaccess bus = bus_mask(p->busType);
    if ((accessMask & p->accessMask) == 0)
        return XL_ERR_INVALID_ACCESS;
    for (int i = 0; i < MAX_PORTS; i++) {
        port_t *q = &ports[i];
        if (!q->open || (q->activeMask & bus) == 0)
            continue;
        uint8_t ev[XL_EVENT_SIZE] = { XL_SYNC_PULSE };
        int channel = first_channel(q->activeMask & bus), ours = q == p;   /* our own pulse or an external one */
        if (q->interfaceVersion >= XL_INTERFACE_VERSION_V4) {
            ev[0] = 0;
            put32(ev + 32, (uint32_t)ours);
            put64(ev + 40, port_time(q));
            push_fd_event(q, ev, XL_SYNC_PULSE, channel, XL_EVENT_SIZE);
        } else {
            ev[16] = (uint8_t)ours;
            put64(ev + 17, port_time(q));
            push_xl_event(q, ev, channel);
        }
    }
    return XL_SUCCESS;
}

XLstatus xlSetGlobalTimeSync(unsigned newValue, unsigned *previousValue)
{
    *previousValue = globalTimeSync;
    if (newValue != 0)
        globalTimeSync = newValue;
    return XL_SUCCESS;
}

/* The event's name, channel and time, then its content from the offsets of MEMORYMAP_CANLIN and MEMORYMAP_DAIO. */
const char *xlGetEventString(const uint8_t *ev)
{
    static char text[256];
    static const char *tags[] = { [XL_RECEIVE_MSG] = "RX_MSG", [XL_CHIP_STATE] = "CHIP_STATE", [XL_TIMER] = "TIMER",
                                  [XL_TRANSMIT_MSG] = "TX_MSG", [XL_SYNC_PULSE] = "SYNC_PULSE", [XL_LIN_MSG] = "LIN_MSG",
                                  [XL_LIN_NOANS] = "LIN_NOANS", [XL_LIN_WAKEUP] = "LIN_WAKEUP", [XL_LIN_SLEEP] = "LIN_SLEEP",
                                  [XL_RECEIVE_DAIO_DATA] = "DAIO_DATA", [XL_RECEIVE_DAIO_PIGGY] = "DAIO_PIGGY" };
    uint8_t tag = ev[0];
    const char *name = tag < sizeof tags / sizeof tags[0] && tags[tag] ? tags[tag] : "EVENT";
    int n = 0;
#define ADD(...) (n += snprintf(text + n, sizeof text - (size_t)n, __VA_ARGS__))
    ADD("%s tag=0x%02X c=%u, t=%llu", name, tag, ev[1], (unsigned long long)get64(ev + 8));
    if (tag == XL_RECEIVE_MSG || tag == XL_TRANSMIT_MSG) {
        unsigned dlc = get16(ev + 22);
        ADD(", id=%X l=%u, ", get32(ev + 16), dlc);
        for (unsigned i = 0; i < dlc && i < 8; i++)
            ADD("%02X", ev[32 + i]);
        ADD(" flags=0x%X", get16(ev + 20));
    } else if (tag == XL_CHIP_STATE) {
        ADD(", busStatus=0x%02X, txErr=%u, rxErr=%u", ev[16], ev[17], ev[18]);
    } else if (tag == XL_LIN_MSG) {
        ADD(", id=%02X l=%u, ", ev[16], ev[17]);
        for (unsigned i = 0; i < ev[17] && i < 8; i++)
            ADD("%02X", ev[20 + i]);
        ADD(" crc=%02X", ev[28]);
    } else if (tag == XL_LIN_NOANS) {
        ADD(", id=%02X", ev[16]);
    } else if (tag == XL_LIN_WAKEUP || tag == XL_LIN_SLEEP) {
        ADD(", flag=0x%02X", ev[16]);
    } else if (tag == XL_RECEIVE_DAIO_DATA) {
        ADD(", digital mask=0x%02X value=0x%02X, analog mask=0x%02X values=%u %u %u %u", ev[22], ev[23], ev[24],
            get16(ev + 26), get16(ev + 28), get16(ev + 30), get16(ev + 32));
    } else if (tag == XL_RECEIVE_DAIO_PIGGY && get32(ev + 16) == XL_DAIO_EVT_ID_DIGITAL) {
        ADD(", digital=0x%X", get32(ev + 24));
    } else if (tag == XL_RECEIVE_DAIO_PIGGY) {
        ADD(", analog=%u %u %u %u", get32(ev + 24), get32(ev + 28), get32(ev + 32), get32(ev + 36));
    }
#undef ADD
    return text;
}

/* ---- CAN ---- */

/* Init access of the port on every channel of mask, or the status that says it is missing. */
static XLstatus check_init(const port_t *p, XLaccess mask)
{
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    if ((mask & p->accessMask) == 0)
        return XL_ERR_INVALID_ACCESS;
    return (mask & p->accessMask & ~p->initMask) ? XL_ERR_INIT_ACCESS_MISSING : XL_SUCCESS;
}

/* The body of a setting call: runs `body` for each channel c of the port in mask. */
#define FOR_PORT_CHANNELS(portHandle, mask, body) \
    port_t *p = get_port(portHandle); \
    if (p == NULL) \
        return XL_ERR_INVALID_PORT; \
    FOR_CHANNELS(mask, body)

/* The same for a setting that needs init access on every channel of mask. */
#define FOR_INIT_CHANNELS(portHandle, mask, body) \
    port_t *p = get_port(portHandle); \
    XLstatus status = check_init(p, mask); \
    if (status != XL_SUCCESS) \
        return status; \
    FOR_CHANNELS(mask, body)

#define FOR_CHANNELS(mask, body) \
    for (int i = 0; i < CHANNEL_COUNT; i++) \
        if ((mask) & p->accessMask & (1ull << i)) { channel_t *c = &channels[i]; body; } \
    return XL_SUCCESS;

static int can_accepts(const channel_t *c, uint32_t id)
{
    if (id & XL_CAN_EXT_MSG_ID)
        return ((id ^ c->extCode) & c->extMask & 0x1FFFFFFFu) == 0;
    return id < 0x800 && !(c->stdClosed[id / 8] & (1 << (id % 8)));
}

static void can_open_std(channel_t *c, uint32_t first, uint32_t last, int open)
{
    for (uint32_t id = first; id <= last && id < 0x800; id++) {
        if (open) c->stdClosed[id / 8] &= (uint8_t)~(1 << (id % 8));
        else c->stdClosed[id / 8] |= (uint8_t)(1 << (id % 8));
    }
}

/* A CAN or CAN FD frame on the bus. */
typedef struct {
    uint32_t id, fdFlags;                          /* fdFlags: XL_CAN_TXMSG_FLAG_... / XL_CAN_RXMSG_FLAG_... */
    uint16_t flags;                                /* XL_CAN_MSG_FLAG_... of a classic frame */
    uint8_t dlc, data[64];
} can_frame_t;

static int can_data_length(uint8_t dlc)
{
    static const uint8_t lengths[16] = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };
    return lengths[dlc & 0x0F];
}

/* The frame as the port reads it: an XLcanRxEvent for a CAN FD (version 4) port, else an XLevent. */
static void can_queue_frame(port_t *p, int channel, const can_frame_t *f, uint16_t fdTag, uint16_t flag)
{
    if (p->interfaceVersion >= XL_INTERFACE_VERSION_V4) {
        uint8_t ev[XL_CAN_MAX_RX_EVENT_SIZE] = { 0 };
        int length = can_data_length(f->dlc);
        put32(ev + 32, f->id);
        put32(ev + 36, f->fdFlags);
        ev[58] = f->dlc;
        memcpy(ev + 64, f->data, (size_t)length);
        push_fd_event(p, ev, fdTag, channel, 64 + length);
    } else if (!(f->fdFlags & XL_CAN_MSGFLAG_EDL)) {
        uint8_t ev[XL_EVENT_SIZE] = { XL_RECEIVE_MSG };
        put32(ev + 16, f->id);
        put16(ev + 20, f->flags | flag);
        put16(ev + 22, f->dlc);
        memcpy(ev + 32, f->data, 8);
        push_xl_event(p, ev, channel);
    }
}

/* Puts a frame from channel `from` of port `sender` on the bus. */
static void can_deliver(port_t *sender, int from, const can_frame_t *f)
{
    if (channels[from].outputMode != XL_OUTPUT_MODE_NORMAL)
        return;
    if (sender->txRequests && sender->interfaceVersion < XL_INTERFACE_VERSION_V4)
        can_queue_frame(sender, from, f, 0, XL_CAN_MSG_FLAG_TX_REQUEST);
    if (sender->txReceipts)
        can_queue_frame(sender, from, f, XL_CAN_EV_TAG_TX_OK, XL_CAN_MSG_FLAG_TX_COMPLETED);
    XLaccess bus = bus_mask(BUS_CAN);
    for (int i = 0; i < MAX_PORTS; i++) {
        port_t *q = &ports[i];
        if (!q->open || q == sender || (q->noErrorFrames && (f->flags & XL_CAN_MSG_FLAG_ERROR_FRAME)))
            continue;
        XLaccess receivers = q->activeMask & bus & ~(1ull << from);
        for (int r = 0; r < CHANNEL_COUNT; r++)
            if ((receivers & (1ull << r)) && can_accepts(&channels[r], f->id))
                can_queue_frame(q, r, f, XL_CAN_EV_TAG_RX_OK, 0);
    }
}

/* Sends `count` frames of `size` bytes each that read() turns into can_frame_t; the number sent comes back. */
static XLstatus can_transmit(int portHandle, XLaccess accessMask, unsigned *count, const uint8_t *events, int size,
                             int (*read)(const uint8_t *, can_frame_t *))
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    XLaccess senders = accessMask & p->activeMask & bus_mask(BUS_CAN);
    if (senders == 0)
        return XL_ERR_PORT_IS_OFFLINE;
    unsigned sent = 0;
    for (unsigned i = 0; i < *count; i++) {
        can_frame_t f = { 0 };
        if (!read(events + i * size, &f))
            continue;
        for (int c = 0; c < CHANNEL_COUNT; c++)
            if (senders & (1ull << c))
                can_deliver(p, c, &f);
        sent++;
    }
    *count = sent;
    return XL_SUCCESS;
}

/* An XLevent (MEMORYMAP_CANLIN) with tag XL_TRANSMIT_MSG. */
static int can_read_classic(const uint8_t *tx, can_frame_t *f)
{
    f->id = get32(tx + 16);
    f->flags = get16(tx + 20);
    f->dlc = (uint8_t)get16(tx + 22);
    memcpy(f->data, tx + 32, 8);
    return tx[0] == XL_TRANSMIT_MSG;
}

/* An XLcanTxEvent (MEMORYMAP_CANFD) with tag XL_CAN_EV_TAG_TX_MSG. */
static int can_read_fd(const uint8_t *tx, can_frame_t *f)
{
    f->id = get32(tx + 8);
    f->fdFlags = get32(tx + 12);
    f->flags = (uint16_t)(f->fdFlags & XL_CAN_MSG_FLAG_REMOTE_FRAME);   /* RTR has the same bit in both */
    f->dlc = tx[16];
    memcpy(f->data, tx + 24, (size_t)can_data_length(f->dlc));
    return get16(tx) == XL_CAN_EV_TAG_TX_MSG;
}

XLstatus xlCanTransmit(int portHandle, XLaccess accessMask, unsigned *messageCount, const uint8_t *events)
{
    return can_transmit(portHandle, accessMask, messageCount, events, XL_EVENT_SIZE, can_read_classic);
}

XLstatus xlCanTransmitEx(int portHandle, XLaccess accessMask, unsigned msgCount, unsigned *messageCountSent, const uint8_t *events)
{
    *messageCountSent = msgCount;
    return can_transmit(portHandle, accessMask, messageCountSent, events, XL_CANFD_TX_EVENT_SIZE, can_read_fd);
}

XLstatus xlCanReceive(int portHandle, uint8_t *event)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    pump(p);
    return pop_event(p, event, XL_CAN_MAX_RX_EVENT_SIZE) ? XL_SUCCESS : XL_ERR_QUEUE_IS_EMPTY;
}

const char *xlCanGetEventString(const uint8_t *ev)
{
    static char text[320];
    uint16_t tag = get16(ev + 4);
    const char *name = tag == XL_CAN_EV_TAG_RX_OK ? "RX_OK" : tag == XL_CAN_EV_TAG_TX_OK ? "TX_OK"
                     : tag == XL_CAN_EV_TAG_CHIP_STATE ? "CHIP_STATE" : "EVENT";
    int n = snprintf(text, sizeof text, "%s tag=0x%04X c=%u, t=%llu", name, tag, ev[6], (unsigned long long)get64(ev + 24));
    if (tag == XL_CAN_EV_TAG_RX_OK || tag == XL_CAN_EV_TAG_TX_OK) {
        n += snprintf(text + n, sizeof text - (size_t)n, ", id=%X l=%u, ", get32(ev + 32), ev[58]);
        for (int i = 0; i < can_data_length(ev[58]); i++)
            n += snprintf(text + n, sizeof text - (size_t)n, "%02X", ev[64 + i]);
    }
    return text;
}

XLstatus xlCanFlushTransmitQueue(int portHandle, XLaccess accessMask)
{
    (void)accessMask;
    return get_port(portHandle) ? XL_SUCCESS : XL_ERR_INVALID_PORT;
}

XLstatus xlCanRequestChipState(int portHandle, XLaccess accessMask)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    for (int c = 0; c < CHANNEL_COUNT; c++) {
        if (p->noChipStates || !(accessMask & p->accessMask & (1ull << c)))
            continue;
        uint8_t ev[XL_EVENT_SIZE] = { XL_CHIP_STATE };   /* tx and rx error counters 0 */
        if (p->interfaceVersion >= XL_INTERFACE_VERSION_V4) {
            ev[0] = 0;
            ev[32] = XL_CHIPSTAT_ERROR_ACTIVE;
            push_fd_event(p, ev, XL_CAN_EV_TAG_CHIP_STATE, c, 40);
        } else {
            ev[16] = XL_CHIPSTAT_ERROR_ACTIVE;
            push_xl_event(p, ev, c);
        }
    }
    return XL_SUCCESS;
}

/* ---- CAN channel setup and acceptance filter ---- */

/* Applies the bus params to every channel of the port in mask, once init access is checked. */
static XLstatus can_set_params(int portHandle, XLaccess mask, uint32_t bitrate, int sjw, int tseg1, int tseg2, int sam)
{
    FOR_INIT_CHANNELS(portHandle, mask,
        c->bitrate = bitrate;
        c->dataBitrate = 0;
        if (sjw >= 0) {
            c->sjw = (uint8_t)sjw; c->tseg1 = (uint8_t)tseg1; c->tseg2 = (uint8_t)tseg2; c->sam = (uint8_t)sam;
        })
}

XLstatus xlCanSetChannelBitrate(int portHandle, XLaccess accessMask, unsigned bitrate)
{
    return can_set_params(portHandle, accessMask, bitrate, -1, 0, 0, 0);
}

XLstatus xlCanSetChannelParams(int portHandle, XLaccess accessMask, const uint8_t *chipParams)
{
    return can_set_params(portHandle, accessMask, get32(chipParams), chipParams[4], chipParams[5], chipParams[6], chipParams[7]);
}

/* BTR0/BTR1 of an SJA1000 at 16 MHz: a time quantum is (BRP + 1) / 8 MHz, a bit 1 + TSEG1 + TSEG2 quanta. */
XLstatus xlCanSetChannelParamsC200(int portHandle, XLaccess accessMask, uint8_t btr0, uint8_t btr1)
{
    int brp = (btr0 & 0x3F) + 1, sjw = (btr0 >> 6) + 1;
    int tseg1 = (btr1 & 0x0F) + 1, tseg2 = ((btr1 >> 4) & 0x07) + 1, sam = (btr1 & 0x80) ? 3 : 1;
    return can_set_params(portHandle, accessMask, 8000000u / (uint32_t)(brp * (1 + tseg1 + tseg2)), sjw, tseg1, tseg2, sam);
}


XLstatus xlCanSetChannelMode(int portHandle, XLaccess accessMask, unsigned tx, unsigned txRq)
{
    (void)accessMask;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    p->txReceipts = tx;
    p->txRequests = txRq;
    return XL_SUCCESS;
}

XLstatus xlCanSetReceiveMode(int portHandle, uint8_t errorFrame, uint8_t chipState)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    p->noErrorFrames = errorFrame;
    p->noChipStates = chipState;
    return XL_SUCCESS;
}

/* Virtual hardware has no transceiver line mode. */
XLstatus xlCanSetChannelTransceiver(int portHandle, XLaccess accessMask, int type, int lineMode, int resNet)
{
    (void)accessMask; (void)type; (void)lineMode; (void)resNet;
    return get_port(portHandle) ? XL_SUCCESS : XL_ERR_INVALID_PORT;
}

XLstatus xlCanSetChannelOutput(int portHandle, XLaccess accessMask, int mode)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->outputMode = (uint8_t)mode)
}

XLstatus xlCanSetChannelAcceptance(int portHandle, XLaccess accessMask, unsigned code, unsigned mask, unsigned idRange)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        if (idRange == XL_CAN_EXT) { c->extCode = code; c->extMask = mask; }
        else for (uint32_t id = 0; id < 0x800; id++) can_open_std(c, id, id, (id & mask) == (code & mask)))
}

XLstatus xlCanAddAcceptanceRange(int portHandle, XLaccess accessMask, unsigned first, unsigned last)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, can_open_std(c, first, last, 1))
}

XLstatus xlCanRemoveAcceptanceRange(int portHandle, XLaccess accessMask, unsigned first, unsigned last)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, can_open_std(c, first, last, 0))
}

XLstatus xlCanResetAcceptance(int portHandle, XLaccess accessMask, unsigned idRange)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        if (idRange == XL_CAN_EXT) c->extMask = 0;
        else can_open_std(c, 0, 0x7FF, 1))
}

/* ---- CAN FD ---- */

/* The 40-byte XLcanFdConf: arbitration phase, then data phase (bitrate, sjw, tseg1, tseg2 as 4-byte fields). */
XLstatus xlCanFdSetConfiguration(int portHandle, XLaccess accessMask, const uint8_t *conf)
{
    FOR_INIT_CHANNELS(portHandle, accessMask,
        c->bitrate = get32(conf);
        c->sjw = (uint8_t)get32(conf + 4); c->tseg1 = (uint8_t)get32(conf + 8); c->tseg2 = (uint8_t)get32(conf + 12);
        c->dataBitrate = get32(conf + 16);
        c->sjwDbr = (uint8_t)get32(conf + 20); c->tseg1Dbr = (uint8_t)get32(conf + 24); c->tseg2Dbr = (uint8_t)get32(conf + 28))
}

/* ---- LIN ---- */

#define XL_LIN_MASTER 1
#define XL_LIN_CALC_CHECKSUM 0x0100
#define XL_LIN_CALC_CHECKSUM_ENHANCED 0x0200
#define XL_LIN_MSGFLAG_TX 0x40
#define XL_LIN_WAKUP_INTERNAL 1
#define XL_LIN_SET_SLEEPMODE 1

typedef struct { unsigned LINMode, baudrate, LINVersion, reserved; } XLlinStatPar;

/* Channels of the LIN bus that some port holds active. */
static XLaccess lin_active(void)
{
    XLaccess active = 0;
    for (int i = 0; i < MAX_PORTS; i++)
        if (ports[i].open)
            active |= ports[i].activeMask & bus_mask(BUS_LIN);
    return active;
}

/* Queues a LIN event for each active LIN channel of every port but `except`; `tx` marks the channel that sent it. */
static void lin_broadcast(const port_t *except, uint8_t *ev, int tx)
{
    for (int i = 0; i < MAX_PORTS; i++) {
        port_t *q = &ports[i];
        if (!q->open || q == except)
            continue;
        for (int r = 0; r < CHANNEL_COUNT; r++) {
            if (!(q->activeMask & bus_mask(BUS_LIN) & (1ull << r)))
                continue;
            put16(ev + 18, r == tx ? XL_LIN_MSGFLAG_TX : 0);
            push_xl_event(q, ev, r);
        }
    }
}

/* The protected identifier: the id with its parity bits P0 (bit 6) and P1 (bit 7). */
static uint8_t lin_protected_id(uint8_t id)
{
    int b[6];
    for (int i = 0; i < 6; i++)
        b[i] = (id >> i) & 1;
    return (uint8_t)((id & 0x3F) | ((b[0] ^ b[1] ^ b[2] ^ b[4]) << 6) | ((!(b[1] ^ b[3] ^ b[4] ^ b[5])) << 7));
}

/* Classic checksum: the inverted 8-bit sum with carry of the data; enhanced adds the protected id. */
static uint8_t lin_checksum(uint8_t id, const uint8_t *data, int dlc, int enhanced)
{
    unsigned sum = enhanced ? lin_protected_id(id) : 0;
    for (int i = 0; i < dlc; i++) {
        sum += data[i];
        if (sum > 0xFF)
            sum -= 0xFF;
    }
    return (uint8_t)~sum;
}

XLstatus xlLinSetChannelParams(int portHandle, XLaccess accessMask, XLlinStatPar statPar)
{
    FOR_INIT_CHANNELS(portHandle, accessMask,
        c->linMode = statPar.LINMode; c->linBaudrate = statPar.baudrate; c->linVersion = statPar.LINVersion)
}

XLstatus xlLinSetDLC(int portHandle, XLaccess accessMask, const uint8_t *dlc)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, memcpy(c->linDlc, dlc, sizeof c->linDlc))
}

XLstatus xlLinSetChecksum(int portHandle, XLaccess accessMask, const uint8_t *checksum)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, memcpy(c->linChecksum, checksum, sizeof c->linChecksum))
}

XLstatus xlLinSetSlave(int portHandle, XLaccess accessMask, uint8_t linId, const uint8_t *data, uint8_t dlc, uint16_t checksum)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        c->linResponse[linId & 0x3F].on = 1;
        c->linResponse[linId & 0x3F].dlc = dlc > 8 ? 8 : dlc;
        memcpy(c->linResponse[linId & 0x3F].data, data, c->linResponse[linId & 0x3F].dlc);
        c->linResponse[linId & 0x3F].checksum = checksum)
}

XLstatus xlLinSwitchSlave(int portHandle, XLaccess accessMask, uint8_t linId, unsigned mode)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->linResponse[linId & 0x3F].on = mode != 0)
}

/* The master sends the header; an active slave response on the bus answers it. */
XLstatus xlLinSendRequest(int portHandle, XLaccess accessMask, uint8_t linId, unsigned flags)
{
    (void)flags;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    XLaccess senders = accessMask & p->activeMask & bus_mask(BUS_LIN);
    if (senders == 0)
        return XL_ERR_PORT_IS_OFFLINE;
    int master = first_channel(senders);
    if (channels[master].linMode != XL_LIN_MASTER)
        return XL_ERR_NOT_SUPPORTED;
    uint8_t id = linId & 0x3F, ev[XL_EVENT_SIZE] = { XL_LIN_NOANS };
    ev[16] = id;
    for (int s = 0; s < CHANNEL_COUNT; s++) {
        if (!(lin_active() & (1ull << s)) || !channels[s].linResponse[id].on)
            continue;
        const uint8_t *data = channels[s].linResponse[id].data;
        int dlc = channels[s].linResponse[id].dlc;
        uint16_t checksum = channels[s].linResponse[id].checksum;
        ev[0] = XL_LIN_MSG;
        ev[17] = (uint8_t)dlc;
        memcpy(ev + 20, data, (size_t)dlc);
        ev[28] = (checksum & (XL_LIN_CALC_CHECKSUM | XL_LIN_CALC_CHECKSUM_ENHANCED))
               ? lin_checksum(id, data, dlc, checksum & XL_LIN_CALC_CHECKSUM_ENHANCED) : (uint8_t)checksum;
        break;
    }
    lin_broadcast(NULL, ev, master);
    return XL_SUCCESS;
}

XLstatus xlLinWakeUp(int portHandle, XLaccess accessMask)
{
    (void)accessMask;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    uint8_t ev[XL_EVENT_SIZE] = { XL_LIN_WAKEUP, [16] = XL_LIN_WAKUP_INTERNAL };
    lin_broadcast(p, ev, -1);
    return XL_SUCCESS;
}

XLstatus xlLinSetSleepMode(int portHandle, XLaccess accessMask, unsigned flags, uint8_t linId)
{
    (void)accessMask; (void)flags; (void)linId;
    if (get_port(portHandle) == NULL)
        return XL_ERR_INVALID_PORT;
    uint8_t ev[XL_EVENT_SIZE] = { XL_LIN_SLEEP, [16] = XL_LIN_SET_SLEEPMODE };
    lin_broadcast(NULL, ev, -1);
    return XL_SUCCESS;
}

/* ---- FlexRay ---- */

#define FR_CLUSTER_SIZE 316
#define FR_EVENT_SIZE 512
#define XL_FR_CHANNEL_A 0x0001
enum { XL_FR_RX_FRAME = 0x81, XL_FR_TX_FRAME = 0x82, XL_FR_TXACK_FRAME = 0x83, XL_FR_SYMBOL_WINDOW = 0x86, XL_FR_SPY_FRAME = 0x8E };
enum { XL_FR_FILTER_BLOCK = 1 };

/* Queues a FlexRay event (MEMORYMAP_FR) whose tag data takes `dataSize` bytes. */
static void push_fr_event(port_t *p, uint8_t *ev, uint16_t tag, int channel, int dataSize)
{
    put32(ev, (uint32_t)(32 + dataSize));
    put16(ev + 4, tag);
    put16(ev + 6, (uint16_t)channel);
    put16(ev + 12, XL_FR_CHANNEL_A);
    put64(ev + 16, port_time(p));
    put64(ev + 24, port_time(p));
    push_event(p, ev, 32 + dataSize);
}

/* The FlexRay cycle (0..63) the virtual bus is in: one cycle each 5 ms. */
static uint8_t fr_cycle(void)
{
    return (uint8_t)(now_ns() / 5000000 % 64);
}

/* The channel of the port that a FlexRay call addresses. */
static channel_t *fr_channel(int portHandle, XLaccess accessMask)
{
    port_t *p = get_port(portHandle);
    XLaccess mask = p ? accessMask & p->accessMask & bus_mask(BUS_FLEXRAY) : 0;
    return mask ? &channels[first_channel(mask)] : NULL;
}

XLstatus xlFrSetConfiguration(int portHandle, XLaccess accessMask, const uint8_t *clusterConfig)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, memcpy(c->frCluster, clusterConfig, FR_CLUSTER_SIZE); c->frConfigured = 1)
}

/* The 348-byte XLfrChannelConfig: status, cfgMode, six reserved, then the cluster configuration at 32. */
XLstatus xlFrGetChannelConfiguration(int portHandle, XLaccess accessMask, uint8_t *channelConfig)
{
    channel_t *c = fr_channel(portHandle, accessMask);
    if (c == NULL)
        return XL_ERR_INVALID_ACCESS;
    memset(channelConfig, 0, 32);
    put32(channelConfig, FR_STATUS(c));
    put32(channelConfig + 4, FR_CFG_MODE);
    memcpy(channelConfig + 32, c->frCluster, FR_CLUSTER_SIZE);
    return XL_SUCCESS;
}

XLstatus xlFrSetMode(int portHandle, XLaccess accessMask, const uint8_t *frMode)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->frMode = get32(frMode); c->frStartup = get32(frMode + 4))
}

XLstatus xlFrInitStartupAndSync(int portHandle, XLaccess accessMask, const uint8_t *event)
{
    (void)event;
    FOR_PORT_CHANNELS(portHandle, accessMask, c->frStarted = 1)
}

XLstatus xlFrActivateSpy(int portHandle, XLaccess accessMask, unsigned mode)
{
    (void)accessMask;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    p->frSpy = mode != 0;
    return XL_SUCCESS;
}

/* Virtual hardware has no transceiver and no symbol window timing to set up. */
XLstatus xlFrSetTransceiverMode(int portHandle, XLaccess accessMask, unsigned frChannel, unsigned mode)
{
    (void)accessMask; (void)frChannel; (void)mode;
    return get_port(portHandle) ? XL_SUCCESS : XL_ERR_INVALID_PORT;
}

XLstatus xlFrSetupSymbolWindow(int portHandle, XLaccess accessMask, unsigned frChannel, unsigned symbolWindowMask)
{
    return xlFrSetTransceiverMode(portHandle, accessMask, frChannel, symbolWindowMask);
}

/* filterStatus (pass or block), filterTypeMask, filterFirstSlot, filterLastSlot, filterChannelMask. */
XLstatus xlFrSetAcceptanceFilter(int portHandle, XLaccess accessMask, const uint8_t *filter)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        for (uint32_t slot = get32(filter + 8); slot <= get32(filter + 12) && slot < 2048; slot++) {
            if (get32(filter) == XL_FR_FILTER_BLOCK) c->frSlotBlocked[slot / 8] |= (uint8_t)(1 << (slot % 8));
            else c->frSlotBlocked[slot / 8] &= (uint8_t)~(1 << (slot % 8));
        })
}

/* The XL_FR_TX_FRAME event: flags 32, slotID 34, payloadLength (words) 38, data from 44. */
XLstatus xlFrTransmit(int portHandle, XLaccess accessMask, const uint8_t *event)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    XLaccess senders = accessMask & p->activeMask & bus_mask(BUS_FLEXRAY);
    if (senders == 0)
        return XL_ERR_PORT_IS_OFFLINE;
    if (get16(event + 4) != XL_FR_TX_FRAME)
        return XL_ERR_WRONG_PARAMETER;
    int from = first_channel(senders);
    uint16_t slot = get16(event + 34);
    uint8_t words = event[38], cycle = fr_cycle();
    int length = words * 2 > 254 ? 254 : words * 2;
    uint8_t frame[FR_EVENT_SIZE] = { 0 };
    put16(frame + 32, get16(event + 32));
    put16(frame + 36, slot);
    frame[38] = cycle;
    frame[39] = words;
    memcpy(frame + 40, event + 44, (size_t)length);
    for (int i = 0; i < MAX_PORTS; i++) {
        port_t *q = &ports[i];
        if (!q->open)
            continue;
        XLaccess receivers = q->activeMask & bus_mask(BUS_FLEXRAY) & ~(1ull << from);
        for (int r = 0; r < CHANNEL_COUNT; r++) {
            if (q == p || !(receivers & (1ull << r)) || (channels[r].frSlotBlocked[slot / 8] & (1 << (slot % 8))))
                continue;
            uint8_t ev[FR_EVENT_SIZE];
            memcpy(ev, frame, sizeof ev);
            push_fr_event(q, ev, XL_FR_RX_FRAME, r, 8 + length);
        }
        if (q->frSpy && (q->activeMask & bus_mask(BUS_FLEXRAY))) {
            uint8_t spy[FR_EVENT_SIZE] = { 0 };
            put32(spy + 32, (uint32_t)(5 + length + 3));   /* header, payload and trailer bytes */
            put16(spy + 38, get16(event + 32));
            put16(spy + 40, slot);
            spy[44] = words;
            spy[45] = cycle;
            memcpy(spy + 52, event + 44, (size_t)length);
            push_fr_event(q, spy, XL_FR_SPY_FRAME, first_channel(q->activeMask & bus_mask(BUS_FLEXRAY)), 20 + length);
        }
    }
    push_fr_event(p, frame, XL_FR_TXACK_FRAME, from, 8 + length);
    return XL_SUCCESS;
}

XLstatus xlFrSendSymbolWindow(int portHandle, XLaccess accessMask, unsigned symbolWindow)
{
    (void)accessMask;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    for (int i = 0; i < MAX_PORTS; i++) {
        port_t *q = &ports[i];
        XLaccess active = q->activeMask & bus_mask(BUS_FLEXRAY);
        if (!q->open || q == p || active == 0)
            continue;
        uint8_t ev[48] = { 0 };
        put32(ev + 32, symbolWindow);
        ev[40] = fr_cycle();
        push_fr_event(q, ev, XL_FR_SYMBOL_WINDOW, first_channel(active), 16);
    }
    return XL_SUCCESS;
}

XLstatus xlSetTimerBaseNotify(int portHandle, int *handle)
{
    return xlSetNotification(portHandle, handle, 1);
}

XLstatus xlFrReceive(int portHandle, uint8_t *event)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    return pop_event(p, event, FR_EVENT_SIZE) ? XL_SUCCESS : XL_ERR_QUEUE_IS_EMPTY;
}

/* ---- Ethernet ---- */

#define ETH_CONFIG_SIZE 28
#define ETH_EVENT_SIZE 2080
#define ETH_RAW_DATA_SIZE_MAX 1598
enum { XL_ETH_EVENT_TAG_FRAMERX = 0x500, XL_ETH_EVENT_TAG_FRAMETX_ACK = 0x510, XL_ETH_EVENT_TAG_CONFIGRESULT = 0x530 };

/* Queues an Ethernet event (MEMORYMAP_ETH); its size counts the bytes after the 32-byte header. */
static void push_eth_event(port_t *p, uint8_t *ev, uint16_t tag, int channel, uint16_t userHandle, int dataSize)
{
    put32(ev, (uint32_t)dataSize);
    put16(ev + 4, tag);
    put16(ev + 6, (uint16_t)channel);
    put32(ev + 8, userHandle);
    put64(ev + 16, port_time(p));
    put64(ev + 24, port_time(p));
    push_event(p, ev, 32 + dataSize);
}

/* The Ethernet frame check sequence: CRC-32 (reflected polynomial 0xEDB88320) over the frame's bytes. */
static uint32_t eth_crc32(uint32_t crc, const uint8_t *bytes, int length)
{
    crc = ~crc;
    for (int i = 0; i < length; i++) {
        crc ^= bytes[i];
        for (int bit = 0; bit < 8; bit++)
            crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1)));
    }
    return ~crc;
}

XLstatus xlEthSetConfig(int portHandle, XLaccess accessMask, uint16_t userHandle, const uint8_t *config)
{
    port_t *p = get_port(portHandle);
    XLaccess mask = p ? accessMask & p->accessMask & bus_mask(BUS_ETHERNET) : 0;
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    for (int i = 0; i < CHANNEL_COUNT; i++)
        if (mask & (1ull << i)) {
            memcpy(channels[i].ethConfig, config, ETH_CONFIG_SIZE);
            uint8_t ev[36] = { 0 };                           /* result 0 */
            push_eth_event(p, ev, XL_ETH_EVENT_TAG_CONFIGRESULT, i, userHandle, 4);
        }
    return mask ? XL_SUCCESS : XL_ERR_INVALID_ACCESS;
}

XLstatus xlEthGetConfig(int portHandle, XLaccess accessMask, uint16_t userHandle, uint8_t *config)
{
    (void)userHandle;
    port_t *p = get_port(portHandle);
    XLaccess mask = p ? accessMask & p->accessMask & bus_mask(BUS_ETHERNET) : 0;
    if (mask == 0)
        return p ? XL_ERR_INVALID_ACCESS : XL_ERR_INVALID_PORT;
    memcpy(config, channels[first_channel(mask)].ethConfig, ETH_CONFIG_SIZE);
    return XL_SUCCESS;
}

/* The tx frame: frame id 0, flags 4, dataLen 8, dest MAC 28, source MAC 34, frame data from 40. */
XLstatus xlEthTransmit(int portHandle, XLaccess accessMask, uint16_t userHandle, const uint8_t *frame)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    XLaccess senders = accessMask & p->activeMask & bus_mask(BUS_ETHERNET);
    if (senders == 0)
        return XL_ERR_PORT_IS_OFFLINE;
    int from = first_channel(senders), length = get16(frame + 8);
    if (length > ETH_RAW_DATA_SIZE_MAX)
        return XL_ERR_WRONG_PARAMETER;
    /* tag data as received: frame id 32, dataLen 40, fcs 56, dest MAC 60, source MAC 66, frame data from 72 */
    uint8_t ev[ETH_EVENT_SIZE] = { 0 };
    put32(ev + 32, get32(frame));
    put16(ev + 40, (uint16_t)length);
    memcpy(ev + 60, frame + 28, 12);
    memcpy(ev + 72, frame + 40, (size_t)length);
    put32(ev + 56, eth_crc32(eth_crc32(0, frame + 28, 12), frame + 40, length));
    for (int i = 0; i < MAX_PORTS; i++) {
        port_t *q = &ports[i];
        XLaccess receivers = q->activeMask & bus_mask(BUS_ETHERNET) & ~(1ull << from);
        if (!q->open || q == p || receivers == 0)
            continue;
        uint8_t rx[ETH_EVENT_SIZE];
        memcpy(rx, ev, sizeof rx);
        push_eth_event(q, rx, XL_ETH_EVENT_TAG_FRAMERX, first_channel(receivers), 0, 40 + length);
    }
    put32(ev + 36, get32(frame + 4));                     /* the ack carries the flags where rx has frameDuration */
    push_eth_event(p, ev, XL_ETH_EVENT_TAG_FRAMETX_ACK, from, userHandle, 40 + length);
    return XL_SUCCESS;
}

XLstatus xlEthReceive(int portHandle, uint8_t *event)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    return pop_event(p, event, ETH_EVENT_SIZE) ? XL_SUCCESS : XL_ERR_QUEUE_IS_EMPTY;
}

/* Virtual hardware has no bypass relay and no status LED. */
XLstatus xlEthSetBypass(int portHandle, XLaccess accessMask, uint16_t userHandle, unsigned mode)
{
    (void)accessMask; (void)userHandle; (void)mode;
    return get_port(portHandle) ? XL_SUCCESS : XL_ERR_INVALID_PORT;
}

XLstatus xlEthTwinkleStatusLed(int portHandle, XLaccess accessMask, uint16_t userHandle)
{
    return xlEthSetBypass(portHandle, accessMask, userHandle, 0);
}

/* ---- ARINC 429 ---- */

#define A429_EVENT_SIZE 52
#define A429_MESSAGE_SIZE 24
#define XL_A429_EV_RX_ERROR_PARITY 1
enum { XL_A429_EV_TAG_TX_OK = 0x0600, XL_A429_EV_TAG_RX_OK = 0x0608, XL_A429_EV_TAG_RX_ERR = 0x0609 };

/* Queues an A429 event (the 52 bytes that Read_A429RxEvent reads). */
static void push_a429_event(port_t *p, uint8_t *ev, uint16_t tag, int channel, uint32_t userHandle)
{
    put32(ev, A429_EVENT_SIZE);
    put16(ev + 4, tag);
    ev[6] = (uint8_t)channel;
    put32(ev + 8, userHandle);
    put64(ev + 16, port_time(p));
    put64(ev + 24, port_time(p));
    push_event(p, ev, A429_EVENT_SIZE);
}

/* Direction 0, then TX: bitrate 4, parity 8, minGap 12; RX: bitrate 4, minBitrate 8, maxBitrate 12, parity 16,
   minGap 20, autoBaudrate 24. */
XLstatus xlA429SetChannelParams(int portHandle, XLaccess accessMask, const uint8_t *params)
{
    unsigned direction = get16(params);
    FOR_INIT_CHANNELS(portHandle, accessMask,
        c->a429Direction = direction;
        c->a429Bitrate = get32(params + 4);
        c->a429Parity = get32(params + (direction == A429_TX ? 8 : 16));
        c->a429MinGap = get32(params + (direction == A429_TX ? 12 : 20));
        c->a429MinBitrate = direction == A429_RX ? get32(params + 8) : 0;
        c->a429MaxBitrate = direction == A429_RX ? get32(params + 12) : 0;
        c->a429AutoBaudrate = direction == A429_RX ? get32(params + 24) : 0)
}

/* Each message: userHandle 0, label 16, parity 17 (0: the channel's), data 20; it reaches the active RX channels of the bus. */
XLstatus xlA429Transmit(int portHandle, XLaccess accessMask, unsigned msgCnt, unsigned *msgCntSent, const uint8_t *messages)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    XLaccess senders = accessMask & p->activeMask & bus_mask(BUS_A429);
    if (senders == 0)
        return XL_ERR_PORT_IS_OFFLINE;
    const channel_t *tx = &channels[first_channel(senders)];
    if (tx->a429Direction != A429_TX)
        return XL_ERR_WRONG_PARAMETER;
    uint32_t frameLength = tx->a429Bitrate ? (uint32_t)(32ull * 1000000000u / tx->a429Bitrate) : 0;   /* 32 bits, in ns */
    for (unsigned m = 0; m < msgCnt; m++) {
        const uint8_t *msg = messages + m * A429_MESSAGE_SIZE;
        uint8_t label = msg[16];
        uint32_t data = get32(msg + 20);
        unsigned parity = msg[17] ? msg[17] : tx->a429Parity;
        for (int i = 0; i < MAX_PORTS; i++) {
            port_t *q = &ports[i];
            for (int r = 0; r < CHANNEL_COUNT; r++) {
                if (!q->open || !(q->activeMask & bus_mask(BUS_A429) & (1ull << r)) || channels[r].a429Direction != A429_RX)
                    continue;
                uint8_t ev[A429_EVENT_SIZE] = { 0 };
                put32(ev + 32, frameLength);
                put32(ev + 36, tx->a429Bitrate);
                if (channels[r].a429Parity == parity) {
                    ev[40] = label;
                    put32(ev + 44, data);
                    push_a429_event(q, ev, XL_A429_EV_TAG_RX_OK, r, 0);
                } else {           /* bitLengthOfLastBit 40, errorPosition 44, errorReason 45, label 46, data 48 */
                    put32(ev + 40, tx->a429Bitrate ? 1000000000u / tx->a429Bitrate : 0);
                    ev[44] = 32;                                     /* the parity bit */
                    ev[45] = XL_A429_EV_RX_ERROR_PARITY;
                    ev[46] = label;
                    put32(ev + 48, data);
                    push_a429_event(q, ev, XL_A429_EV_TAG_RX_ERR, r, 0);
                }
            }
        }
        uint8_t ok[A429_EVENT_SIZE] = { 0 };
        put32(ok + 32, frameLength);
        put32(ok + 36, tx->a429Bitrate);
        ok[40] = label;
        put32(ok + 44, data);
        push_a429_event(p, ok, XL_A429_EV_TAG_TX_OK, first_channel(senders), get16(msg));
    }
    *msgCntSent = msgCnt;
    return XL_SUCCESS;
}

XLstatus xlA429Receive(int portHandle, uint8_t *event)
{
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    return pop_event(p, event, A429_EVENT_SIZE) ? XL_SUCCESS : XL_ERR_QUEUE_IS_EMPTY;
}

/* ---- DAIO (IOcab) and IOpiggy: virtual IO whose inputs read back what its outputs drive ---- */

#define XL_DAIO_DATA_VALUE_DIGITAL 0x0001
#define XL_DAIO_DATA_VALUE_ANALOG 0x0002
#define XL_DAIO_DATA_PWM 0x0010
#define XL_DAIO_PORT_TYPE_MASK_DIGITAL 1
#define XL_DAIO_PORT_TYPE_MASK_ANALOG 2

/* An XL_RECEIVE_DAIO_DATA event (MEMORYMAP_DAIO, packed) with the lines and the last values driven. */
static void daio_measurement(port_t *p, int channel)
{
    const channel_t *c = &channels[channel];
    uint8_t ev[XL_EVENT_SIZE] = { XL_RECEIVE_DAIO_DATA };
    put16(ev + 16, XL_DAIO_DATA_VALUE_DIGITAL | XL_DAIO_DATA_VALUE_ANALOG | XL_DAIO_DATA_PWM);
    ev[22] = (uint8_t)(c->digitalInputs | c->digitalOutputs);
    ev[23] = (uint8_t)c->digitalValue;
    ev[24] = (uint8_t)(c->analogInputs | c->analogOutputs);
    for (int i = 0; i < 4; i++)
        put16(ev + 26 + 2 * i, (uint16_t)c->analogValue[i]);
    put32(ev + 34, c->pwmFrequency);
    put16(ev + 38, (uint16_t)c->pwmValue);
    push_xl_event(p, ev, channel);
}

XLstatus xlDAIOSetDigitalParameters(int portHandle, XLaccess accessMask, unsigned inputMask, unsigned outputMask)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->digitalInputs = inputMask; c->digitalOutputs = outputMask)
}

XLstatus xlDAIOSetAnalogParameters(int portHandle, XLaccess accessMask, unsigned inputMask, unsigned outputMask, unsigned highRangeMask)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->analogInputs = inputMask; c->analogOutputs = outputMask; c->analogHighRange = highRangeMask)
}

XLstatus xlDAIOSetDigitalOutput(int portHandle, XLaccess accessMask, unsigned outputMask, unsigned valuePattern)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->digitalValue = (c->digitalValue & ~outputMask) | (valuePattern & outputMask))
}

XLstatus xlDAIOSetAnalogOutput(int portHandle, XLaccess accessMask, unsigned line1, unsigned line2, unsigned line3, unsigned line4)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        c->analogValue[0] = line1; c->analogValue[1] = line2; c->analogValue[2] = line3; c->analogValue[3] = line4)
}

XLstatus xlDAIOSetPWMOutput(int portHandle, XLaccess accessMask, unsigned frequency, unsigned value)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->pwmFrequency = frequency; c->pwmValue = value)
}

XLstatus xlDAIOSetAnalogTrigger(int portHandle, XLaccess accessMask, unsigned triggerMask, unsigned triggerLevel, unsigned triggerEventMode)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, c->triggerMask = triggerMask; c->triggerLevel = triggerLevel; c->triggerMode = triggerEventMode)
}

XLstatus xlDAIORequestMeasurement(int portHandle, XLaccess accessMask)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, (void)c; daio_measurement(p, i))
}

/* Measurements every measurementInterval ms. */
XLstatus xlDAIOSetMeasurementFrequency(int portHandle, XLaccess accessMask, unsigned measurementInterval)
{
    (void)accessMask;
    port_t *p = get_port(portHandle);
    if (p == NULL)
        return XL_ERR_INVALID_PORT;
    p->measurementInterval = (uint64_t)measurementInterval * 1000000u;
    p->nextMeasurement = now_ns() + p->measurementInterval;
    update_signal(p);
    return XL_SUCCESS;
}

/* portType 0, portMask 4, portFunction[8] from 8. */
XLstatus xlIoConfigurePorts(int portHandle, XLaccess accessMask, const uint8_t *setPort)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        c->ioPortType = get32(setPort); c->ioPortMask = get32(setPort + 4);
        for (int f = 0; f < 8; f++) c->ioPortFunction[f] = (uint8_t)get32(setPort + 8 + 4 * f))
}

/* portMask 0, valueMask 4. */
XLstatus xlIoSetDigitalOutput(int portHandle, XLaccess accessMask, const uint8_t *digitalParams)
{
    return xlDAIOSetDigitalOutput(portHandle, accessMask, get32(digitalParams), get32(digitalParams + 4));
}

/* portMask 0, value[8] from 4; the virtual piggy has four analog lines. */
XLstatus xlIoSetAnalogOutput(int portHandle, XLaccess accessMask, const uint8_t *analogParams)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        for (int line = 0; line < 4; line++)
            if (get32(analogParams) & (1u << line)) c->analogValue[line] = get32(analogParams + 4 + 4 * line))
}

/* portTypeMask 0, triggerType 4, cycleTime 8. */
XLstatus xlIoSetTriggerMode(int portHandle, XLaccess accessMask, const uint8_t *triggerMode)
{
    FOR_PORT_CHANNELS(portHandle, accessMask, for (int f = 0; f < 3; f++) c->ioTrigger[f] = get32(triggerMode + 4 * f))
}

/* Virtual lines have no thresholds and no output levels. */
XLstatus xlIoSetDigInThreshold(int portHandle, XLaccess accessMask, unsigned level)
{
    (void)accessMask; (void)level;
    return get_port(portHandle) ? XL_SUCCESS : XL_ERR_INVALID_PORT;
}

XLstatus xlIoSetDigOutLevel(int portHandle, XLaccess accessMask, unsigned level)
{
    return xlIoSetDigInThreshold(portHandle, accessMask, level);
}

/* One XL_RECEIVE_DAIO_PIGGY event per port type: digital input data, or the four measured analog values. */
XLstatus xlIoStartSampling(int portHandle, XLaccess accessMask, unsigned portTypeMask)
{
    FOR_PORT_CHANNELS(portHandle, accessMask,
        if (portTypeMask & XL_DAIO_PORT_TYPE_MASK_DIGITAL) {
            uint8_t ev[XL_EVENT_SIZE] = { XL_RECEIVE_DAIO_PIGGY };
            put32(ev + 16, XL_DAIO_EVT_ID_DIGITAL);
            put32(ev + 20, c->ioTrigger[1]);
            put32(ev + 24, c->digitalValue);
            push_xl_event(p, ev, i);
        }
        if (portTypeMask & XL_DAIO_PORT_TYPE_MASK_ANALOG) {
            uint8_t ev[XL_EVENT_SIZE] = { XL_RECEIVE_DAIO_PIGGY };
            put32(ev + 16, XL_DAIO_EVT_ID_ANALOG);
            put32(ev + 20, c->ioTrigger[1]);
            for (int line = 0; line < 4; line++)
                put32(ev + 24 + 4 * line, c->analogValue[line]);
            push_xl_event(p, ev, i);
        })
}

/* ---- licences and key boxes: the virtual hardware has none ---- */

#define LICENSE_INFO_SIZE 66

/* Each 66-byte entry: bAvailable, then the licence name; all entries are marked not available. */
XLstatus xlGetLicenseInfo(XLaccess channelMask, uint8_t *licInfoArray, unsigned licInfoArraySize)
{
    if ((channelMask & ((1ull << CHANNEL_COUNT) - 1)) == 0)
        return XL_ERR_INVALID_CHANNEL_MASK;
    memset(licInfoArray, 0, (size_t)licInfoArraySize * LICENSE_INFO_SIZE);
    return XL_SUCCESS;
}

XLstatus xlGetKeymanBoxes(unsigned *boxCount)
{
    *boxCount = 0;
    return XL_SUCCESS;
}

XLstatus xlGetKeymanInfo(unsigned boxIndex, unsigned *boxMask, unsigned *boxSerial, uint64_t *licInfo)
{
    (void)boxIndex; (void)boxMask; (void)boxSerial; (void)licInfo;
    return XL_ERR_HW_NOT_PRESENT;
}
