/*
 * Stands in for the modem-control and parity support of a real serial port, so that Mono's
 * SerialPort can open one end of a pty pair (the stand-in board, ../board.sh).
 * Load with LD_PRELOAD=.../ptyshim.so. Only calls on a pty that fail the way a pty fails are changed:
 * - ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC (a pty answers ENOTTY) succeed on a remembered line
 *   state, with CTS, DSR and CD always on;
 * - ioctl TIOCGSERIAL/TIOCSSERIAL (Mono sets a custom divisor for 625000 and 1250000 baud) succeed,
 *   reading back a zeroed line description;
 * - tcsetattr with parity asked (a pty drops PARENB, so glibc reports EINVAL) is retried without it.
 * Everything else passes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <string.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int lines = TIOCM_DTR | TIOCM_RTS;

static int is_pty(int fd)
{
	struct stat st;
	return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
		&& major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int r, e;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, request, arg);
	if (r != -1 || (errno != ENOTTY && errno != EINVAL) || !is_pty(fd))
		return r;
	e = errno;
	switch (request) {
	case TIOCMGET: *(int *)arg = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; return 0;
	case TIOCMSET: lines = *(int *)arg & (TIOCM_DTR | TIOCM_RTS); return 0;
	case TIOCMBIS: lines |= *(int *)arg & (TIOCM_DTR | TIOCM_RTS); return 0;
	case TIOCMBIC: lines &= ~*(int *)arg; return 0;
	case TIOCGSERIAL: memset(arg, 0, sizeof(struct serial_struct)); return 0;
	case TIOCSSERIAL: return 0;
	}
	errno = e;
	return r;
}

int tcsetattr(int fd, int act, const struct termios *t)
{
	static int (*real)(int, int, const struct termios *);
	struct termios plain;
	int r, e;

	if (!real)
		real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	r = real(fd, act, t);
	if (r != -1 || errno != EINVAL || !(t->c_cflag & PARENB) || !is_pty(fd))
		return r;
	e = errno;
	plain = *t;
	plain.c_cflag &= ~(PARENB | PARODD | CMSPAR);
	if (real(fd, act, &plain) == 0)
		return 0;
	errno = e;
	return r;
}
