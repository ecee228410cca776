/*
 * Stand-in for the one kernel32 call that Meter View makes off Windows: GlobalMemoryStatus,
 * which MemUtil imports with [DllImport("kernel32")]. Built with gcc into libkernel32.so beside
 * Meter_View.exe, where Mono finds it. It fills the structure as MemUtil declares it, eight
 * 32-bit fields, with the total and free physical memory from sysinfo(); like the real call on a
 * large machine, sizes that do not fit in 32 bits are held at 0xFFFFFFFF.
 */
#include <stdint.h>
#include <sys/sysinfo.h>

typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint32_t dwTotalPhys;
    uint32_t dwAvailPhys;
    uint32_t dwTotalPageFile;
    uint32_t dwAvailPageFile;
    uint32_t dwTotalVirtual;
    uint32_t dwAvailVirtual;
} MEMORY_INFO;

static uint32_t clamp32(unsigned long long bytes)
{
    return bytes > 0xFFFFFFFFull ? 0xFFFFFFFFu : (uint32_t)bytes;
}

void GlobalMemoryStatus(MEMORY_INFO *info)
{
    struct sysinfo si;
    if (sysinfo(&si) != 0)
        return;
    unsigned long long unit = si.mem_unit;
    unsigned long long total = si.totalram * unit, avail = si.freeram * unit;
    info->dwLength = sizeof(MEMORY_INFO);
    info->dwTotalPhys = clamp32(total);
    info->dwAvailPhys = clamp32(avail);
}
