/*
 * Stand-in for the print server discovery library dalterel_discovery.dll, as far as the program
 * calls it: DALTERELEnumPrintServerEx, listing the print servers that answer on the network.
 *
 * The network's print servers are read from the plain file <state>/print_servers, state being
 * $STUB_STATE_DIR or /tmp: one print server per line, blank lines and lines starting with '#'
 * skipped. A line holds key=value words separated by blanks:
 *   name=PS-1 mac=00:11:22:33:44:55 ip=127.0.0.2 subnet=255.0.0.0 gateway=127.0.0.1
 *   main=1.0 boot=1.0 dhcp=1 rarp=0
 * name, main and boot are the NIC's name and firmware versions, dhcp and rarp the one-character
 * DHCP/BOOTP and RARP settings of its configuration; the addresses fill both the NIC record and
 * the configuration record. A missing key leaves its field empty or zero, as do the header and
 * the device record; the extended record carries no data. With no file, or none in it, no print
 * server answers.
 *
 * Each print server is one SMJDSCDATA record (OblaRia/SMJDSCDATA.cs: HDR, NIC, CNF, DEV, EX, with
 * one-byte characters). The window, timeout, mode and broadcast arguments are not looked at.
 * Called twice, as the caller does: with too small a buffer it sets *lpdwNeeded and returns 0;
 * then it fills the records at the start of the buffer.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "state.h"

typedef struct { uint8_t b0, b1, b2, b3; } IPADDR;
typedef struct { uint8_t b0, b1, b2, b3, b4, b5; } MACADDR;

typedef struct {
    char strDscName[16];
    char strDscVersion[8];
} HDR;

typedef struct {
    char strName[32];
    char strMainVersion[8];
    char strBootVersion[8];
    char strPldRevision[8];
    char strIPVersion[2];
    MACADDR macAddr;
    IPADDR ipAddr;
    char strIPPrtcl[16];
    IPADDR subnet;
    IPADDR gateway;
} NIC;

typedef struct {
    char strPrtOutConf[2];
    IPADDR ipAddr;
    IPADDR subnet;
    IPADDR gateway;
    char strDhcpBootp[2];
    char strRarp[2];
    char strRawMulti[2];
} CNF;

typedef struct {
    char strMfg[32];
    char strCmd[32];
    char strMdl[64];
    char strCls[64];
} DEV;

typedef struct {
    uint16_t wInfoSize;
    void *lpInfo;
} EX;

typedef struct {
    HDR hdr;
    NIC nic;
    CNF cnf;
    DEV dev;
    EX ex;
} SMJDSCDATA;

/* Text fields filled from the key of the same name; the text is cut to fit with its terminator. */
static const struct { const char *key; size_t offset; size_t size; } text_fields[] = {
    { "name", offsetof(SMJDSCDATA, nic.strName), sizeof(((NIC *)0)->strName) },
    { "main", offsetof(SMJDSCDATA, nic.strMainVersion), sizeof(((NIC *)0)->strMainVersion) },
    { "boot", offsetof(SMJDSCDATA, nic.strBootVersion), sizeof(((NIC *)0)->strBootVersion) },
    { "dhcp", offsetof(SMJDSCDATA, cnf.strDhcpBootp), sizeof(((CNF *)0)->strDhcpBootp) },
    { "rarp", offsetof(SMJDSCDATA, cnf.strRarp), sizeof(((CNF *)0)->strRarp) },
};
#define TEXT_FIELDS (sizeof(text_fields) / sizeof(text_fields[0]))

static void read_ip(const char *text, IPADDR *a, IPADDR *b)
{
    unsigned int v[4];
    if (sscanf(text, "%u.%u.%u.%u", &v[0], &v[1], &v[2], &v[3]) != 4)
        return;
    a->b0 = b->b0 = (uint8_t)v[0];
    a->b1 = b->b1 = (uint8_t)v[1];
    a->b2 = b->b2 = (uint8_t)v[2];
    a->b3 = b->b3 = (uint8_t)v[3];
}

/* Fills one record from one line of the file. */
static void read_server(char *line, SMJDSCDATA *server)
{
    char *word;
    size_t i;

    memset(server, 0, sizeof(*server));
    for (word = strtok(line, " \t"); word; word = strtok(NULL, " \t")) {
        char *value = strchr(word, '=');
        if (!value)
            continue;
        *value++ = '\0';
        for (i = 0; i < TEXT_FIELDS; i++)
            if (strcmp(word, text_fields[i].key) == 0)
                snprintf((char *)server + text_fields[i].offset, text_fields[i].size, "%s", value);
        if (strcmp(word, "mac") == 0) {
            unsigned int m[6];
            if (sscanf(value, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) == 6) {
                MACADDR mac = { m[0], m[1], m[2], m[3], m[4], m[5] };
                server->nic.macAddr = mac;
            }
        } else if (strcmp(word, "ip") == 0) {
            read_ip(value, &server->nic.ipAddr, &server->cnf.ipAddr);
        } else if (strcmp(word, "subnet") == 0) {
            read_ip(value, &server->nic.subnet, &server->cnf.subnet);
        } else if (strcmp(word, "gateway") == 0) {
            read_ip(value, &server->nic.gateway, &server->cnf.gateway);
        }
    }
}

int DALTERELEnumPrintServerEx(uint32_t hWndParent, int32_t iDiscoveryTimeLength, int32_t blJcpMode,
                              int32_t blGuiMode, const char *lpszBroadcast, uint8_t *lpbServers,
                              uint32_t cbBuf, uint32_t *lpdwNeeded, uint32_t *lpdwReturned,
                              uint32_t *lpdwIndex)
{
    SMJDSCDATA *servers = NULL;
    uint32_t count = 0;
    char path[4096], line[1024];
    FILE *f;

    state_path(path, sizeof(path), "print_servers", "", "");
    f = fopen(path, "r");
    if (f) {
        while (fgets(line, sizeof(line), f)) {
            line[strcspn(line, "\r\n")] = '\0';
            if (line[0] == '\0' || line[0] == '#')
                continue;
            servers = realloc(servers, (count + 1) * sizeof(SMJDSCDATA));
            read_server(line, &servers[count++]);
        }
        fclose(f);
    }

    int ok = 0;
    *lpdwNeeded = count * (uint32_t)sizeof(SMJDSCDATA);
    *lpdwReturned = 0;
    *lpdwIndex = 0;
    if (lpbServers != NULL && cbBuf >= *lpdwNeeded) {
        memcpy(lpbServers, servers, *lpdwNeeded);
        *lpdwReturned = count;
        ok = 1;
    }
    free(servers);
    return ok;
}
