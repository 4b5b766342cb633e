/*
 * Stand-in for the vendor's XL Driver Library (vxlapi64.dll) and its interface hardware.
 * No device and no vendor driver can be had here, so this plain shared library keeps virtual
 * channels in memory: it is loaded by the unchanged C_XLapiFunctions64 under the name
 * vxlapi64.dll and answers the entry points the wrapper imports, with the packed byte layouts
 * of XLMarshalling's MEMORYMAP constants. It has no licences and no key boxes.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef short XLstatus;
typedef unsigned long long XLaccess;

enum {
    XL_SUCCESS = 0, XL_ERR_INVALID_PORT = 118, XL_ERROR = 255
};

enum { BUS_CAN = 0x1, BUS_LIN = 0x2, BUS_FLEXRAY = 0x4, BUS_DAIO = 0x40, BUS_ETHERNET = 0x1000, BUS_A429 = 0x2000 };

#define HWTYPE_VIRTUAL 1
#define CHANNEL_COUNT 12
#define DRIVER_VERSION 0x0B020005u   /* 11.2.5 */
#define CONFIG_SIZE 14576
#define CHANNEL_SIZE 227

typedef struct {
    unsigned busType;
    uint32_t bitrate;
    uint8_t sjw, tseg1, tseg2, sam, outputMode;
} channel_t;

typedef struct {
    char name[32];
    unsigned appChannel, busType, hwType, hwIndex, hwChannel;
} appl_config_t;

static channel_t channels[CHANNEL_COUNT];
static appl_config_t applConfigs[64];
static int applConfigCount;
static int driverOpenCount;

static const unsigned busOfHwIndex[] = { BUS_CAN, BUS_LIN, BUS_FLEXRAY, BUS_ETHERNET, BUS_A429, BUS_DAIO };
static const char *busNameOfHwIndex[] = { "CAN", "LIN", "FlexRay", "Ethernet", "A429", "DAIO" };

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

XLstatus xlOpenDriver(void)
{
    if (driverOpenCount++ == 0)
        init_channels();
    return XL_SUCCESS;
}

XLstatus xlCloseDriver(void)
{
    if (driverOpenCount > 0)
        driverOpenCount--;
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
