/*
 * Stand-in for the Windows print spooler library winspool.drv, as far as the program calls it:
 * EnumPrinters at level 2 (PRINTER_INFO_2), listing the printer queues of this machine.
 *
 * The queues are the ones registered in Mono's file registry, as on Windows under
 * HKLM\SYSTEM\CurrentControlSet\Control\Print\Printers\<queue>. Mono keeps that key as the folder
 *   $MONO_REGISTRY_PATH/LocalMachine/system/currentcontrolset/control/print/printers/<queue>/
 * (Mono's default store /etc/mono/registry when MONO_REGISTRY_PATH is unset), each holding a
 * values.xml such as
 *   <values><value name="Port" type="string">USB001</value>
 *           <value name="Printer Driver" type="string">...</value></values>
 * Mono lower-cases key folder names, so pPrinterName is taken from the queue's "Name" value when
 * it has one, else from the folder name. The other fields come from the values of the same names
 * as on Windows ("Share Name", "Port", "Printer Driver", "Description", "Location",
 * "Separator File", "Print Processor", "Datatype", "Parameters"; numbers "Attributes", "Priority",
 * "Default Priority", "StartTime", "UntilTime"); a missing string is "", a missing number 0.
 * pServerName, pDevMode and pSecurityDescriptor are NULL, Status, cJobs and AveragePPM 0.
 *
 * Strings are UTF-8 char* (Mono marshals CharSet.Auto as UTF-8). Flags and the name argument are
 * not looked at: the local queues are listed. Called twice, as on Windows: with too small a
 * buffer it sets *pcbNeeded and returns 0; then it fills the records at the start of the buffer
 * and the strings after them.
 */
#include <dirent.h>
#include <errno.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define ERROR_INVALID_LEVEL 124
#define ERROR_INSUFFICIENT_BUFFER 122

typedef struct {
    char *pServerName;
    char *pPrinterName;
    char *pShareName;
    char *pPortName;
    char *pDriverName;
    char *pComment;
    char *pLocation;
    void *pDevMode;
    char *pSepFile;
    char *pPrintProcessor;
    char *pDatatype;
    char *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes;
    uint32_t Priority;
    uint32_t DefaultPriority;
    uint32_t StartTime;
    uint32_t UntilTime;
    uint32_t Status;
    uint32_t cJobs;
    uint32_t AveragePPM;
} PRINTER_INFO_2;

/* String fields filled from the value of the same name. pPrinterName is handled apart. */
static const struct { const char *value; size_t offset; } string_fields[] = {
    { "Share Name", offsetof(PRINTER_INFO_2, pShareName) },
    { "Port", offsetof(PRINTER_INFO_2, pPortName) },
    { "Printer Driver", offsetof(PRINTER_INFO_2, pDriverName) },
    { "Description", offsetof(PRINTER_INFO_2, pComment) },
    { "Location", offsetof(PRINTER_INFO_2, pLocation) },
    { "Separator File", offsetof(PRINTER_INFO_2, pSepFile) },
    { "Print Processor", offsetof(PRINTER_INFO_2, pPrintProcessor) },
    { "Datatype", offsetof(PRINTER_INFO_2, pDatatype) },
    { "Parameters", offsetof(PRINTER_INFO_2, pParameters) },
};
#define STRING_FIELDS (sizeof(string_fields) / sizeof(string_fields[0]))

static const struct { const char *value; size_t offset; } number_fields[] = {
    { "Attributes", offsetof(PRINTER_INFO_2, Attributes) },
    { "Priority", offsetof(PRINTER_INFO_2, Priority) },
    { "Default Priority", offsetof(PRINTER_INFO_2, DefaultPriority) },
    { "StartTime", offsetof(PRINTER_INFO_2, StartTime) },
    { "UntilTime", offsetof(PRINTER_INFO_2, UntilTime) },
};
#define NUMBER_FIELDS (sizeof(number_fields) / sizeof(number_fields[0]))

/* One queue as read from its folder: the strings of string_fields, then the name. */
typedef struct {
    char *strings[STRING_FIELDS + 1];
    uint32_t numbers[NUMBER_FIELDS];
} queue_t;

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    size_t size = 0, cap = 4096;
    char *buf = malloc(cap);
    size_t n;
    while ((n = fread(buf + size, 1, cap - size - 1, f)) > 0) {
        size += n;
        if (cap - size - 1 == 0)
            buf = realloc(buf, cap *= 2);
    }
    fclose(f);
    buf[size] = '\0';
    return buf;
}

/* Copies text[0..len) undoing the XML escapes Mono writes (&amp; &lt; &gt; &quot; &apos;). */
static char *xml_unescape(const char *text, size_t len)
{
    static const struct { const char *entity; char c; } entities[] = {
        { "&amp;", '&' }, { "&lt;", '<' }, { "&gt;", '>' }, { "&quot;", '"' }, { "&apos;", '\'' },
    };
    char *out = malloc(len + 1), *o = out;
    const char *end = text + len;
    while (text < end) {
        size_t i;
        for (i = 0; i < 5; i++) {
            size_t el = strlen(entities[i].entity);
            if ((size_t)(end - text) >= el && strncmp(text, entities[i].entity, el) == 0) {
                *o++ = entities[i].c;
                text += el;
                break;
            }
        }
        if (i == 5)
            *o++ = *text++;
    }
    *o = '\0';
    return out;
}

