/*
 * Stand-in for the Windows setupapi.dll and user32.dll functions that USBDeviceHandling imports,
 * built as libsetupapi.so and libuser32.so beside the program, where Mono looks for them. There
 * are no keypads here: the "plugged in" devices are the lines of the plain text file named by the
 * environment variable APPRECIATIVE_KEYPADS, one device a line, its hardware ID and its device
 * path separated by a space. The file is read afresh at each SetupDiGetClassDevs into the one
 * device information set there is, so destroying it twice, as the code may, does no harm. As in
 * Windows, a structure whose cbSize is not this process's size of it is refused. Errors are
 * reported through errno, which Mono hands on as the last Win32 error.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INVALID_USER_BUFFER 1784
#define REG_MULTI_SZ 7

typedef struct { char hardwareId[256]; char devicePath[256]; } device;
typedef struct { int count; device devices[64]; } device_list;

static device_list present;

typedef struct { uint32_t cbSize; uint8_t classGuid[16]; uint32_t flags; uintptr_t reserved; } interface_data;
typedef struct { uint32_t cbSize; uint8_t classGuid[16]; uint32_t devInst; uintptr_t reserved; } devinfo_data;
typedef struct { uint32_t cbSize; uint16_t devicePath[1]; } detail_data;

void *SetupDiGetClassDevs(void *classGuid, void *enumerator, void *parent, uint32_t flags)
{
    device_list *list = &present;
    const char *name = getenv("APPRECIATIVE_KEYPADS");
    FILE *file = name ? fopen(name, "r") : NULL;
    list->count = 0;
    if (file) {
        char line[600];
        while (list->count < 64 && fgets(line, sizeof line, file)) {
            device *d = &list->devices[list->count];
            if (sscanf(line, "%255s %255s", d->hardwareId, d->devicePath) == 2)
                list->count++;
        }
        fclose(file);
    }
    errno = 0;
    return list;
}

int SetupDiDestroyDeviceInfoList(void *set)
{
    errno = 0;
    return 1;
}

int SetupDiEnumDeviceInterfaces(device_list *set, void *devinfo, void *classGuid, uint32_t index, interface_data *data)
{
    if (data->cbSize != sizeof(interface_data)) {
        errno = ERROR_INVALID_USER_BUFFER;
        return 0;
    }
    if (index >= (uint32_t)set->count) {
        errno = ERROR_NO_MORE_ITEMS;
        return 0;
    }
    data->reserved = index;
    errno = 0;
    return 1;
}

int SetupDiEnumDeviceInfo(device_list *set, uint32_t index, devinfo_data *data)
{
    if (data->cbSize != sizeof(devinfo_data)) {
        errno = ERROR_INVALID_USER_BUFFER;
        return 0;
    }
    if (index >= (uint32_t)set->count) {
        errno = ERROR_NO_MORE_ITEMS;
        return 0;
    }
    data->devInst = index;
    errno = 0;
    return 1;
}

/* Copies text as UTF-16 with extra terminating nulls; returns the bytes needed. */
static uint32_t to_utf16(const char *text, uint16_t *buffer, uint32_t size, int nulls)
{
    uint32_t needed = (uint32_t)(strlen(text) + nulls) * 2;
    if (buffer && size >= needed) {
        uint32_t i = 0;
        for (; text[i]; i++) buffer[i] = (unsigned char)text[i];
        for (int n = 0; n < nulls; n++) buffer[i + n] = 0;
    }
    return needed;
}

int SetupDiGetDeviceRegistryProperty(device_list *set, devinfo_data *data, uint32_t property, uint32_t *type,
                                     uint16_t *buffer, uint32_t size, uint32_t *required)
{
    uint32_t needed = to_utf16(set->devices[data->devInst].hardwareId, buffer, size, 2);
    *required = needed;
    *type = REG_MULTI_SZ;
    if (!buffer || size < needed) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    errno = 0;
    return 1;
}

int SetupDiGetDeviceInterfaceDetail(device_list *set, interface_data *data, uint8_t *detail, uint32_t size,
                                    uint32_t *required, void *devinfo)
{
    const char *path = set->devices[data->reserved].devicePath;
    uint32_t needed = 4 + to_utf16(path, NULL, 0, 1);
    if (required)
        *required = needed;
    if (detail && ((detail_data *)detail)->cbSize != sizeof(detail_data)) {
        errno = ERROR_INVALID_USER_BUFFER;
        return 0;
    }
    if (!detail || size < needed) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    to_utf16(path, (uint16_t *)(detail + 4), size - 4, 1);
    errno = 0;
    return 1;
}

void *RegisterDeviceNotification(void *window, void *filter, uint32_t flags)
{
    errno = 0;
    return window;
}
