/*
 * Stand-in for the Windows DLLs the program calls (user32, kernel32, advapi32, setupapi, hid,
 * bthprops.cpl, psapi, winmm, wlanapi) when it runs under Mono on Linux. App.config's <dllmap>
 * lines send those DLL names here. It answers the way a Windows PC without such hardware would:
 * no devices, no Bluetooth radio, no wireless adapter, no windows of other programs, plain error
 * codes. RtlMoveMemory copies for real, the process functions read /proc. What a user would notice
 * leaving the PC (injected keys, mouse and touch input, MIDI messages) is written as one line each
 * to standard error.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <dirent.h>
#include <unistd.h>

typedef int BOOL;
typedef void *HANDLE;
typedef uint16_t WCHAR;

#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_FOUND 1168
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_DEVICE_NOT_CONNECTED 1167
#define ERROR_SERVICE_NOT_ACTIVE 1062

/* Mono reads errno after a call declared with SetLastError = true. */
static int fail(int error) { errno = error; return 0; }

/* ---- kernel32 ---------------------------------------------------------------------------- */

void RtlMoveMemory(void *dest, const void *src, size_t size) { memmove(dest, src, size); }

HANDLE CreateFileW(const WCHAR *name, uint32_t access, uint32_t share, void *sa, uint32_t disposition,
                   uint32_t flags, HANDLE templ)
{
    errno = ERROR_FILE_NOT_FOUND;
    return INVALID_HANDLE_VALUE;
}
BOOL CloseHandle(HANDLE h) { return 1; }
BOOL CancelIo(HANDLE h) { return fail(ERROR_INVALID_HANDLE); }
BOOL ReadFile(HANDLE h, void *buffer, int count, int *read, void *overlapped)
{
    if (read) *read = 0;
    return fail(ERROR_INVALID_HANDLE);
}
BOOL WriteFile(HANDLE h, const void *buffer, int count, int *written, void *overlapped)
{
    if (written) *written = 0;
    return fail(ERROR_INVALID_HANDLE);
}
BOOL DeviceIoControl(HANDLE h, uint32_t code, void *in, int inSize, void *out, int outSize, int *returned,
                     void *overlapped)
{
    if (returned) *returned = 0;
    return fail(ERROR_INVALID_HANDLE);
}
BOOL GetOverlappedResult(HANDLE h, void *overlapped, int *transferred, BOOL wait)
{
    if (transferred) *transferred = 0;
    return fail(ERROR_INVALID_HANDLE);
}
/* An event that nothing ever sets: a wait on it times out. */
HANDLE CreateEventW(void *sa, BOOL manualReset, BOOL initialState, const WCHAR *name)
{
    return malloc(1);
}
int WaitForSingleObject(HANDLE h, int milliseconds)
{
    if (milliseconds > 0) usleep((useconds_t)milliseconds * 1000);
    return 0x102; /* WAIT_TIMEOUT */
}
int GetCurrentProcessId(void) { return (int)getpid(); }
int GetCurrentProcess(void) { return -1; }

/* A process handle is the process id. */
HANDLE OpenProcess(int desiredAccess, BOOL inherit, int pid)
{
    char path[64];
    snprintf(path, sizeof path, "/proc/%d", pid);
    if (desiredAccess == 0 || pid <= 0 || access(path, F_OK) != 0) {
        errno = 87; /* ERROR_INVALID_PARAMETER */
        return NULL;
    }
    return (HANDLE)(intptr_t)pid;
}
BOOL TerminateProcess(HANDLE h, int exitCode) { return fail(5); /* ERROR_ACCESS_DENIED */ }

