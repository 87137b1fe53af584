/* Stand-in help for the serial link, not part of the program: an LD_PRELOAD shim.
 * Mono's SerialPort asks for the modem lines (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC), which a
 * pseudo-terminal refuses with ENOTTY; this answers those four with success and no lines set,
 * and passes every other call through. Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int r = real_ioctl(fd, request, arg);
	if (r < 0 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET && arg) *(int *)arg = 0;
		errno = 0;
		return 0;
	}
	return r;
}
