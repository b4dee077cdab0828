/*
 * serialshim: LD_PRELOAD helper that lets Mono's System.IO.Ports.SerialPort open a
 * pseudo-terminal (e.g. one made by socat) as if it were a real serial port.
 *
 * 1. ioctl: Mono's SerialPort.Open uses the modem-control requests TIOCMBIS, TIOCMBIC,
 *    TIOCMGET and TIOCMSET, which fail with ENOTTY on a pty. Every ioctl is forwarded to the
 *    real one; only for those four failing with ENOTTY or EINVAL success is reported
 *    (TIOCMGET answers DSR|CTS|CD).
 * 2. tcsetattr: a Linux pty ignores the parity and character-size bits of c_cflag, and glibc's
 *    tcsetattr then reports EINVAL, so Parity.Even/Odd fails too. When the real call fails with
 *    EINVAL and the settings read back differ only in those bits, success is reported.
 *
 * Build: gcc -shared -fPIC -O2 -o libserialshim.so serialshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/libserialshim.so mono App.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);
typedef int (*tcsetattr_fn)(int, int, const struct termios *);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) {
        errno = ENOSYS;
        return -1;
    }

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            if (arg)
                *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            return 0;
        case TIOCMBIS:
        case TIOCMBIC:
        case TIOCMSET:
            return 0;
        }
    }
    return rc;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
    static tcsetattr_fn real_tcsetattr;
    const tcflag_t ignored = CSIZE | PARENB | PARODD | CMSPAR;
    struct termios now;
    int rc, saved;

    if (!real_tcsetattr)
        real_tcsetattr = (tcsetattr_fn)dlsym(RTLD_NEXT, "tcsetattr");
    if (!real_tcsetattr) {
        errno = ENOSYS;
        return -1;
    }

    rc = real_tcsetattr(fd, optional_actions, termios_p);
    if (rc == -1 && errno == EINVAL && termios_p) {
        saved = errno;
        if (tcgetattr(fd, &now) == 0
            && (now.c_cflag & ~ignored) == (termios_p->c_cflag & ~ignored)
            && now.c_iflag == termios_p->c_iflag
            && now.c_oflag == termios_p->c_oflag
            && now.c_lflag == termios_p->c_lflag
            && cfgetospeed(&now) == cfgetospeed(termios_p))
            return 0;
        errno = saved;
    }
    return rc;
}
