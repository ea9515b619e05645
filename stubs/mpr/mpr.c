/* Stand-in for Windows' mpr.dll (network drive connections): keeps the local names it has
 * connected. Built by stubs/Stubs.csproj as libmpr.so, which Mono loads for "mpr.dll". */
#include <stdlib.h>
#include <string.h>

#define ERROR_ALREADY_ASSIGNED 85
#define ERROR_NOT_CONNECTED 2250

typedef struct {
    int dwScope, dwType, dwDisplayType, dwUsage;
    char *lpLocalName, *lpRemoteName, *lpComment, *lpProvider;
} NETRESOURCE;

static char *connected[64];

static int find(const char *name)
{
    for (int i = 0; i < 64; i++)
        if (connected[i] && name && strcmp(connected[i], name) == 0)
            return i;
    return -1;
}

int WNetAddConnection2A(NETRESOURCE *resource, const char *password, const char *user, int flags)
{
    if (find(resource->lpLocalName) >= 0)
        return ERROR_ALREADY_ASSIGNED;
    for (int i = 0; i < 64; i++)
        if (!connected[i]) {
            connected[i] = strdup(resource->lpLocalName ? resource->lpLocalName : "");
            return 0;
        }
    return ERROR_ALREADY_ASSIGNED;
}

int WNetCancelConnection2A(const char *name, int flags, int force)
{
    int i = find(name);
    if (i < 0)
        return ERROR_NOT_CONNECTED;
    free(connected[i]);
    connected[i] = NULL;
    return 0;
}
