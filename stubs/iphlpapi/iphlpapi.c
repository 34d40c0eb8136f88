/* Stand-in for the Windows IP helper's routing table (iphlpapi.dll GetIpForwardTable), which the network page lists.
   Windows' table can't be had here: the rows are this machine's IPv4 routes from the kernel (/proc/net/route), with
   destination, mask and next hop in network byte order as Windows gives them, the interface index of the route's
   device and its metric; sorted by destination when asked. */
#include <stdio.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <net/if.h>
#include <arpa/inet.h>

#define NO_ERROR 0
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_PARAMETER 87
#define MAX_ROUTES 1024

typedef struct {
    uint32_t dwForwardDest, dwForwardMask, dwForwardPolicy, dwForwardNextHop, dwForwardIfIndex, dwForwardType,
        dwForwardProto, dwForwardAge, dwForwardNextHopAS, dwForwardMetric1, dwForwardMetric2, dwForwardMetric3,
        dwForwardMetric4, dwForwardMetric5;
} MIB_IPFORWARDROW;

static int by_destination(const void *a, const void *b)
{
    uint32_t x = ntohl(((const MIB_IPFORWARDROW *)a)->dwForwardDest), y = ntohl(((const MIB_IPFORWARDROW *)b)->dwForwardDest);
    return x < y ? -1 : x > y;
}

uint32_t GetIpForwardTable(void *table, uint32_t *size, int order)
{
    static MIB_IPFORWARDROW rows[MAX_ROUTES];
    char line[512], device[IF_NAMESIZE + 1];
    unsigned int dest, gateway, flags, refcnt, use, metric, mask;
    uint32_t count = 0, needed;
    FILE *f;
    if (size == NULL)
        return ERROR_INVALID_PARAMETER;
    f = fopen("/proc/net/route", "r");
    if (f != NULL) {
        fgets(line, sizeof line, f); /* the heading */
        while (count < MAX_ROUTES && fgets(line, sizeof line, f))
            if (sscanf(line, "%16s %x %x %x %u %u %u %x", device, &dest, &gateway, &flags, &refcnt, &use, &metric, &mask) == 8) {
                memset(&rows[count], 0, sizeof rows[count]);
                rows[count].dwForwardDest = dest; /* the kernel prints the network-order word as read on this host */
                rows[count].dwForwardMask = mask;
                rows[count].dwForwardNextHop = gateway;
                rows[count].dwForwardIfIndex = if_nametoindex(device);
                rows[count].dwForwardType = gateway ? 4 : 3; /* indirect, direct */
                rows[count].dwForwardProto = 2;               /* local */
                rows[count].dwForwardMetric1 = metric;
                count++;
            }
        fclose(f);
    }
    needed = sizeof(uint32_t) + count * sizeof(MIB_IPFORWARDROW);
    if (table == NULL || *size < needed) {
        *size = needed;
        return ERROR_INSUFFICIENT_BUFFER;
    }
    if (order)
        qsort(rows, count, sizeof rows[0], by_destination);
    *(uint32_t *)table = count;
    memcpy((char *)table + sizeof(uint32_t), rows, count * sizeof(MIB_IPFORWARDROW));
    return NO_ERROR;
}
