/*
 * Stand-in for the vendor class USB driver's library SMJUSBDIRECT.dll, as far as the program
 * calls it: SMJUSBDirectEnumInformation, listing the USB devices attached.
 *
 * The attached vendor class devices are read from the plain file named by the environment
 * variable SMJUSB_DEVICES: one device per line, the line being its port name (blank lines are
 * skipped). With the variable unset or the file missing no device is attached. Asked for printer
 * class devices (bPrinterClass true) it lists none: the file holds vendor class devices only.
 *
 * Each device is a _SMJUSBDIRECT_INFO record of eight UTF-8 char* (Class, Reserved1-3, Serial,
 * Descriptor, Port, Friendly); lpzPort is the line, the others are "". Called twice, as the
 * caller does: with too small a buffer it sets *lpdwNeeded and returns 0; then it fills the
 * records at the start of the buffer and the strings after them.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    char *lpzClass;
    char *lpzReserved1;
    char *lpzReserved2;
    char *lpzReserved3;
    char *lpzSerial;
    char *lpzDescriptor;
    char *lpzPort;
    char *lpzFriendly;
} SMJUSBDIRECT_INFO;

int SMJUSBDirectEnumInformation(int bPrinterClass, unsigned char *lpbyInformation, int dwLength,
                                int *lpdwNeeded, int *lpdwReturned)
{
    char **ports = NULL;
    int count = 0, i;
    size_t needed = 0;
    const char *path = getenv("SMJUSB_DEVICES");
    FILE *f = (!bPrinterClass && path) ? fopen(path, "r") : NULL;

    if (f) {
        char line[1024];
        while (fgets(line, sizeof(line), f)) {
            line[strcspn(line, "\r\n")] = '\0';
            if (line[0] == '\0')
                continue;
            ports = realloc(ports, (count + 1) * sizeof(char *));
            ports[count++] = strdup(line);
            needed += strlen(line) + 1;
        }
        fclose(f);
    }
    /* The record strings other than the port all point at one empty string. */
    needed += (size_t)count * sizeof(SMJUSBDIRECT_INFO) + (count ? 1 : 0);

    int ok = 0;
    *lpdwNeeded = (int)needed;
    *lpdwReturned = 0;
    if (lpbyInformation != NULL && (size_t)dwLength >= needed) {
        SMJUSBDIRECT_INFO *records = (SMJUSBDIRECT_INFO *)lpbyInformation;
        char *empty = (char *)(records + count);
        char *strings = empty + 1;
        if (count)
            *empty = '\0';
        for (i = 0; i < count; i++) {
            records[i].lpzClass = records[i].lpzReserved1 = records[i].lpzReserved2 =
                records[i].lpzReserved3 = records[i].lpzSerial = records[i].lpzDescriptor =
                records[i].lpzFriendly = empty;
            records[i].lpzPort = strings;
            strcpy(strings, ports[i]);
            strings += strlen(ports[i]) + 1;
        }
        *lpdwReturned = count;
        ok = 1;
    }

    for (i = 0; i < count; i++)
        free(ports[i]);
    free(ports);
    return ok;
}
