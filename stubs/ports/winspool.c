/* Stands in for the Windows spooler (winspool.drv) as src/PrinterCtrl.cs, src/PrtAccess.cs and
 * src/RawPrinterHelper.cs import it: EnumPorts lists the ports folder $CPPUTIL_PORTS; the printers
 * come from the file named by $CPPUTIL_SPOOLER, one a line, "printer name<TAB>driver name<TAB>port"
 * (port as Windows writes it, e.g. "USB001:"); SetPrinter changes them in this process only; a RAW
 * job goes to the printer's port $CPPUTIL_PORTS/<port without ':'>. */
#include <dirent.h>
#include <sys/stat.h>
#include "ports.h"

typedef struct { char *pName; } PORT_INFO_1;

typedef struct {
    char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    DWORD Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

typedef struct { void *pDatatype; void *pDevMode; DWORD DesiredAccess; } PRINTER_DEFAULTS;

typedef struct { char *pDocName, *pOutputFile, *pDatatype; } DOC_INFO_1A;

#define PRINTER_ACCESS_ADMINISTER 0x4

/* The printer table, read from $CPPUTIL_SPOOLER when first needed and again when it names
 * another file. */
#define MAX_PRINTERS 64
static struct { char *name, *driver, *port; } printers[MAX_PRINTERS];
static int nprinters;
static char *loaded;

/* An open printer handle; fd is the port while a document is open. */
typedef struct {
    int printer;
    DWORD access;
    int fd;
} PRINTER;

static DWORD jobs;

static void load_table(void)
{
    const char *file = getenv("CPPUTIL_SPOOLER");
    char line[1024];
    FILE *f;

    if (file == NULL || (loaded != NULL && strcmp(file, loaded) == 0))
        return;
    free(loaded);
    loaded = strdup(file);
    while (nprinters > 0) {
        nprinters--;
        free(printers[nprinters].name);
        free(printers[nprinters].driver);
        free(printers[nprinters].port);
    }
    if ((f = fopen(file, "r")) == NULL)
        return;
    while (nprinters < MAX_PRINTERS && fgets(line, sizeof line, f) != NULL) {
        char *driver, *port;
        line[strcspn(line, "\r\n")] = 0;
        if ((driver = strchr(line, '\t')) == NULL || (port = strchr(driver + 1, '\t')) == NULL)
            continue;
        *driver++ = 0;
        *port++ = 0;
        printers[nprinters].name = strdup(line);
        printers[nprinters].driver = strdup(driver);
        printers[nprinters].port = strdup(port);
        nprinters++;
    }
    fclose(f);
}

/* Level 1: a PORT_INFO_1 for each port (tty) in the ports folder, then their names. */
BOOL EnumPorts(const char *server, DWORD level, unsigned char *buf, DWORD size,
               DWORD *needed, DWORD *returned)
{
    const char *dir = getenv("CPPUTIL_PORTS");
    struct dirent **names = NULL;
    int n = dir ? scandir(dir, &names, NULL, alphasort) : -1;
    int i, count = 0;
    DWORD need = 0;
    char path[PATH_MAX];
    struct stat st;

    for (i = 0; i < n; i++) {
        snprintf(path, sizeof path, "%s/%s", dir, names[i]->d_name);
        if (stat(path, &st) != 0 || !S_ISCHR(st.st_mode)) {
            free(names[i]);
            names[i] = NULL;
            continue;
        }
        count++;
        need += sizeof(PORT_INFO_1) + strlen(names[i]->d_name) + 1;
    }
    *needed = need;
    *returned = 0;
    if (level == 1 && buf != NULL && size >= need) {
        PORT_INFO_1 *info = (PORT_INFO_1 *)buf;
        char *s = (char *)(info + count);
        for (i = 0; i < n; i++)
            if (names[i] != NULL) {
                info->pName = strcpy(s, names[i]->d_name);
                s += strlen(s) + 1;
                info++;
            }
        *returned = count;
    }
    for (i = 0; i < n; i++)
        free(names[i]);
    free(names);
    if (level != 1) {
        errno = EINVAL;
        return 0;
    }
    if (*returned != (DWORD)count) {
        errno = ENOBUFS;
        return 0;
    }
    return 1;
}

BOOL OpenPrinterA(const char *name, PRINTER **handle, PRINTER_DEFAULTS *defaults)
{
    int i;

    load_table();
    for (i = 0; i < nprinters && (name == NULL || strcmp(printers[i].name, name) != 0); i++)
        ;
    if (i == nprinters) {
        *handle = NULL;
        errno = ENOENT;
        return 0;
    }
    *handle = malloc(sizeof(PRINTER));
    (*handle)->printer = i;
    (*handle)->access = defaults ? defaults->DesiredAccess : 0;
    (*handle)->fd = -1;
    return 1;
}

BOOL OpenPrinter(const char *name, PRINTER **handle, PRINTER_DEFAULTS *defaults)
{
    return OpenPrinterA(name, handle, defaults);
}

BOOL ClosePrinter(PRINTER *h)
{
    if (h == NULL) {
        errno = EBADF;
        return 0;
    }
    if (h->fd >= 0)
        close(h->fd);
    free(h);
    return 1;
}

/* Level 2: the PRINTER_INFO_2, then its strings. */
BOOL GetPrinter(PRINTER *h, DWORD level, unsigned char *buf, DWORD size, DWORD *needed)
{
    const char *name = printers[h->printer].name, *driver = printers[h->printer].driver;
    const char *port = printers[h->printer].port;
    PRINTER_INFO_2 *info = (PRINTER_INFO_2 *)buf;
    char *s;

    *needed = sizeof *info + strlen(name) + strlen(driver) + strlen(port) + 3;
    if (level != 2) {
        errno = EINVAL;
        return 0;
    }
    if (buf == NULL || size < *needed) {
        errno = ENOBUFS;
        return 0;
    }
    memset(info, 0, sizeof *info);
    s = (char *)(info + 1);
    info->pPrinterName = strcpy(s, name);
    s += strlen(s) + 1;
    info->pDriverName = strcpy(s, driver);
    s += strlen(s) + 1;
    info->pPortName = strcpy(s, port);
    return 1;
}

/* Level 2 takes the printer's name, driver and port; it needs a handle opened for administering. */
BOOL SetPrinter(PRINTER *h, DWORD level, unsigned char *buf, DWORD command)
{
    PRINTER_INFO_2 *info = (PRINTER_INFO_2 *)buf;

    if (level != 2 || info == NULL) {
        errno = EINVAL;
        return 0;
    }
    if (!(h->access & PRINTER_ACCESS_ADMINISTER)) {
        errno = EACCES;
        return 0;
    }
    if (info->pPrinterName) {
        free(printers[h->printer].name);
        printers[h->printer].name = strdup(info->pPrinterName);
    }
    if (info->pDriverName) {
        free(printers[h->printer].driver);
        printers[h->printer].driver = strdup(info->pDriverName);
    }
    if (info->pPortName) {
        free(printers[h->printer].port);
        printers[h->printer].port = strdup(info->pPortName);
    }
    return 1;
}

/* Opens the printer's port for a RAW job; returns the job number. */
DWORD StartDocPrinterA(PRINTER *h, DWORD level, DOC_INFO_1A *doc)
{
    if (h->fd >= 0 || level != 1) {
        errno = EINVAL;
        return 0;
    }
    h->fd = port_open(printers[h->printer].port);
    if (h->fd < 0)
        return 0;
    port_raw(h->fd);
    return ++jobs;
}

BOOL StartPagePrinter(PRINTER *h)
{
    if (h->fd < 0) {
        errno = EINVAL;
        return 0;
    }
    return 1;
}

BOOL WritePrinter(PRINTER *h, const unsigned char *data, DWORD size, DWORD *written)
{
    *written = 0;
    if (h->fd < 0) {
        errno = EINVAL;
        return 0;
    }
    if (port_write(h->fd, data, size) != 0)
        return 0;
    *written = size;
    return 1;
}

BOOL EndPagePrinter(PRINTER *h)
{
    return StartPagePrinter(h);
}

BOOL EndDocPrinter(PRINTER *h)
{
    if (h->fd < 0) {
        errno = EINVAL;
        return 0;
    }
    close(h->fd);
    h->fd = -1;
    return 1;
}