static int exe_path(HANDLE h, WCHAR *buffer, int size)
{
    char link[64], target[1024];
    intptr_t pid = (intptr_t)h;
    if (pid == -1) pid = getpid();
    snprintf(link, sizeof link, "/proc/%ld/exe", (long)pid);
    ssize_t n = readlink(link, target, sizeof target - 1);
    if (n <= 0 || size <= 0) return fail(ERROR_INVALID_HANDLE);
    if (n >= size) n = size - 1;
    for (ssize_t i = 0; i < n; i++) buffer[i] = (unsigned char)target[i];
    buffer[n] = 0;
    return (int)n;
}
BOOL QueryFullProcessImageNameW(HANDLE h, int flags, WCHAR *name, int *size)
{
    int n = exe_path(h, name, *size);
    if (n == 0) return 0;
    *size = n;
    return 1;
}

/* ---- psapi ------------------------------------------------------------------------------- */

BOOL EnumProcesses(int *ids, int cb, int *returned)
{
    int n = 0;
    DIR *d = opendir("/proc");
    if (d) {
        struct dirent *e;
        while ((e = readdir(d)) && (n + 1) * (int)sizeof(int) <= cb) {
            int pid = atoi(e->d_name);
            if (pid > 0) ids[n++] = pid;
        }
        closedir(d);
    }
    *returned = n * (int)sizeof(int);
    return 1;
}
int GetModuleFileNameExW(HANDLE h, HANDLE module, WCHAR *name, int size) { return exe_path(h, name, size); }

/* ---- advapi32: the registry has no keys --------------------------------------------------- */

int RegOpenKeyExW(uintptr_t key, const WCHAR *subKey, int options, int sam, uintptr_t *result)
{
    *result = 0;
    return ERROR_FILE_NOT_FOUND;
}
int RegEnumKeyExW(uintptr_t key, int index, WCHAR *name, int *cch, void *reserved, void *cls, void *ccls,
                  void *time)
{
    return ERROR_NO_MORE_ITEMS;
}
int RegGetValueA(uintptr_t key, const char *subKey, const char *value, int flags, int *type, void *data,
                 int *cb)
{
    return ERROR_FILE_NOT_FOUND;
}
int RegCloseKey(uintptr_t key) { return 0; }

/* ---- setupapi: a device list with no devices ---------------------------------------------- */

HANDLE SetupDiGetClassDevsW(void *guid, void *enumerator, HANDLE parent, int flags) { return malloc(1); }
BOOL SetupDiEnumDeviceInfo(HANDLE set, int index, void *data) { return fail(ERROR_NO_MORE_ITEMS); }
BOOL SetupDiEnumDeviceInterfaces(HANDLE set, void *info, void *guid, int index, void *data)
{
    return fail(ERROR_NO_MORE_ITEMS);
}
BOOL SetupDiGetDeviceInterfaceDetailA(HANDLE set, void *data, void *detail, int size, int *required, void *info)
{
    if (required) *required = 0;
    return fail(ERROR_NO_MORE_ITEMS);
}
BOOL SetupDiGetDeviceRegistryPropertyA(HANDLE set, void *info, int property, int *type, void *buffer, int size,
                                       int *required)
{
    if (required) *required = 0;
    return fail(ERROR_NO_MORE_ITEMS);
}
BOOL SetupDiDestroyDeviceInfoList(HANDLE set)
{
    free(set);
    return 1;
}

/* ---- hid ---------------------------------------------------------------------------------- */

/* The interface class of HID devices: {4D1E55B2-F16F-11CF-88CB-001111000030}. */
void HidD_GetHidGuid(unsigned char *guid)
{
    static const unsigned char hid[16] = {0xB2, 0x55, 0x1E, 0x4D, 0x6F, 0xF1, 0xCF, 0x11,
                                          0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30};
    memcpy(guid, hid, 16);
}
BOOL HidD_GetAttributes(HANDLE h, void *attributes) { return fail(ERROR_INVALID_HANDLE); }
BOOL HidD_GetNumInputBuffers(HANDLE h, int *count) { return fail(ERROR_INVALID_HANDLE); }
BOOL HidD_GetManufacturerString(HANDLE h, void *buffer, int length) { return fail(ERROR_INVALID_HANDLE); }
BOOL HidD_GetProductString(HANDLE h, void *buffer, int length) { return fail(ERROR_INVALID_HANDLE); }
BOOL HidD_GetSerialNumberString(HANDLE h, void *buffer, int length) { return fail(ERROR_INVALID_HANDLE); }

