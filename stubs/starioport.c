/*
 * Stand-in for starioport.dll, the printer port library under MivaDex.StarIO: a simulated
 * printer on every port name, as far as the program calls it: OpenPortW, ClosePort, WritePort,
 * ReadPort, GetParsedStatus (each nonzero on success, OpenPortW a handle, NULL on failure).
 *
 * What the printer holds is kept in files of a state folder, $STUB_STATE_DIR (or /tmp when unset),
 * named after the port with every character outside [A-Za-z0-9._-] replaced by '_':
 *   port_<port>.bin     every byte written to the port, appended
 *   msw_<port>          the memory switches: 16 lines, banks 0 to F, four hex digits each; none
 *                       kept means all 0000, every function's default in the program's tables
 *   msw_<port>.pending  the switches as changed by ESC GS # - / +, stored into msw_<port> by
 *                       ESC GS # W
 *   offline, offline_<port>   while either file exists the printer (every port, or that one) is
 *                       offline: its status says so, it takes no data (WritePort fails and nothing
 *                       is recorded) and it sends nothing back
 *
 * Commands the printer acts on, each whole within one write (bank: one hex digit):
 *   ESC # <bank> ? 0000 LF NUL       answers ESC # <bank> , <value: 4 hex digits> LF NUL
 *   ESC GS # - <bank> <mask> LF NUL  clears the mask's bits of the bank
 *   ESC GS # + <bank> <value> LF NUL sets the value's bits of the bank
 *   ESC GS # W 00000 LF NUL          stores the changed switches
 * The answer waits for the next ReadPort. Port names arrive as UTF-16 (CharSet.Unicode); the
 * settings and timeout are not looked at.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "state.h"
#include <unistd.h>

#define BANKS 16

/* The status structure StarIO fills, field for field (Port.Shared.cs, NativeStatus). */
typedef struct {
    int32_t coverOpen, offline, compulsionSwitch, overTemp, unrecoverableError, cutterError,
        mechError, pageModeCmdError, paperSizeError, presenterPaperJamError, headUpError,
        blackMarkDetectError, paperEmpty, paperNearEmptyInner, paperNearEmptyOuter, stackerFull,
        etbAvailable;
    uint8_t etbCounter;
    uint8_t presenterState;
    uint32_t rawLength;
    uint8_t raw[63];
} NativeStatus;

typedef struct {
    char name[256];         /* sanitized port name */
    uint8_t answer[16];     /* what the printer sends back, until read */
    uint32_t answerLength;
} Port;

static int offline(const Port *port)
{
    char path[4096];

    state_path(path, sizeof path, "offline", "", "");
    if (access(path, F_OK) == 0)
    {
        return 1;
    }
    state_path(path, sizeof path, "offline_", port->name, "");
    return access(path, F_OK) == 0;
}

/* Reads the 16 banks from a file; 0 when the file does not exist. */
static int load_switches(const char *path, unsigned banks[BANKS])
{
    FILE *f = fopen(path, "r");
    int i;

    memset(banks, 0, BANKS * sizeof banks[0]);
    if (f == NULL)
    {
        return 0;
    }
    for (i = 0; i < BANKS && fscanf(f, "%x", &banks[i]) == 1; i++)
    {
    }
    fclose(f);
    return 1;
}

static void save_switches(const char *path, const unsigned banks[BANKS])
{
    FILE *f = fopen(path, "w");
    int i;

    if (f == NULL)
    {
        return;
    }
    for (i = 0; i < BANKS; i++)
    {
        fprintf(f, "%04X\n", banks[i] & 0xFFFF);
    }
    fclose(f);
}

/* The value of n hex digits at s, or -1 when one is not a hex digit. */
static long hex(const uint8_t *s, int n)
{
    long value = 0;
    int i;

    for (i = 0; i < n; i++)
    {
        int c = s[i];
        int digit = c >= '0' && c <= '9' ? c - '0'
                    : c >= 'A' && c <= 'F' ? c - 'A' + 10
                    : c >= 'a' && c <= 'f' ? c - 'a' + 10 : -1;
        if (digit < 0)
        {
            return -1;
        }
        value = value * 16 + digit;
    }
    return value;
}

/* Acts on the memory switch commands in one write. */
static void run_commands(Port *port, const uint8_t *data, uint32_t size)
{
    char stored[4096], pending[4096];
    unsigned banks[BANKS];
    uint32_t i;

    state_path(stored, sizeof stored, "msw_", port->name, "");
    state_path(pending, sizeof pending, "msw_", port->name, ".pending");
    for (i = 0; i < size; i++)
    {
        const uint8_t *c = data + i;
        long bank;
        long value;

        if (i + 8 <= size && c[0] == 0x1B && c[1] == '#' && c[3] == '?'
            && (bank = hex(c + 2, 1)) >= 0)
        {
            load_switches(stored, banks);
            port->answerLength = (uint32_t)snprintf((char *)port->answer, sizeof port->answer,
                                                    "\x1B#%c,%04X\n", c[2], banks[bank]) + 1;
        }
        else if (i + 9 <= size && c[0] == 0x1B && c[1] == 0x1D && c[2] == '#'
                 && (c[3] == '-' || c[3] == '+')
                 && (bank = hex(c + 4, 1)) >= 0 && (value = hex(c + 5, 4)) >= 0)
        {
            if (!load_switches(pending, banks))
            {
                load_switches(stored, banks);
            }
            if (c[3] == '-')
            {
                banks[bank] &= ~(unsigned)value;
            }
            else
            {
                banks[bank] |= (unsigned)value;
            }
            save_switches(pending, banks);
        }
        else if (i + 4 <= size && c[0] == 0x1B && c[1] == 0x1D && c[2] == '#' && c[3] == 'W')
        {
            if (load_switches(pending, banks))
            {
                save_switches(stored, banks);
                remove(pending);
            }
        }
    }
}

void *OpenPortW(const uint16_t *portName, const uint16_t *portSettings, uint32_t ioTimeoutMillis)
{
    Port *port = calloc(1, sizeof *port);
    size_t n;

    if (port == NULL)
    {
        return NULL;
    }
    for (n = 0; portName[n] != 0 && n < sizeof port->name - 1; n++)
    {
        port->name[n] = port_file_char(portName[n]);
    }
    return port;
}

int ClosePort(void *port)
{
    free(port);
    return 1;
}

int WritePort(void *handle, const uint8_t *buffer, uint32_t size, uint32_t *sizeCommunicated)
{
    Port *port = handle;
    char path[4096];
    FILE *f;
    size_t written;

    *sizeCommunicated = 0;
    if (offline(port))
    {
        return 0;
    }
    state_path(path, sizeof path, "port_", port->name, ".bin");
    f = fopen(path, "ab");
    if (f == NULL)
    {
        return 0;
    }
    written = fwrite(buffer, 1, size, f);
    if (fclose(f) != 0 || written != size)
    {
        return 0;
    }
    run_commands(port, buffer, size);
    *sizeCommunicated = size;
    return 1;
}

int ReadPort(void *handle, uint8_t *buffer, uint32_t size, uint32_t *sizeCommunicated)
{
    Port *port = handle;
    uint32_t n = port->answerLength < size ? port->answerLength : size;

    memcpy(buffer, port->answer, n);
    memmove(port->answer, port->answer + n, port->answerLength - n);
    port->answerLength -= n;
    *sizeCommunicated = n;
    return 1;
}

int GetParsedStatus(void *handle, NativeStatus *status)
{
    memset(status, 0, sizeof *status);
    status->offline = offline(handle);
    return 1;
}
