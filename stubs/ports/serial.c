/* Stands in for the serial subset of kernel32.dll that src/Win32Com.cs imports (CreateFile,
 * CloseHandle, ReadFile, WriteFile, Get/SetCommState, Get/SetCommTimeouts, EscapeCommFunction,
 * ClearCommError, PurgeComm), on POSIX ttys: "COM1" opens $CPPUTIL_PORTS/COM1. */
#include <sys/ioctl.h>
#include <time.h>
#include "ports.h"

typedef void *HANDLE;
#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)
#define MAXDWORD 0xFFFFFFFFu

/* As Win32Com.DCB, COMMTIMEOUTS and COMSTAT lay them out. */
typedef struct {
    DWORD DCBlength;
    DWORD BaudRate;
    DWORD FlagFields;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;

typedef struct {
    DWORD ReadIntervalTimeout;
    DWORD ReadTotalTimeoutMultiplier;
    DWORD ReadTotalTimeoutConstant;
    DWORD WriteTotalTimeoutMultiplier;
    DWORD WriteTotalTimeoutConstant;
} COMMTIMEOUTS;

typedef struct {
    DWORD FlagFields;
    DWORD cbInQue;
    DWORD cbOutQue;
} COMSTAT;

/* DCB flag bits */
#define fParity      0x0002
#define fOutxCtsFlow 0x0004
#define fOutX        0x0100
#define fInX         0x0200

/* A handle points at one of these. */
typedef struct {
    int fd;
    COMMTIMEOUTS timeouts;
} PORT;

static const struct { DWORD baud; speed_t speed; } speeds[] = {
    { 1200, B1200 }, { 2400, B2400 }, { 4800, B4800 }, { 9600, B9600 }, { 19200, B19200 },
    { 38400, B38400 }, { 57600, B57600 }, { 115200, B115200 }, { 230400, B230400 },
};

HANDLE CreateFile(const char *name, DWORD access, DWORD share, void *security,
                  DWORD creation, DWORD flags, HANDLE templ)
{
    PORT *p;
    int fd = port_open(name);

    if (fd < 0)
        return INVALID_HANDLE_VALUE;
    p = calloc(1, sizeof *p);
    p->fd = fd;
    return p;
}

BOOL CloseHandle(HANDLE h)
{
    PORT *p = h;

    if (p == NULL || h == INVALID_HANDLE_VALUE) {
        errno = EBADF;
        return 0;
    }
    close(p->fd);
    free(p);
    return 1;
}

static long long now_ms(void)
{
    struct timespec ts;

    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000;
}

/* Reads up to n bytes within the total timeout multiplier * n + constant (none when both are 0);
 * with ReadIntervalTimeout MAXDWORD and no total timeout it returns what is queued at once, and an
 * interval timeout below MAXDWORD ends the read when the bytes pause that long. */
BOOL ReadFile(HANDLE h, unsigned char *buf, DWORD n, DWORD *read_count, void *overlapped)
{
    PORT *p = h;
    COMMTIMEOUTS *t = &p->timeouts;
    long long total = (long long)t->ReadTotalTimeoutMultiplier * n + t->ReadTotalTimeoutConstant;
    long long deadline = now_ms() + total;
    struct pollfd pfd = { p->fd, POLLIN, 0 };
    DWORD got = 0;

    if (t->ReadIntervalTimeout == MAXDWORD && total == 0)
        total = deadline = -1;  /* only what is queued */
    while (got < n) {
        int wait = -1;
        if (total != 0)
            wait = deadline < 0 ? 0 : (int)(deadline > now_ms() ? deadline - now_ms() : 0);
        if (got > 0 && t->ReadIntervalTimeout > 0 && t->ReadIntervalTimeout < MAXDWORD
            && (wait < 0 || (DWORD)wait > t->ReadIntervalTimeout))
            wait = t->ReadIntervalTimeout;
        int r = poll(&pfd, 1, wait);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0)
            break;
        ssize_t c = read(p->fd, buf + got, n - got);
        if (c < 0 && errno == EINTR)
            continue;
        if (c <= 0) {
            *read_count = got;
            if (c == 0)
                errno = EIO;
            return 0;
        }
        got += c;
    }
    *read_count = got;
    return 1;
}