/* ---- bthprops.cpl: no Bluetooth radio ----------------------------------------------------- */

HANDLE BluetoothFindFirstDevice(void *params, void *info)
{
    errno = ERROR_NO_MORE_ITEMS;
    return NULL;
}
BOOL BluetoothFindNextDevice(HANDLE find, void *info) { return fail(ERROR_NO_MORE_ITEMS); }
BOOL BluetoothFindDeviceClose(HANDLE find) { return 1; }
int BluetoothAuthenticateDeviceEx(HANDLE parent, HANDLE radio, void *info, void *oob, int requirement)
{
    return ERROR_DEVICE_NOT_CONNECTED;
}
int BluetoothRegisterForAuthenticationEx(void *info, HANDLE *handle, void *callback, void *param)
{
    *handle = NULL;
    return ERROR_DEVICE_NOT_CONNECTED;
}
BOOL BluetoothUnregisterAuthentication(HANDLE handle) { return fail(ERROR_INVALID_HANDLE); }
int BluetoothSendAuthenticationResponseEx(HANDLE radio, void *response) { return ERROR_DEVICE_NOT_CONNECTED; }
int BluetoothRemoveDevice(int64_t *address) { return ERROR_NOT_FOUND; }

/* ---- user32: a desktop with no Windows windows -------------------------------------------- */

BOOL EnumWindows(void *callback, void *param) { return 1; }
BOOL EnumDesktopWindows(HANDLE desktop, void *callback, void *param) { return 1; }
HANDLE GetForegroundWindow(void) { return NULL; }
BOOL SetForegroundWindow(HANDLE h) { return 0; }
HANDLE GetAncestor(HANDLE h, int flags) { return NULL; }
HANDLE GetLastActivePopup(HANDLE h) { return h; }
HANDLE GetParent(HANDLE h) { return NULL; }
HANDLE GetWindow(HANDLE h, int cmd) { return NULL; }
intptr_t GetWindowLongPtrW(HANDLE h, int index) { return fail(1400); /* ERROR_INVALID_WINDOW_HANDLE */ }
int GetWindowTextLengthW(HANDLE h) { return 0; }
int GetWindowTextW(HANDLE h, WCHAR *text, int max)
{
    if (max > 0) text[0] = 0;
    return 0;
}
int GetWindowModuleFileNameW(HANDLE h, WCHAR *name, int max)
{
    if (max > 0) name[0] = 0;
    return 0;
}
BOOL GetWindowRect(HANDLE h, void *rect) { return fail(1400); }
BOOL GetTitleBarInfo(HANDLE h, void *info) { return fail(1400); }
int GetWindowThreadProcessId(HANDLE h, int *pid)
{
    if (pid) *pid = 0;
    return 0;
}
BOOL IsTopLevelWindow(HANDLE h) { return 0; }
BOOL IsWindowVisible(HANDLE h) { return 0; }

/* Injected input leaves the PC: one line each on standard error. */
void keybd_event(unsigned char vk, unsigned char scan, uint32_t flags, uintptr_t extra)
{
    fprintf(stderr, "keybd_event vk=0x%02X %s\n", vk, (flags & 2) ? "up" : "down");
}

/* ---- winmm: one MIDI out port that prints what it is sent --------------------------------- */

