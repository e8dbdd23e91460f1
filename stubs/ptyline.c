/*
 * Stand-in for a serial cable's modem-control lines, preloaded into the program
 * (LD_PRELOAD) when its port is a pseudo-terminal, such as the one the stand-in
 * PSD unit (psd_device.py) opens. A pty has no control lines and refuses
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY, which makes Mono's SerialPort
 * fail to open it; here those requests succeed, TIOCMGET reporting no lines up.
 * A real serial port does not need it.
 *
 * Build: gcc -shared -fPIC -o ptyline.so ptyline.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *arg;
	int rc;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	rc = real_ioctl(fd, request, arg);
	if (rc == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET ||
			request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return rc;
}
