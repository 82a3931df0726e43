/* Stand-in for the Windows user32 library, for Mono on Linux (mapped through <dllmap> in the
 * programs' .config files). There are no Windows windows here: EnumWindows lists the windows the
 * program's processes registered (see below); the other functions do what user32 does when
 * nothing matches. */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <dirent.h>
#include <signal.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>

/* Opens the file of a window that a process of the program registered, or NULL. */
static FILE *open_window(intptr_t hWnd)
{
    char path[4400];
    const char *tmp = getenv("TMPDIR");
    snprintf(path, sizeof path, "%s/user32-%u/%lld.window", tmp && *tmp ? tmp : "/tmp", (unsigned)getuid(), (long long)hWnd);
    return fopen(path, "r");
}

/* A window's property, from the lines "name TAB value" under its file's first line; 0 when the
 * window or the property isn't there. */
intptr_t GetProp(intptr_t hWnd, const char *name)
{
    char line[4096];
    intptr_t value = 0;
    FILE *f = open_window(hWnd);
    if (!f)
        return 0;
    if (fgets(line, sizeof line, f)) {
        while (fgets(line, sizeof line, f)) {
            char *tab = strrchr(line, '\t');
            if (!tab)
                continue;
            *tab = 0;
            if (strcmp(line, name) == 0) {
                value = (intptr_t)strtoll(tab + 1, NULL, 10);
                break;
            }
        }
    }
    fclose(f);
    return value;
}

/* The window's title: the register keeps none, so the title is empty. */
int GetWindowText(intptr_t hWnd, char *buffer, int maxCount) { if (maxCount > 0) buffer[0] = 0; return 0; }
int GetWindowTextA(intptr_t hWnd, char *buffer, int maxCount) { return GetWindowText(hWnd, buffer, maxCount); }

/* Posts a message to a registered window: it goes to the owning process over the local
 * connection its file names ("pid port token"), as Unmanaged.SendMessage sends it; FALSE when the
 * window isn't there. */
int PostMessage(intptr_t hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
    char token[256];
    long pid = 0;
    int port = 0;
    FILE *f = open_window(hWnd);
    if (!f)
        return 0;
    int read = fscanf(f, "%ld %d %255s", &pid, &port, token);
    fclose(f);
    if (read != 3)
        return 0;
    int s = socket(AF_INET, SOCK_STREAM, 0);
    if (s < 0)
        return 0;
    struct sockaddr_in address = { 0 };
    address.sin_family = AF_INET;
    address.sin_port = htons((uint16_t)port);
    address.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (connect(s, (struct sockaddr *)&address, sizeof address) != 0) {
        close(s);
        return 0;
    }
    /* The fields as .NET's BinaryWriter writes them: the token with its 7-bit length, the handle
     * (8 bytes), the message and wParam (4 bytes each), dwData (8) and an empty data block (4). */
    unsigned char packet[512];
    size_t n = 0, length = strlen(token);
    packet[n++] = (unsigned char)length;
    memcpy(packet + n, token, length); n += length;
    int64_t handle = hWnd, dwData = 0;
    int32_t message = (int32_t)msg, w = (int32_t)wParam, size = 0;
    memcpy(packet + n, &handle, 8); n += 8;
    memcpy(packet + n, &message, 4); n += 4;
    memcpy(packet + n, &w, 4); n += 4;
    memcpy(packet + n, &dwData, 8); n += 8;
    memcpy(packet + n, &size, 4); n += 4;
    int sent = send(s, packet, n, 0) == (ssize_t)n;
    int32_t result;
    if (sent)
        recv(s, &result, sizeof result, MSG_WAITALL);
    close(s);
    return sent;
}

/* Enumerates the top-level windows. The only windows here are those the program's processes
 * list, with their properties, in the per-user folder $TMPDIR/user32-<uid> (one "<handle>.window"
 * file a window, first line "<pid> <port> <token>"; written by Unmanaged.SetProp): each one whose process
 * is alive is passed to the callback, until it returns 0. */
int EnumWindows(int (*callback)(intptr_t hWnd, int lParam), int lParam)
{
    char folder[4096], path[4400];
    const char *tmp = getenv("TMPDIR");
    snprintf(folder, sizeof folder, "%s/user32-%u", tmp && *tmp ? tmp : "/tmp", (unsigned)getuid());
    DIR *dir = opendir(folder);
    if (!dir)
        return 1;
    struct dirent *entry;
    while ((entry = readdir(dir)) != NULL) {
        size_t len = strlen(entry->d_name);
        if (len <= 7 || strcmp(entry->d_name + len - 7, ".window") != 0)
            continue;
        snprintf(path, sizeof path, "%s/%s", folder, entry->d_name);
        FILE *f = fopen(path, "r");
        if (!f)
            continue;
        long pid = 0;
        int read = fscanf(f, "%ld", &pid);
        fclose(f);
        if (read != 1 || pid <= 0 || (kill((pid_t)pid, 0) != 0 && errno != EPERM))
            continue;
        if (!callback((intptr_t)strtoll(entry->d_name, NULL, 10), lParam))
            break;
    }
    closedir(dir);
    return 1;
}

