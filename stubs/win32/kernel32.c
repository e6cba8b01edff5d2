/*
 * Stand-in for kernel32 under Mono on Linux, built into libkernel32.so beside CallProcessor.exe.
 * It answers as Windows does on a PC where the call-processor service is not running: none of
 * the service's named objects or pipes exist, and no handle this library never gave is valid.
 * The last error is left in errno, where Mono reads it for SetLastError.
 */
#include <errno.h>
#include <stdint.h>
#include <stddef.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

void *CreateFile(const char *name, uint32_t access, uint32_t share, void *security,
                 uint32_t disposition, uint32_t flags, void *template_file)
{
    errno = ERROR_FILE_NOT_FOUND;
    return INVALID_HANDLE_VALUE;
}

int CloseHandle(void *handle)
{
    errno = ERROR_INVALID_HANDLE;
    return 0;
}

/* The pseudo handle of the calling process. */
void *GetCurrentProcess(void)
{
    return INVALID_HANDLE_VALUE;
}

void *OpenEvent(uint32_t access, int inherit, const char *name)
{
    errno = ERROR_FILE_NOT_FOUND;
    return NULL;
}

void *OpenFileMapping(uint32_t access, int inherit, const char *name)
{
    errno = ERROR_FILE_NOT_FOUND;
    return NULL;
}

void *MapViewOfFile(void *mapping, uint32_t access, uint32_t offset_high, uint32_t offset_low,
                    uint32_t bytes)
{
    errno = ERROR_INVALID_HANDLE;
    return NULL;
}

int UnmapViewOfFile(const void *address)
{
    errno = ERROR_INVALID_HANDLE;
    return 0;
}
