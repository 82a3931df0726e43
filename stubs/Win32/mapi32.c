/* Stand-in for the Windows MAPI32 library (Simple MAPI), for Mono on Linux (mapped through
 * <dllmap> in the program's .config). There is no mail client here: MAPISendMail answers as
 * Windows' MAPI32 does when no mail client is installed, with MAPI_E_FAILURE, and sends nothing. */
#include <stdint.h>

#define MAPI_E_FAILURE 2

/* Hands a message to the default mail client: there is none. */
uint32_t MAPISendMail(uintptr_t session, uintptr_t uiParam, void *message, uint32_t flags, uint32_t reserved)
{
    return MAPI_E_FAILURE;
}