/* Finds the top-level window with a class or title: there is none, so NULL. */
void *FindWindowW(const void *lpClassName, const void *lpWindowName) { return 0; }
void *FindWindow(const void *lpClassName, const void *lpWindowName) { return 0; }

/* Brings a window to the foreground: there is no such window, so FALSE. */
int SetForegroundWindow(void *hWnd) { return 0; }

/* Sends a message to a window: no window processes it, so 0. */
intptr_t SendMessageW(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam) { return 0; }
intptr_t SendMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam) { return 0; }

/* Enumerates a window's children: none, so the callback is never called. */
int EnumChildWindows(void *hWndParent, void *callback, intptr_t lParam) { return 0; }

/* kernel32 SetProcessWorkingSetSize: (-1, -1) asks Windows to trim the process's working set;
 * the Linux kernel pages by itself, so there is nothing to do: TRUE. */
int SetProcessWorkingSetSize(void *hProcess, intptr_t dwMinimumWorkingSetSize, intptr_t dwMaximumWorkingSetSize) { return 1; }

/* Converts between UTF-8 and the UTF-16 of the program's wide strings; FALSE when it doesn't fit. */
#include <dlfcn.h>
#include <iconv.h>
#include <sys/stat.h>
static int convert(const char *to, const char *from, char *in, size_t inBytes, char *out, size_t outBytes)
{
    iconv_t cd = iconv_open(to, from);
    size_t result = iconv(cd, &in, &inBytes, &out, &outBytes);
    iconv_close(cd);
    return result != (size_t)-1;
}

/* shell32 PickIconDlg: the icon picker. There is no dialog to show, so it answers as the user who
 * accepts what the dialog offers and presses OK (TRUE), leaving the file and index it shows. As on
 * Windows, the dialog shows the given file, or its own library (there shell32.dll) when no such
 * file is there, and the given index where the file holds an icon, else the first; a file holds one
 * icon here (its kind's, index 0). The path is UTF-16 (CharSet.Unicode). */
int PickIconDlg(void *hwnd, uint16_t *pszIconPath, unsigned int cchIconPath, int *piIconIndex)
{
    char path[4096] = { 0 };
    unsigned int length = 0;
    struct stat st;
    Dl_info self;
    while (length < cchIconPath && pszIconPath[length])
        length++;
    convert("UTF-8", "UTF-16LE", (char *)pszIconPath, length * 2, path, sizeof path - 1);
    if (stat(path, &st) != 0 || !S_ISREG(st.st_mode)) {
        memset(pszIconPath, 0, cchIconPath * 2);
        if (!dladdr((void *)PickIconDlg, &self) || !realpath(self.dli_fname, path)
            || !convert("UTF-16LE", "UTF-8", path, strlen(path), (char *)pszIconPath, (cchIconPath - 1) * 2))
            return 0;
    }
    *piIconIndex = 0;
    return 1;
}

/* kernel32 GetVersionEx (OSVERSIONINFO, ANSI): the running system's version, here the kernel's
 * release from uname ("6.8.0" gives 6, 8, build 0) and its name in szCSDVersion; platform 2. */
#include <sys/utsname.h>
#include <sys/sysinfo.h>
typedef struct { int size, major, minor, build, platform; char csd[128]; unsigned short spMajor, spMinor, suite; unsigned char type, reserved; } OSVERSIONINFO_STUB;
int GetVersionEx(OSVERSIONINFO_STUB *info)
{
    struct utsname name;
    if (!info || uname(&name) != 0)
        return 0;
    info->major = info->minor = info->build = 0;
    sscanf(name.release, "%d.%d.%d", &info->major, &info->minor, &info->build);
    info->platform = 2;
    snprintf(info->csd, sizeof info->csd, "%s %s", name.sysname, name.release);
    return 1;
}

/* kernel32 GlobalMemoryStatus (MEMORYSTATUS): memory load in percent, physical memory and swap
 * (as the page file) total and free, from sysinfo; the virtual address space as the physical. */
typedef struct { int length, load; uintptr_t totalPhys, availPhys, totalPage, availPage, totalVirtual, availVirtual; } MEMORYSTATUS_STUB;
void GlobalMemoryStatus(MEMORYSTATUS_STUB *status)
{
    struct sysinfo si;
    if (!status || sysinfo(&si) != 0)
        return;
    status->length = sizeof *status;
    status->totalPhys = (uintptr_t)si.totalram * si.mem_unit;
    status->availPhys = (uintptr_t)si.freeram * si.mem_unit;
    status->totalPage = status->totalPhys + (uintptr_t)si.totalswap * si.mem_unit;
    status->availPage = status->availPhys + (uintptr_t)si.freeswap * si.mem_unit;
    status->totalVirtual = status->totalPhys;
    status->availVirtual = status->availPhys;
    status->load = status->totalPhys ? (int)(100 - status->availPhys * 100 / status->totalPhys) : 0;
}

/* shell32 DllGetVersion: there is no Windows shell here, so it reports no version: E_NOTIMPL. */
int DllGetVersion(void *versionInfo) { return (int)0x80004001; }
