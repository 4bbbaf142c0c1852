/* Stands in for the vendor's USBPRINT.DLL as src/PrinterCtrl.cs imports it (USB_OpenPort,
 * USB_SendData, USB_GetData, USB_ClosePort): USB port n is the tty $CPPUTIL_PORTS/USB<nnn>. */
#include "ports.h"

static int fd = -1;

/* The driver name picks no device here: the port number alone names the port. 0 on success. */
int USB_OpenPort(const char *driver, int n)
{
    char name[16];

    if (fd >= 0)
        close(fd);
    snprintf(name, sizeof name, "USB%03d", n);
    fd = port_open(name);
    if (fd >= 0 && port_raw(fd) != 0) {
        close(fd);
        fd = -1;
    }
    return fd >= 0 ? 0 : -1;
}

BOOL USB_SendData(const unsigned char *data, DWORD size)
{
    return fd >= 0 && port_write(fd, data, size) == 0;
}

/* Waits about 1 s for the reply, then reads until it pauses 100 ms or the buffer is full; false
 * when nothing came. */
BOOL USB_GetData(unsigned char *buf, DWORD size, DWORD *recv)
{
    int n = fd >= 0 ? port_read(fd, buf, size, 1000, 100) : -1;

    *recv = n > 0 ? n : 0;
    return n > 0;
}

BOOL USB_ClosePort(void)
{
    if (fd < 0)
        return 0;
    close(fd);
    fd = -1;
    return 1;
}
