/* Stand-in for the serial port's modem-line ioctls on the glucose meter's pseudo-terminal
 * (stubs/meter.py): Mono's SerialPort (libMonoPosixHelper) calls TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC,
 * and TIOCSBRK/TIOCCBRK for BreakState, which a pty refuses (ENOTTY/EINVAL). Loaded with LD_PRELOAD,
 * this answers them for pty fds as a real port does: DTR/RTS as set, CTS/DSR/CD on, since the meter
 * is there. Every other ioctl, and these on any other fd, go to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#define MAXFD 1024
static int lines[MAXFD];  /* DTR/RTS set per fd; 0 = none set yet since open: the default DTR|RTS */

static int is_pty(int fd)
{
	struct stat st;
	/* Unix98 pty slaves (/dev/pts/N) have majors 136-143 */
	return fd >= 0 && fd < MAXFD && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
	       major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int *bits;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	if ((req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC ||
	     req == TIOCSBRK || req == TIOCCBRK) && is_pty(fd)) {
		bits = arg;
		if (!lines[fd])
			lines[fd] = TIOCM_DTR | TIOCM_RTS | TIOCM_LE;
		switch (req) {
		case TIOCMGET: *bits = (lines[fd] & (TIOCM_DTR | TIOCM_RTS)) | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; break;
		case TIOCMSET: lines[fd] = (*bits & (TIOCM_DTR | TIOCM_RTS)) | TIOCM_LE; break;
		case TIOCMBIS: lines[fd] |= *bits & (TIOCM_DTR | TIOCM_RTS); break;
		case TIOCMBIC: lines[fd] &= ~(*bits & (TIOCM_DTR | TIOCM_RTS)); break;
		}
		return 0;
	}
	return real(fd, req, arg);
}
