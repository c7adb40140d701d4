/* Stand-in for the modem lines of a serial port, which a pty does not have: an LD_PRELOAD shim.
   Mono's SerialPort.Open sets DTR and RTS with ioctls that a pty refuses. TIOCMGET, TIOCMSET,
   TIOCMBIS and TIOCMBIC are answered from modem-line bits kept in this process (CTS, DSR and CD
   set at first); every other request goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int m_nLines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    switch (request)
    {
    case TIOCMGET:
        *(int *)arg = m_nLines;
        return 0;
    case TIOCMSET:
        m_nLines = *(int *)arg;
        return 0;
    case TIOCMBIS:
        m_nLines |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        m_nLines &= ~*(int *)arg;
        return 0;
    }

    if (real_ioctl == 0)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    return real_ioctl(fd, request, arg);
}
