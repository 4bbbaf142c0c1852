/* Shared by the port stand-ins (serial.c, usbprint.c, lptprint.c, winspool.c): a port named NAME
 * is the file $CPPUTIL_PORTS/NAME, normally the pty slave of the printer stand-in. */
#ifndef CPPUTIL_PORTS_H
#define CPPUTIL_PORTS_H

#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

typedef int32_t BOOL;       /* Win32 BOOL: 4 bytes */
typedef uint32_t DWORD;

/* Opens the port NAME ("COM1", "USB001", "\\.\COM1" or "COM1:" as Windows writes it); -1 with
 * errno set when it cannot. */
static inline int port_open(const char *name)
{
    char path[PATH_MAX];
    const char *dir = getenv("CPPUTIL_PORTS");
    const char *p;
    size_t n;

    if (name == NULL || dir == NULL) {
        errno = ENOENT;
        return -1;
    }
    if ((p = strrchr(name, '\\')) != NULL)
        name = p + 1;
    n = strlen(name);
    if (n > 0 && name[n - 1] == ':')
        n--;
    snprintf(path, sizeof path, "%s/%.*s", dir, (int)n, name);
    return open(path, O_RDWR | O_NOCTTY);
}

/* Raw mode: bytes pass unchanged both ways. */
static inline int port_raw(int fd)
{
    struct termios t;

    if (tcgetattr(fd, &t) != 0)
        return -1;
    cfmakeraw(&t);
    return tcsetattr(fd, TCSANOW, &t);
}

/* Writes all n bytes; 0 on success. */
static inline int port_write(int fd, const unsigned char *buf, size_t n)
{
    while (n > 0) {
        ssize_t w = write(fd, buf, n);
        if (w < 0) {
            if (errno == EINTR)
                continue;
            return -1;
        }
        buf += w;
        n -= w;
    }
    return 0;
}

/* Waits up to first_ms for the first byte, then reads until the data pauses for pause_ms or the
 * buffer is full. Returns the byte count, or -1 on a read error. */
static inline int port_read(int fd, unsigned char *buf, size_t size, int first_ms, int pause_ms)
{
    size_t got = 0;
    struct pollfd pfd = { fd, POLLIN, 0 };

    while (got < size && poll(&pfd, 1, got == 0 ? first_ms : pause_ms) > 0) {
        ssize_t r = read(fd, buf + got, size - got);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0)
            return got > 0 ? (int)got : (r < 0 ? -1 : 0);
        got += r;
    }
    return (int)got;
}

#endif
