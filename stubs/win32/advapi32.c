/*
 * Stand-in for advapi32 under Mono on Linux, built into libadvapi32.so beside CallProcessor.exe.
 * There is no Windows access token and no Windows privilege here, so every call fails.
 * The last error is left in errno, where Mono reads it for SetLastError.
 */
#include <errno.h>
#include <stdint.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_NO_SUCH_PRIVILEGE 1313

int OpenProcessToken(void *process, uint32_t access, void **token)
{
    errno = ERROR_INVALID_HANDLE;
    return 0;
}

int LookupPrivilegeValue(const char *system_name, const char *name, int64_t *luid)
{
    errno = ERROR_NO_SUCH_PRIVILEGE;
    return 0;
}

int AdjustTokenPrivileges(void *token, int disable_all, void *new_state, uint32_t length,
                          void *previous_state, uint32_t *return_length)
{
    errno = ERROR_INVALID_HANDLE;
    return 0;
}
