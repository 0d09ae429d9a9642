/* Stand-in for AsiMdnsDisco64.dll: the network it scans is the file stubs/network.txt. */
#include <arpa/inet.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
    uint32_t addr, serial, inputs;
    int fields;
    char type[64], name[64], model[64];
} Host;

typedef struct
{
    int n;
    Host hosts[64];
} Scan;

static Host net[64];
static int count;

Scan *ASI_MDNS_StartScan(const char *type)
{
    Scan *s = calloc(1, sizeof *s);
    FILE *f = fopen("stubs/network.txt", "r");
    char line[256], addr[16];
    for (count = 0; f && count < 64 && fgets(line, sizeof line, f); count++)
    {
        Host *h = &net[count];
        h->fields = sscanf(line, "%15s %63s %63s %u %u %63[^\n]", addr, h->type, h->name, &h->serial, &h->inputs, h->model);
        h->addr = inet_addr(addr);
        if (h->fields > 2 && !strcmp(h->type, type))
            s->hosts[s->n++] = *h;
    }
    if (f)
        fclose(f);
    return s;
}

void ASI_MDNS_EndScan(Scan *s)
{
    free(s);
}

int ASI_MDNS_GetNumHosts(Scan *s, int *numHosts)
{
    *numHosts = s->n;
    return 0;
}

int ASI_MDNS_GetHostAddrInfo(Scan *s, int i, uint32_t *addr, char **name)
{
    if (i < 0 || i >= s->n)
        return 1;
    *addr = s->hosts[i].addr;
    *name = s->hosts[i].name;
    return 0;
}

int ASI_MDNS_GetIyoInfo(uint32_t addr, uint32_t *serNo, uint32_t *numInputs, char *modelName, int modelNameLen)
{
    for (int i = 0; i < count; i++)
        if (net[i].addr == addr && net[i].fields == 6)
        {
            *serNo = net[i].serial;
            *numInputs = net[i].inputs;
            snprintf(modelName, modelNameLen, "%s", net[i].model);
            return 0;
        }
    return 1;
}
