/*
 * Stand-in for PeServiceStartup.DLL, the port emulator's helper library on Windows, which sets the
 * emulator service's startup type in the service manager and sends a test page through a virtual
 * port. Only the entry points the program calls: GetStartupSetting, SetStartupSetting, TestPrint.
 *
 * What the service manager and the port would hold is kept in files of a state folder,
 * $STUB_STATE_DIR (or /tmp when unset):
 *   startup_<service>   the service's startup type as a number: 2 auto, 3 manual, 4 disabled
 *   service_<service>   "Running" or "Stopped", written by the ServiceController stand-in
 *   port_<port>.bin     the bytes sent to a port, appended; the port name has every character
 *                       outside [A-Za-z0-9._-] replaced by '_' (the printer stand-in's naming)
 * Strings arrive as UTF-8 char*, BOOL as a 4-byte int.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "state.h"

/* The service that opens the virtual ports: TestPrint fails while it is not running. */
#define EMULATOR_SERVICE "PortEmulatorHSP7000"

/* Returns the kept startup type, 3 (manual) when none is kept, -1 when the file cannot be read. */
int GetStartupSetting(const char *service)
{
    char path[4096];
    FILE *f;
    int type;

    state_path(path, sizeof path, "startup_", service, "");
    f = fopen(path, "r");
    if (f == NULL)
    {
        return 3;
    }
    if (fscanf(f, "%d", &type) != 1)
    {
        type = -1;
    }
    fclose(f);
    return type;
}

/* Keeps the startup type; 0 on success, -1 on failure. */
int SetStartupSetting(const char *service, int type)
{
    char path[4096];
    FILE *f;

    state_path(path, sizeof path, "startup_", service, "");
    f = fopen(path, "w");
    if (f == NULL)
    {
        return -1;
    }
    fprintf(f, "%d\n", type);
    return fclose(f) == 0 ? 0 : -1;
}

static int emulator_running(void)
{
    char path[4096];
    char state[16] = "";
    FILE *f;

    state_path(path, sizeof path, "service_", EMULATOR_SERVICE, "");
    f = fopen(path, "r");
    if (f == NULL)
    {
        return 0;
    }
    if (fscanf(f, "%15s", state) != 1)
    {
        state[0] = '\0';
    }
    fclose(f);
    return strcmp(state, "Running") == 0;
}

/*
 * Sends a test page in the given emulation (ESC/POS when escpos is nonzero, else Star Line Mode)
 * to the virtual port. 0 on success; -1 when the emulator is not running or the port cannot be
 * opened; -2 when writing fails.
 */
int TestPrint(const char *port, int escpos, int station)
{
    static const char init[] = { 0x1b, 0x40 };                       /* ESC @: initialize */
    static const char star_cut[] = { 0x1b, 0x64, 0x03 };             /* ESC d 3: feed, partial cut */
    static const char escpos_cut[] = { 0x1d, 0x56, 0x42, 0x00 };     /* GS V 66 0: feed, partial cut */
    char path[4096];
    char *name;
    char *c;
    FILE *f;
    int failed;

    if (!emulator_running())
    {
        return -1;
    }

    name = strdup(port);
    for (c = name; *c != '\0'; c++)
    {
        *c = port_file_char((unsigned char)*c);
    }
    state_path(path, sizeof path, "port_", name, ".bin");
    free(name);

    f = fopen(path, "ab");
    if (f == NULL)
    {
        return -1;
    }
    fwrite(init, 1, sizeof init, f);
    fprintf(f, "Port Emulator test print\nPort: %s\nEmulation: %s\nStation: %d\n\n",
            port, escpos ? "ESC/POS Mode" : "Star Line Mode", station);
    if (escpos)
    {
        fwrite(escpos_cut, 1, sizeof escpos_cut, f);
    }
    else
    {
        fwrite(star_cut, 1, sizeof star_cut, f);
    }
    failed = ferror(f);
    if (fclose(f) != 0)
    {
        failed = 1;
    }
    return failed ? -2 : 0;
}
