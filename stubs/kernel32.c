/*
 * Stand-in for the one kernel32 call that Meter View makes off Windows: GlobalMemoryStatusEx,
 * which MemUtil imports with [DllImport("kernel32")]. Built with gcc into libkernel32.so beside
 * Meter_View.exe, where Mono finds it. It fills the structure as MemUtil declares it, two 32-bit
 * fields and then 64-bit sizes, with the total and free physical memory from sysinfo(); like the
 * real call, it fails unless dwLength holds the structure's size.
 */
#include <stdint.h>
#include <sys/sysinfo.h>

typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint64_t ullTotalPhys;
    uint64_t ullAvailPhys;
    uint64_t ullTotalPageFile;
    uint64_t ullAvailPageFile;
    uint64_t ullTotalVirtual;
    uint64_t ullAvailVirtual;
    uint64_t ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

int GlobalMemoryStatusEx(MEMORYSTATUSEX *info)
{
    struct sysinfo si;
    if (info->dwLength != sizeof(MEMORYSTATUSEX) || sysinfo(&si) != 0)
        return 0;
    info->ullTotalPhys = (uint64_t)si.totalram * si.mem_unit;
    info->ullAvailPhys = (uint64_t)si.freeram * si.mem_unit;
    return 1;
}