int midiOutOpen(HANDLE *handle, uint32_t device, void *callback, void *instance, uint32_t flags)
{
    if (device != 0 && device != 0xFFFFFFFF) return 2; /* MMSYSERR_BADDEVICEID */
    *handle = malloc(1);
    return 0;
}
int midiOutShortMsg(HANDLE handle, uint32_t message)
{
    fprintf(stderr, "midiOutShortMsg status=0x%02X data1=%u data2=%u\n", message & 0xFF, (message >> 8) & 0xFF,
            (message >> 16) & 0xFF);
    return 0;
}
int midiOutReset(HANDLE handle) { return 0; }
int midiOutClose(HANDLE handle)
{
    free(handle);
    return 0;
}

/* ---- user32: injected mouse and touch input ----------------------------------------------- */

void mouse_event(uint32_t flags, int dx, int dy, uint32_t data, uintptr_t extra)
{
    fprintf(stderr, "mouse_event flags=0x%X dx=%d dy=%d\n", flags, dx, dy);
}
BOOL InitializeTouchInjection(uint32_t maxCount, uint32_t mode) { return 1; }
/* POINTER_TOUCH_INFO is 144 bytes on x64: pointerId at 4, pointerFlags at 12, ptPixelLocation at 32. */
BOOL InjectTouchInput(uint32_t count, const unsigned char *contacts)
{
    for (uint32_t i = 0; i < count; i++) {
        const unsigned char *c = contacts + i * 144;
        uint32_t id, flags;
        int32_t x, y;
        memcpy(&id, c + 4, 4);
        memcpy(&flags, c + 12, 4);
        memcpy(&x, c + 32, 4);
        memcpy(&y, c + 36, 4);
        fprintf(stderr, "InjectTouchInput id=%u flags=0x%X x=%d y=%d\n", id, flags, x, y);
    }
    return 1;
}

/* ---- wlanapi: the WLAN service runs, but there is no wireless adapter --------------------- */

int WlanOpenHandle(uint32_t clientVersion, void *reserved, uint32_t *negotiatedVersion, HANDLE *client)
{
    *negotiatedVersion = 2;
    *client = malloc(1);
    return 0;
}
int WlanRegisterNotification(HANDLE client, uint32_t source, BOOL ignoreDuplicate, void *callback, void *context,
                             void *reserved, uint32_t *previous)
{
    if (previous) *previous = 0;
    return 0;
}
/* WLAN_INTERFACE_INFO_LIST with no items: dwNumberOfItems, dwIndex. */
int WlanEnumInterfaces(HANDLE client, void *reserved, void **list)
{
    *list = calloc(1, 8);
    return 0;
}
int WlanScan(HANDLE client, void *guid, void *ssid, void *ie, void *reserved) { return ERROR_NOT_FOUND; }
int WlanGetAvailableNetworkList(HANDLE client, void *guid, uint32_t flags, void *reserved, void **list)
{
    *list = NULL;
    return ERROR_NOT_FOUND;
}
int WlanGetNetworkBssList(HANDLE client, void *guid, void *ssid, int type, BOOL security, void *reserved, void **list)
{
    *list = NULL;
    return ERROR_NOT_FOUND;
}
int WlanSetProfile(HANDLE client, void *guid, uint32_t flags, const WCHAR *xml, const WCHAR *security, BOOL overwrite,
                   void *reserved, uint32_t *reason)
{
    if (reason) *reason = 0;
    return ERROR_NOT_FOUND;
}
int WlanConnect(HANDLE client, void *guid, void *parameters, void *reserved) { return ERROR_NOT_FOUND; }
int WlanDeleteProfile(HANDLE client, void *guid, const WCHAR *name, void *reserved) { return ERROR_NOT_FOUND; }
int WlanReasonCodeToString(uint32_t reason, int size, WCHAR *text, void *reserved)
{
    static const char msg[] = "The network interface was not found.";
    int i = 0;
    for (; i < size - 1 && msg[i]; i++) text[i] = (unsigned char)msg[i];
    if (size > 0) text[i] = 0;
    return 0;
}
void WlanFreeMemory(void *memory) { free(memory); }
