/* Stand-in for ole32.dll's CoCreateInstance as Mono calls it for NAudio's MMDeviceEnumerator (the
 * Windows CoreAudio device enumerator), and the memory functions NAudio frees its results with.
 * The enumerator lists one active capture endpoint per device named in WINMM_CAPTURE_DEVICES (the
 * winmm stand-in's devices), each with its friendly name as its only property. Only the interface
 * methods that InputDevices reaches work; the objects live as long as the process. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include "capture_devices.h"

typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;
typedef struct { void **vtbl; int index; } object;

enum { S_OK = 0 };
#define E_NOINTERFACE ((int)0x80004002)
#define E_INVALIDARG ((int)0x80070057)
#define E_NOTIMPL ((int)0x80004001)

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IMMDeviceEnumerator = { 0xA95664D2, 0x9614, 0x4F35, { 0xA7, 0x46, 0xDE, 0x8D, 0xB6, 0x36, 0x17, 0xE6 } };
static const GUID IID_IMMDeviceCollection = { 0x0BD7A1BE, 0x7A1A, 0x44DB, { 0x83, 0x97, 0xCC, 0x53, 0x92, 0x38, 0x7B, 0x5E } };
static const GUID IID_IMMDevice = { 0xD666063F, 0x1587, 0x4E43, { 0x81, 0xF1, 0xB9, 0x48, 0xE8, 0x07, 0x36, 0x3F } };
static const GUID IID_IPropertyStore = { 0x886D8EEB, 0x8CF2, 0x4446, { 0x8D, 0x02, 0xCD, 0xBA, 0x1D, 0xBD, 0xCF, 0x99 } };
static const GUID PKEY_Device_FriendlyName = { 0xA45C254E, 0xDF1C, 0x4EFD, { 0x80, 0x20, 0x67, 0xD1, 0x46, 0xA8, 0x50, 0xE0 } };

enum { MAX_DEVICES = 16, VT_LPWSTR = 31 };

static int device_count(void)
{
    int n = capture_count();
    return n < MAX_DEVICES ? n : MAX_DEVICES;
}

/* The UTF-16 friendly name of device index, allocated with malloc (freed by CoTaskMemFree). */
static uint16_t *device_name(int index)
{
    char utf8[256];
    capture_name(index, utf8, sizeof utf8);
    size_t n = strlen(utf8);
    uint16_t *name = calloc(n + 1, sizeof(uint16_t));
    for (size_t i = 0, o = 0; i < n; o++) {
        unsigned char c = utf8[i];
        if (c < 0x80) { name[o] = c; i += 1; }
        else if (c < 0xE0) { name[o] = (c & 0x1F) << 6 | (utf8[i + 1] & 0x3F); i += 2; }
        else { name[o] = (c & 0x0F) << 12 | (utf8[i + 1] & 0x3F) << 6 | (utf8[i + 2] & 0x3F); i += 3; }
    }
    return name;
}

static object enumerator, collection, devices[MAX_DEVICES], stores[MAX_DEVICES];

static int query(object *self, const GUID *iid, void **out, const GUID *own)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, own, sizeof(GUID))) {
        *out = NULL;
        return E_NOINTERFACE;
    }
    *out = self;
    return S_OK;
}

static uint32_t add_ref(object *self) { return 1; }
static uint32_t release(object *self) { return 1; }
static int not_implemented(void) { return E_NOTIMPL; }

/* IPropertyStore */
static int store_query(object *self, const GUID *iid, void **out) { return query(self, iid, out, &IID_IPropertyStore); }
static int store_count(object *self, int *count) { *count = 1; return S_OK; }
static int store_at(object *self, int index, uint8_t *key)
{
    if (index != 0)
        return E_INVALIDARG;
    memcpy(key, &PKEY_Device_FriendlyName, sizeof(GUID));
    *(int32_t *)(key + sizeof(GUID)) = 14;
    return S_OK;
}
static int store_value(object *self, const uint8_t *key, uint8_t *value)
{
    memset(value, 0, 16);
    if (memcmp(key, &PKEY_Device_FriendlyName, sizeof(GUID)) || *(const int32_t *)(key + sizeof(GUID)) != 14)
        return S_OK;
    *(uint16_t *)value = VT_LPWSTR;
    *(uint16_t **)(value + 8) = device_name(self->index);
    return S_OK;
}
static void *store_vtbl[] = { store_query, add_ref, release, store_count, store_at, store_value, not_implemented, not_implemented };

/* IMMDevice */
static int device_query(object *self, const GUID *iid, void **out) { return query(self, iid, out, &IID_IMMDevice); }
static int device_open_store(object *self, int access, object **store)
{
    stores[self->index].vtbl = store_vtbl;
    stores[self->index].index = self->index;
    *store = &stores[self->index];
    return S_OK;
}
static int device_id(object *self, uint16_t **id) { *id = device_name(self->index); return S_OK; }
static int device_state(object *self, int *state) { *state = 1; return S_OK; }
static void *device_vtbl[] = { device_query, add_ref, release, not_implemented, device_open_store, device_id, device_state };

/* IMMDeviceCollection */
static int collection_query(object *self, const GUID *iid, void **out) { return query(self, iid, out, &IID_IMMDeviceCollection); }
static int collection_count(object *self, int *count) { *count = self->index < 0 ? 0 : device_count(); return S_OK; }
static int collection_item(object *self, int index, object **device)
{
    if (index < 0 || index >= device_count())
        return E_INVALIDARG;
    devices[index].vtbl = device_vtbl;
    devices[index].index = index;
    *device = &devices[index];
    return S_OK;
}
static void *collection_vtbl[] = { collection_query, add_ref, release, collection_count, collection_item };

/* IMMDeviceEnumerator: capture endpoints only (data flow 1 or all, 2), all of them active. */
static int enumerator_query(object *self, const GUID *iid, void **out) { return query(self, iid, out, &IID_IMMDeviceEnumerator); }
static int enumerator_endpoints(object *self, int flow, int state, object **result)
{
    collection.vtbl = collection_vtbl;
    collection.index = (flow == 1 || flow == 2) && (state & 1) ? 0 : -1;
    *result = &collection;
    return S_OK;
}
static void *enumerator_vtbl[] = { enumerator_query, add_ref, release, enumerator_endpoints, not_implemented, not_implemented, not_implemented, not_implemented };

int CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    enumerator.vtbl = enumerator_vtbl;
    return enumerator_query(&enumerator, iid, out);
}

void *CoTaskMemAlloc(size_t size) { return malloc(size); }
void CoTaskMemFree(void *memory) { free(memory); }

int PropVariantClear(uint8_t *value)
{
    if (*(uint16_t *)value == VT_LPWSTR)
        free(*(void **)(value + 8));
    memset(value, 0, 16);
    return S_OK;
}
