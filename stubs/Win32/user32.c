/* Stand-in for the Windows user32 library, for Mono on Linux (mapped through <dllmap> in the
 * programs' .config files). There are no Windows windows here: each function does what user32
 * does when nothing matches. */
#include <stdint.h>

/* Enumerates the top-level windows: there are none, so the callback is never called. */
int EnumWindows(void *callback, intptr_t lParam) { return 1; }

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
