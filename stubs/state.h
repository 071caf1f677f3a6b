/*
 * Shared by the native stand-ins: their state folder, $STUB_STATE_DIR (or /tmp when unset), and
 * the naming of a port's files in it, every character outside [A-Za-z0-9._-] becoming '_', so
 * that the printer (starioport.c) and the port emulator (PeServiceStartup.c) record a port in the
 * same file.
 */
#include <stdio.h>
#include <stdlib.h>

static inline void state_path(char *path, size_t size, const char *prefix, const char *name, const char *suffix)
{
    const char *dir = getenv("STUB_STATE_DIR");
    if (dir == NULL)
    {
        dir = "/tmp";
    }
    snprintf(path, size, "%s/%s%s%s", dir, prefix, name, suffix);
}

/* One character of a port name as it stands in the port's file names. */
static inline char port_file_char(unsigned c)
{
    return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9')
           || c == '.' || c == '_' || c == '-' ? (char)c : '_';
}
