/* Stand-in for the Windows user32 library, for Mono on Linux (mapped through <dllmap> in the
 * programs' .config files). There are no Windows windows here: EnumWindows lists the windows the
 * program's processes registered (see below); the other functions do what user32 does when
 * nothing matches. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <dirent.h>
#include <signal.h>
#include <unistd.h>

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

/* shell32 PickIconDlg: the icon picker dialog; there is none, so it ends as if cancelled: 0. */
int PickIconDlg(void *hwnd, void *pszIconPath, unsigned int cchIconPath, int *piIconIndex) { return 0; }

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