/* The text of <value name="name" ...>text</value> in a values.xml, or NULL when absent. */
static char *reg_value(const char *xml, const char *name)
{
    const char *p = xml;
    while (xml && (p = strstr(p, "<value ")) != NULL) {
        const char *tag_end = strchr(p, '>');
        const char *attr = strstr(p, "name=\"");
        if (!tag_end)
            return NULL;
        if (attr && attr < tag_end) {
            attr += 6;
            const char *attr_end = strchr(attr, '"');
            char *value_name = xml_unescape(attr, attr_end - attr);
            int match = strcmp(value_name, name) == 0;
            free(value_name);
            if (match) {
                if (tag_end[-1] == '/')
                    return xml_unescape("", 0);
                const char *text = tag_end + 1;
                const char *text_end = strstr(text, "</value>");
                return text_end ? xml_unescape(text, text_end - text) : NULL;
            }
        }
        p = tag_end;
    }
    return NULL;
}

static void read_queue(const char *dir, const char *folder, queue_t *q)
{
    char path[8192];
    snprintf(path, sizeof(path), "%s/%s/values.xml", dir, folder);
    char *xml = read_file(path);
    size_t i;

    for (i = 0; i < STRING_FIELDS; i++) {
        q->strings[i] = reg_value(xml, string_fields[i].value);
        if (!q->strings[i])
            q->strings[i] = strdup("");
    }
    q->strings[STRING_FIELDS] = reg_value(xml, "Name");
    if (!q->strings[STRING_FIELDS])
        q->strings[STRING_FIELDS] = strdup(folder);
    for (i = 0; i < NUMBER_FIELDS; i++) {
        char *number = reg_value(xml, number_fields[i].value);
        q->numbers[i] = number ? (uint32_t)strtoul(number, NULL, 10) : 0;
        free(number);
    }
    free(xml);
}

int EnumPrinters(uint32_t Flags, const char *Name, uint32_t Level, unsigned char *pPrinterEnum,
                 uint32_t cbBuf, uint32_t *pcbNeeded, uint32_t *pcReturned)
{
    (void)Flags;
    (void)Name;
    *pcbNeeded = 0;
    *pcReturned = 0;
    if (Level != 2) {
        errno = ERROR_INVALID_LEVEL;
        return 0;
    }

    const char *root = getenv("MONO_REGISTRY_PATH");
    char dir[4096];
    snprintf(dir, sizeof(dir), "%s/LocalMachine/system/currentcontrolset/control/print/printers",
             root ? root : "/etc/mono/registry");

    struct dirent **folders;
    int found = scandir(dir, &folders, NULL, alphasort);
    if (found < 0)
        return 1; /* no Printers key: no queues */

    /* Each subfolder is a queue; the key's own values.xml is not. */
    queue_t *queues = calloc(found ? found : 1, sizeof(queue_t));
    int count = 0, i;
    size_t needed = 0, j;
    for (i = 0; i < found; i++) {
        char path[8192];
        struct stat st;
        snprintf(path, sizeof(path), "%s/%s", dir, folders[i]->d_name);
        if (strcmp(folders[i]->d_name, ".") != 0 && strcmp(folders[i]->d_name, "..") != 0
            && stat(path, &st) == 0 && S_ISDIR(st.st_mode)) {
            read_queue(dir, folders[i]->d_name, &queues[count]);
            for (j = 0; j <= STRING_FIELDS; j++)
                needed += strlen(queues[count].strings[j]) + 1;
            count++;
        }
        free(folders[i]);
    }
    free(folders);
    needed += (size_t)count * sizeof(PRINTER_INFO_2);

    int ok = 0;
    *pcbNeeded = (uint32_t)needed;
    if (pPrinterEnum == NULL || cbBuf < needed) {
        errno = ERROR_INSUFFICIENT_BUFFER;
    } else {
        PRINTER_INFO_2 *records = (PRINTER_INFO_2 *)pPrinterEnum;
        char *strings = (char *)(records + count);
        memset(records, 0, (size_t)count * sizeof(PRINTER_INFO_2));
        for (i = 0; i < count; i++) {
            for (j = 0; j <= STRING_FIELDS; j++) {
                size_t len = strlen(queues[i].strings[j]) + 1;
                memcpy(strings, queues[i].strings[j], len);
                if (j < STRING_FIELDS)
                    *(char **)((char *)&records[i] + string_fields[j].offset) = strings;
                else
                    records[i].pPrinterName = strings;
                strings += len;
            }
            for (j = 0; j < NUMBER_FIELDS; j++)
                *(uint32_t *)((char *)&records[i] + number_fields[j].offset) = queues[i].numbers[j];
        }
        *pcReturned = (uint32_t)count;
        ok = 1;
    }

    for (i = 0; i < count; i++)
        for (j = 0; j <= STRING_FIELDS; j++)
            free(queues[i].strings[j]);
    free(queues);
    return ok;
}
