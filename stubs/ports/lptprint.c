/* Stands in for the vendor's LPTPRINT.DLL as src/PrinterCtrl.cs imports it (LPT_Initialize,
 * LPT_SetPort, LPT_GetStatus, LPT_SendData, LPT_GetData, LPT_Shutdown): the base address
 * 0x378, 0x3BC or 0x278 picks the tty $CPPUTIL_PORTS/LPT1, LPT2 or LPT3. */
#include <sys/stat.h>
#include "ports.h"

static int fd = -1;

/* The I/O access to the ports: there is none when the ports folder is not there. */
BOOL LPT_Initialize(void)
{
    const char *dir = getenv("CPPUTIL_PORTS");
    struct stat st;

    return dir != NULL && stat(dir, &st) == 0 && S_ISDIR(st.st_mode);
}

BOOL LPT_SetPort(uint16_t base)
{
    const char *name = base == 0x378 ? "LPT1" : base == 0x3BC ? "LPT2" : base == 0x278 ? "LPT3" : NULL;

    if (fd >= 0)
        close(fd);
    fd = -1;
    if (name == NULL) {
        errno = EINVAL;
        return 0;
    }
    fd = port_open(name);
    if (fd >= 0 && port_raw(fd) != 0) {
        close(fd);
        fd = -1;
    }
    return fd >= 0;
}

/* The status register: 0xD8 (not busy, no ack, paper, selected, no error) while the printer on
 * the other end of the port is there, 0 when it has gone. */
BOOL LPT_GetStatus(uint8_t *status)
{
    struct pollfd pfd = { fd, 0, 0 };

    if (fd < 0)
        return 0;
    poll(&pfd, 1, 0);
    *status = (pfd.revents & (POLLHUP | POLLERR)) ? 0 : 0xD8;
    return 1;
}

BOOL LPT_SendData(const unsigned char *data, DWORD size)
{
    return fd >= 0 && port_write(fd, data, size) == 0;
}

/* What the printer sent, after a short wait (100 ms); 0 bytes when nothing came. */
BOOL LPT_GetData(unsigned char *buf, DWORD size, DWORD *recv)
{
    int n = fd >= 0 ? port_read(fd, buf, size, 100, 50) : -1;

    *recv = n > 0 ? n : 0;
    return n >= 0;
}

void LPT_Shutdown(void)
{
    if (fd >= 0)
        close(fd);
    fd = -1;
}