/* Writes n bytes within the total timeout multiplier * n + constant (none when both are 0); when
 * output is held (flow control, a full queue) past it, it succeeds with the bytes written so far. */
BOOL WriteFile(HANDLE h, const unsigned char *buf, DWORD n, DWORD *written, void *overlapped)
{
    PORT *p = h;
    COMMTIMEOUTS *t = &p->timeouts;
    long long total = (long long)t->WriteTotalTimeoutMultiplier * n + t->WriteTotalTimeoutConstant;
    long long deadline = now_ms() + total, left;
    struct pollfd pfd = { p->fd, POLLOUT, 0 };
    int flags = fcntl(p->fd, F_GETFL);
    BOOL ok = 1;

    *written = 0;
    if (total == 0) {
        if (port_write(p->fd, buf, n) != 0)
            return 0;
        *written = n;
        return 1;
    }
    fcntl(p->fd, F_SETFL, flags | O_NONBLOCK);
    while (*written < n && (left = deadline - now_ms()) > 0) {
        int r = poll(&pfd, 1, (int)left);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0)
            break;
        ssize_t c = write(p->fd, buf + *written, n - *written);
        if (c < 0 && (errno == EINTR || errno == EAGAIN))
            continue;
        if (c < 0) {
            ok = 0;
            break;
        }
        *written += c;
    }
    fcntl(p->fd, F_SETFL, flags);
    return ok;
}

BOOL GetCommState(HANDLE h, DCB *dcb)
{
    PORT *p = h;
    struct termios t;
    size_t i;

    if (tcgetattr(p->fd, &t) != 0)
        return 0;
    memset(dcb, 0, sizeof *dcb);
    dcb->DCBlength = sizeof *dcb;
    for (i = 0; i < sizeof speeds / sizeof speeds[0]; i++)
        if (speeds[i].speed == cfgetospeed(&t))
            dcb->BaudRate = speeds[i].baud;
    dcb->FlagFields = 1;    /* fBinary */
    if (t.c_cflag & PARENB)
        dcb->FlagFields |= fParity;
    if (t.c_cflag & CRTSCTS)
        dcb->FlagFields |= fOutxCtsFlow;
    if (t.c_iflag & IXON)
        dcb->FlagFields |= fOutX;
    if (t.c_iflag & IXOFF)
        dcb->FlagFields |= fInX;
    switch (t.c_cflag & CSIZE) {
    case CS5: dcb->ByteSize = 5; break;
    case CS6: dcb->ByteSize = 6; break;
    case CS7: dcb->ByteSize = 7; break;
    default:  dcb->ByteSize = 8; break;
    }
    dcb->Parity = !(t.c_cflag & PARENB) ? 0 : (t.c_cflag & PARODD) ? 1 : 2;
    dcb->StopBits = (t.c_cflag & CSTOPB) ? 2 : 0;
    dcb->XonChar = t.c_cc[VSTART];
    dcb->XoffChar = t.c_cc[VSTOP];
    return 1;
}

