/* Stand-in for the Windows user32 library, for Mono on Linux (mapped through <dllmap> in the
 * programs' .config files). There are no Windows windows here: each function does what user32
 * does when nothing matches. */
#include <stdint.h>

/* Enumerates the top-level windows: there are none, so the callback is never called. */
int EnumWindows(void *callback, intptr_t lParam) { return 1; }
