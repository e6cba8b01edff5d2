/*
 * Stand-in for winmm under Mono on Linux, built into libwinmm.so beside CallProcessor.exe.
 * It answers as Windows does on a PC with no wave-out device installed.
 */
#include <stdint.h>

uint32_t waveOutGetNumDevs(void)
{
    return 0;
}