/* Raw mode with the DCB's baud rate, byte size, parity, stop bits and flow control. */
BOOL SetCommState(HANDLE h, DCB *dcb)
{
    PORT *p = h;
    struct termios t;
    size_t i;

    if (tcgetattr(p->fd, &t) != 0)
        return 0;
    cfmakeraw(&t);
    for (i = 0; i < sizeof speeds / sizeof speeds[0] && speeds[i].baud != dcb->BaudRate; i++)
        ;
    if (i == sizeof speeds / sizeof speeds[0] || dcb->ByteSize < 5 || dcb->ByteSize > 8
        || dcb->Parity > 2 || dcb->StopBits > 2) {
        errno = EINVAL;
        return 0;
    }
    cfsetispeed(&t, speeds[i].speed);
    cfsetospeed(&t, speeds[i].speed);
    t.c_cflag &= ~(CSIZE | PARENB | PARODD | CSTOPB | CRTSCTS);
    t.c_cflag |= CLOCAL | CREAD;
    t.c_cflag |= dcb->ByteSize == 5 ? CS5 : dcb->ByteSize == 6 ? CS6 : dcb->ByteSize == 7 ? CS7 : CS8;
    if (dcb->Parity != 0)
        t.c_cflag |= dcb->Parity == 1 ? PARENB | PARODD : PARENB;
    if (dcb->StopBits != 0)
        t.c_cflag |= CSTOPB;
    if (dcb->FlagFields & fOutxCtsFlow)
        t.c_cflag |= CRTSCTS;
    if (dcb->FlagFields & fOutX)
        t.c_iflag |= IXON;
    if (dcb->FlagFields & fInX)
        t.c_iflag |= IXOFF;
    if (dcb->XonChar || dcb->XoffChar) {
        t.c_cc[VSTART] = dcb->XonChar;
        t.c_cc[VSTOP] = dcb->XoffChar;
    }
    return tcsetattr(p->fd, TCSANOW, &t) == 0;
}

BOOL GetCommTimeouts(HANDLE h, COMMTIMEOUTS *t)
{
    *t = ((PORT *)h)->timeouts;
    return 1;
}

BOOL SetCommTimeouts(HANDLE h, COMMTIMEOUTS *t)
{
    ((PORT *)h)->timeouts = *t;
    return 1;
}

/* A pty has no modem lines; setting them there succeeds without effect. */
static BOOL modem(int fd, int request, int bits)
{
    return ioctl(fd, request, &bits) == 0 || errno == ENOTTY || errno == EINVAL;
}

BOOL EscapeCommFunction(HANDLE h, DWORD func)
{
    int fd = ((PORT *)h)->fd;

    switch (func) {
    case 1: return tcflow(fd, TCOOFF) == 0;         /* SETXOFF */
    case 2: return tcflow(fd, TCOON) == 0;          /* SETXON */
    case 3: return modem(fd, TIOCMBIS, TIOCM_RTS);  /* SETRTS */
    case 4: return modem(fd, TIOCMBIC, TIOCM_RTS);  /* CLRRTS */
    case 5: return modem(fd, TIOCMBIS, TIOCM_DTR);  /* SETDTR */
    case 6: return modem(fd, TIOCMBIC, TIOCM_DTR);  /* CLRDTR */
    case 7: return 1;                               /* RESETDEV */
    case 8: return ioctl(fd, TIOCSBRK) == 0;        /* SETBREAK */
    case 9: return ioctl(fd, TIOCCBRK) == 0;        /* CLRBREAK */
    }
    errno = EINVAL;
    return 0;
}

BOOL ClearCommError(HANDLE h, DWORD *errors, COMSTAT *stat)
{
    int fd = ((PORT *)h)->fd;
    int in = 0, out = 0;

    if (ioctl(fd, FIONREAD, &in) != 0)
        return 0;
    ioctl(fd, TIOCOUTQ, &out);
    if (errors)
        *errors = 0;
    if (stat) {
        stat->FlagFields = 0;
        stat->cbInQue = in;
        stat->cbOutQue = out;
    }
    return 1;
}

/* PURGE_TXABORT 1, PURGE_RXABORT 2, PURGE_TXCLEAR 4, PURGE_RXCLEAR 8 */
BOOL PurgeComm(HANDLE h, DWORD flags)
{
    int fd = ((PORT *)h)->fd;
    int rx = flags & 0xA;

    /* Bytes written to a pty wait for the printer to read them, where a real port would have sent
       them already: only the input side is flushed. */
    return !rx || tcflush(fd, TCIFLUSH) == 0;
}
