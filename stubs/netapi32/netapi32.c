/* Stand-in for the Windows network browser's list of computers (netapi32.dll NetServerEnum at level 101, and
   NetApiBufferFree), which the network page's "computers on the network" section shows. The browser service of a
   Windows network can't be had here: the one computer known is this machine, by its host name, as a workstation. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define NERR_Success 0
#define ERROR_INVALID_LEVEL 124
#define ERROR_NOT_ENOUGH_MEMORY 8
#define SV_TYPE_WORKSTATION 0x1
#define PLATFORM_ID_NT 500

typedef struct {
    uint32_t sv101_platform_id;
    uint16_t *sv101_name;
    uint32_t sv101_version_major;
    uint32_t sv101_version_minor;
    uint32_t sv101_type;
    uint16_t *sv101_comment;
} SERVER_INFO_101;

uint32_t NetServerEnum(const uint16_t *servername, uint32_t level, void **bufptr, uint32_t prefmaxlen,
                       uint32_t *entriesread, uint32_t *totalentries, uint32_t servertype, const uint16_t *domain,
                       uint32_t *resume_handle)
{
    char host[256] = "";
    size_t length, i;
    SERVER_INFO_101 *info;
    uint16_t *text;
    (void)servername; (void)prefmaxlen; (void)domain; (void)resume_handle;
    *bufptr = NULL;
    *entriesread = *totalentries = 0;
    if (level != 101)
        return ERROR_INVALID_LEVEL;
    if (!(servertype & SV_TYPE_WORKSTATION))
        return NERR_Success;
    gethostname(host, sizeof host - 1);
    length = strlen(host);
    /* one block: the entry, then its name and an empty comment in UTF-16 */
    info = calloc(1, sizeof(SERVER_INFO_101) + (length + 2) * sizeof(uint16_t));
    if (info == NULL)
        return ERROR_NOT_ENOUGH_MEMORY;
    text = (uint16_t *)(info + 1);
    for (i = 0; i < length; i++)
        text[i] = (unsigned char)host[i];
    info->sv101_platform_id = PLATFORM_ID_NT;
    info->sv101_name = text;
    info->sv101_comment = text + length + 1;
    info->sv101_type = SV_TYPE_WORKSTATION;
    *bufptr = info;
    *entriesread = *totalentries = 1;
    return NERR_Success;
}

uint32_t NetApiBufferFree(void *buffer)
{
    free(buffer);
    return NERR_Success;
}
