/*
 * ptyserial.c - part of the dyno board stand-in (a device stand-in).
 *
 * An LD_PRELOAD shim that lets Mono's System.IO.Ports.SerialPort open a pseudo-terminal as if it
 * were the board's USB serial port. Mono's serial helper (libMonoPosixHelper) sets the modem lines
 * (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) and, for a rate with no Bxxx constant such as 250000, a
 * custom divisor (TIOCGSERIAL/TIOCSSERIAL); a pty rejects these with ENOTTY or EINVAL and Open
 * throws "Inappropriate ioctl for device". This wraps ioctl: when such a request fails on a pty,
 * it answers success instead. The modem lines are kept per descriptor (DTR and RTS as last set,
 * CTS, DSR and CD always on, as a USB serial chip that is plugged in reports them); TIOCGSERIAL
 * returns a zeroed serial_struct. Every other call, and every call on a real device, goes to the
 * real ioctl unchanged.
 *
 * It also wraps open: when a pty slave is opened the way Mono opens a serial port (read-write,
 * O_NOCTTY, O_NONBLOCK), whatever the board wrote while nobody had the port open is discarded,
 * so the port hands over only what arrives after Open, as a USB serial port does (its driver
 * does not collect data while the port is closed; a pty keeps it).
 *
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyserial.so mono program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <linux/serial.h>
#include <termios.h>
#include <fcntl.h>
#include <unistd.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);
typedef int (*open_fn)(const char *, int, ...);
typedef int (*open2_fn)(const char *, int);

#define MAX_FDS 4096
/* Modem line bits per descriptor; 0 means not yet set (the default below is used). */
static int modem_bits[MAX_FDS];

#define LINES_ALWAYS_ON (TIOCM_CTS | TIOCM_DSR | TIOCM_CD)
#define LINES_DEFAULT   (TIOCM_DTR | TIOCM_RTS)

static ioctl_fn real_ioctl(void)
{
    static ioctl_fn fn;
    if (!fn)
        fn = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    return fn;
}

/* True for a pty: a Unix98 slave (/dev/pts/N, majors 136-143) or the master (/dev/ptmx, 5:2). */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    unsigned int maj = major(st.st_rdev);
    if (maj >= 136 && maj <= 143)
        return 1;
    return maj == 5 && minor(st.st_rdev) == 2;
}

static int get_bits(int fd)
{
    int bits = (fd >= 0 && fd < MAX_FDS && modem_bits[fd]) ? modem_bits[fd] : (LINES_DEFAULT | LINES_ALWAYS_ON);
    return bits | LINES_ALWAYS_ON;
}

static void set_bits(int fd, int bits)
{
    if (fd >= 0 && fd < MAX_FDS)
        modem_bits[fd] = bits | LINES_ALWAYS_ON;
}

/* The answer given in place of a failed request on a pty. Returns 1 when handled. */
static int fake(int fd, unsigned long request, void *arg)
{
    switch (request)
    {
    case TIOCMGET:
        if (arg)
            *(int *)arg = get_bits(fd);
        return 1;
    case TIOCMSET:
        if (arg)
            set_bits(fd, *(int *)arg);
        return 1;
    case TIOCMBIS:
        if (arg)
            set_bits(fd, get_bits(fd) | *(int *)arg);
        return 1;
    case TIOCMBIC:
        if (arg)
            set_bits(fd, get_bits(fd) & ~*(int *)arg);
        return 1;
    case TIOCGSERIAL:
        if (arg)
            memset(arg, 0, sizeof(struct serial_struct));
        return 1;
    case TIOCSSERIAL:
    case TIOCSBRK:
    case TIOCCBRK:
        return 1;
    default:
        return 0;
    }
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    int saved = errno;
    int result = real_ioctl()(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL))
    {
        int failed = errno;
        if (is_pty(fd) && fake(fd, request, arg))
        {
            errno = saved;
            return 0;
        }
        errno = failed;
    }
    return result;
}

/* Drops the input that waited in the pty (and in the relay feeding it) before this open: flush,
   wait 5 ms, and again while more has come, for at most half a second. */
static int after_open(int fd, int flags)
{
    if (fd < 0)
        return fd;
    int saved = errno;
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode) || major(st.st_rdev) < 136 || major(st.st_rdev) > 143)
    {
        errno = saved;
        return fd;
    }
    /* A new pty descriptor starts with the default modem lines. */
    if (fd < MAX_FDS)
        modem_bits[fd] = 0;
    if ((flags & O_ACCMODE) != O_RDWR || !(flags & O_NOCTTY) || !(flags & O_NONBLOCK))
        return fd;
    for (int i = 0; i < 100; i++)
    {
        int waiting = 0;
        tcflush(fd, TCIFLUSH);
        usleep(5000);
        if (real_ioctl()(fd, FIONREAD, &waiting) != 0 || waiting == 0)
            break;
    }
    errno = saved;
    return fd;
}

static void *next(const char *name)
{
    return dlsym(RTLD_NEXT, name);
}

int open(const char *path, int flags, ...)
{
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE))
    {
        va_list ap;
        va_start(ap, flags);
        mode = va_arg(ap, mode_t);
        va_end(ap);
    }
    static open_fn fn;
    if (!fn)
        fn = (open_fn)next("open");
    return after_open(fn(path, flags, mode), flags);
}

int open64(const char *path, int flags, ...)
{
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE))
    {
        va_list ap;
        va_start(ap, flags);
        mode = va_arg(ap, mode_t);
        va_end(ap);
    }
    static open_fn fn;
    if (!fn)
        fn = (open_fn)next("open64");
    return after_open(fn(path, flags, mode), flags);
}

/* The checked forms that glibc's fortified headers call for open without a mode. */
int __open_2(const char *path, int flags)
{
    static open2_fn fn;
    if (!fn)
        fn = (open2_fn)next("__open_2");
    return after_open(fn(path, flags), flags);
}

int __open64_2(const char *path, int flags)
{
    static open2_fn fn;
    if (!fn)
        fn = (open2_fn)next("__open64_2");
    return after_open(fn(path, flags), flags);
}
