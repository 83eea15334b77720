/*
 * libwinpaths.so - a stand-in for what Windows gives CaldeVo under Mono:
 *
 *  1. Path handling. Every path argument of the libc file-system calls that
 *     Mono, libmono-native, MonoPosixHelper and libgdiplus use has '\' turned
 *     into '/' before the real call. With MONO_IOMAP=all (which keeps the
 *     drive letter: "C:\SAM" is a relative name) this makes
 *     C:\SAM\Files\a.txt the file ./C:/SAM/Files/a.txt of the working folder
 *     for File.Exists, Directory.*, FileInfo, FileStream and Image.FromFile
 *     alike. A drive letter is kept as a folder name "C:" (nothing stripped).
 *
 *  2. Serial-port modem lines. Mono's SerialPort sets DTR/RTS with the
 *     TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls, which pseudo-terminals
 *     refuse (ENOTTY). On a pty those four calls are answered as a null-modem
 *     cable to a device that is switched on would: the lines this side sets
 *     (DTR, RTS) are remembered per descriptor, and the other side's lines
 *     show as CTS, DSR and DCD asserted.
 *     WINPATHS_TIOCM=loopback instead loops them back (CTS follows RTS,
 *     DSR and DCD follow DTR), like a cable with loop-back handshaking.
 *
 * Build:  gcc -shared -fPIC -O2 -Wall -o libwinpaths.so winpaths.c -ldl
 * Use:    LD_PRELOAD=/path/libwinpaths.so MONO_IOMAP=all mono CaldeVo.exe
 * WINPATHS_DEBUG=1 logs each rewritten path to stderr.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <dirent.h>
#include <utime.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/statfs.h>
#include <sys/statvfs.h>
#include <sys/sysmacros.h>
#include <sys/time.h>
#include <sys/types.h>

/* ------------------------------------------------------------------ */
/* path conversion                                                    */

#define WP_BUF 1024   /* on-stack buffer; longer paths use the heap */

static int wp_debug = -1;

static void wp_log(const char *fn, const char *from, const char *to)
{
    if (wp_debug < 0) {
        const char *e = getenv("WINPATHS_DEBUG");
        wp_debug = (e && *e && *e != '0') ? 1 : 0;
    }
    if (wp_debug) {
        char line[3 * WP_BUF];
        int n = snprintf(line, sizeof line, "winpaths: %s(\"%s\") -> \"%s\"\n", fn, from, to);
        if (n > 0) {
            ssize_t r = write(2, line, (size_t)n < sizeof line ? (size_t)n : sizeof line - 1);
            (void)r;
        }
    }
}

/* Returns p itself when it holds no backslash; otherwise a converted copy
 * in buf (or on the heap, then *heap is set and must be freed). */
static const char *wp_conv(const char *fn, const char *p, char *buf, char **heap)
{
    *heap = NULL;
    if (p == NULL || strchr(p, '\\') == NULL)
        return p;
    size_t n = strlen(p);
    char *d = buf;
    if (n + 1 > WP_BUF) {
        d = malloc(n + 1);
        if (d == NULL)
            return p;
        *heap = d;
    }
    for (size_t i = 0; i <= n; i++)
        d[i] = (p[i] == '\\') ? '/' : p[i];
    wp_log(fn, p, d);
    return d;
}

#define REAL(ret, name, args)                                            \
    static ret (*real_fn) args;                                          \
    if (!real_fn) {                                                      \
        real_fn = (ret (*) args)dlsym(RTLD_NEXT, name);                  \
        if (!real_fn) { errno = ENOSYS; return (ret)-1; }                \
    }

#define REAL_PTR(ret, name, args)                                        \
    static ret (*real_fn) args;                                          \
    if (!real_fn) {                                                      \
        real_fn = (ret (*) args)dlsym(RTLD_NEXT, name);                  \
        if (!real_fn) { errno = ENOSYS; return NULL; }                   \
    }

#define CONV(var, src)                                                   \
    char var##_buf[WP_BUF]; char *var##_heap;                           \
    const char *var = wp_conv(__func__, src, var##_buf, &var##_heap)

#define FREE(var) free(var##_heap)

/* Wrapper generator for   ret name(const char *path, <args>)   */
#define WRAP1(ret, name, params, args, ...)                              \
    ret name params                                                      \
    {                                                                    \
        REAL(ret, #name, (const char *, ##__VA_ARGS__));                 \
        CONV(p, path);                                                   \
        ret r = real_fn args;                                            \
        int e = errno; FREE(p); errno = e;                               \
        return r;                                                        \
    }

/* open family (variadic mode) --------------------------------------- */

static int needs_mode(int flags)
{
#ifdef O_TMPFILE
    if ((flags & O_TMPFILE) == O_TMPFILE) return 1;
#endif
    return (flags & O_CREAT) != 0;
}

#define WRAP_OPEN(name)                                                  \
    int name(const char *path, int flags, ...)                           \
    {                                                                    \
        mode_t mode = 0;                                                 \
        if (needs_mode(flags)) {                                         \
            va_list ap; va_start(ap, flags);                             \
            mode = (mode_t)va_arg(ap, int); va_end(ap);                  \
        }                                                                \
        REAL(int, #name, (const char *, int, ...));                      \
        CONV(p, path);                                                   \
        int r = real_fn(p, flags, mode);                                 \
        int e = errno; FREE(p); errno = e;                               \
        return r;                                                        \
    }

#define WRAP_OPENAT(name)                                                \
    int name(int dirfd, const char *path, int flags, ...)                \
    {                                                                    \
        mode_t mode = 0;                                                 \
        if (needs_mode(flags)) {                                         \
            va_list ap; va_start(ap, flags);                             \
            mode = (mode_t)va_arg(ap, int); va_end(ap);                  \
        }                                                                \
        REAL(int, #name, (int, const char *, int, ...));                 \
        CONV(p, path);                                                   \
        int r = real_fn(dirfd, p, flags, mode);                          \
        int e = errno; FREE(p); errno = e;                               \
        return r;                                                        \
    }

WRAP_OPEN(open)
WRAP_OPEN(open64)
WRAP_OPENAT(openat)
WRAP_OPENAT(openat64)

/* _FORTIFY_SOURCE entry points */
int __open_2(const char *path, int flags)
{ REAL(int, "__open_2", (const char *, int)); CONV(p, path); int r = real_fn(p, flags); int e = errno; FREE(p); errno = e; return r; }
int __open64_2(const char *path, int flags)
{ REAL(int, "__open64_2", (const char *, int)); CONV(p, path); int r = real_fn(p, flags); int e = errno; FREE(p); errno = e; return r; }
int __openat_2(int fd, const char *path, int flags)
{ REAL(int, "__openat_2", (int, const char *, int)); CONV(p, path); int r = real_fn(fd, p, flags); int e = errno; FREE(p); errno = e; return r; }
int __openat64_2(int fd, const char *path, int flags)
{ REAL(int, "__openat64_2", (int, const char *, int)); CONV(p, path); int r = real_fn(fd, p, flags); int e = errno; FREE(p); errno = e; return r; }

WRAP1(int, creat,   (const char *path, mode_t m), (p, m), mode_t)
WRAP1(int, creat64, (const char *path, mode_t m), (p, m), mode_t)

/* stat family -------------------------------------------------------- */

WRAP1(int, stat,    (const char *path, struct stat *b),   (p, b), struct stat *)
WRAP1(int, lstat,   (const char *path, struct stat *b),   (p, b), struct stat *)
WRAP1(int, stat64,  (const char *path, struct stat64 *b), (p, b), struct stat64 *)
WRAP1(int, lstat64, (const char *path, struct stat64 *b), (p, b), struct stat64 *)

int fstatat(int fd, const char *path, struct stat *b, int fl)
{ REAL(int, "fstatat", (int, const char *, struct stat *, int)); CONV(p, path); int r = real_fn(fd, p, b, fl); int e = errno; FREE(p); errno = e; return r; }
int fstatat64(int fd, const char *path, struct stat64 *b, int fl)
{ REAL(int, "fstatat64", (int, const char *, struct stat64 *, int)); CONV(p, path); int r = real_fn(fd, p, b, fl); int e = errno; FREE(p); errno = e; return r; }

#ifdef STATX_BASIC_STATS
int statx(int fd, const char *path, int fl, unsigned int mask, struct statx *b)
{ REAL(int, "statx", (int, const char *, int, unsigned int, struct statx *)); CONV(p, path); int r = real_fn(fd, p, fl, mask, b); int e = errno; FREE(p); errno = e; return r; }
#endif

/* Pre-2.33 glibc entry points (binaries built against older glibc call
 * these). Newer glibc keeps them only as versioned compat symbols, which
 * plain dlsym does not find, so look for the versioned ones too. */
static void *wp_compat_sym(const char *name)
{
    void *f = dlsym(RTLD_NEXT, name);
    static const char *vers[] = { "GLIBC_2.17", "GLIBC_2.2.5", "GLIBC_2.2", "GLIBC_2.0", "GLIBC_2.4", "GLIBC_2.27", NULL };
    for (int i = 0; !f && vers[i]; i++)
        f = dlvsym(RTLD_NEXT, name, vers[i]);
    return f;
}

#define WRAP_XSTAT(name, st)                                             \
    int name(int ver, const char *path, struct st *b)                    \
    {                                                                    \
        static int (*real_fn)(int, const char *, struct st *);           \
        if (!real_fn) real_fn = (int (*)(int, const char *, struct st *))wp_compat_sym(#name); \
        if (!real_fn) { errno = ENOSYS; return -1; }                     \
        CONV(p, path);                                                   \
        int r = real_fn(ver, p, b);                                      \
        int e = errno; FREE(p); errno = e;                               \
        return r;                                                        \
    }

WRAP_XSTAT(__xstat, stat)
WRAP_XSTAT(__lxstat, stat)
WRAP_XSTAT(__xstat64, stat64)
WRAP_XSTAT(__lxstat64, stat64)

#define WRAP_FXSTATAT(name, st)                                          \
    int name(int ver, int fd, const char *path, struct st *b, int fl)    \
    {                                                                    \
        static int (*real_fn)(int, int, const char *, struct st *, int); \
        if (!real_fn) real_fn = (int (*)(int, int, const char *, struct st *, int))wp_compat_sym(#name); \
        if (!real_fn) { errno = ENOSYS; return -1; }                     \
        CONV(p, path);                                                   \
        int r = real_fn(ver, fd, p, b, fl);                              \
        int e = errno; FREE(p); errno = e;                               \
        return r;                                                        \
    }

WRAP_FXSTATAT(__fxstatat, stat)
WRAP_FXSTATAT(__fxstatat64, stat64)

WRAP1(int, statfs,    (const char *path, struct statfs *b),    (p, b), struct statfs *)
WRAP1(int, statfs64,  (const char *path, struct statfs64 *b),  (p, b), struct statfs64 *)
WRAP1(int, statvfs,   (const char *path, struct statvfs *b),   (p, b), struct statvfs *)
WRAP1(int, statvfs64, (const char *path, struct statvfs64 *b), (p, b), struct statvfs64 *)
WRAP1(long, pathconf, (const char *path, int n), (p, n), int)

/* access, directories, removal, attributes --------------------------- */

WRAP1(int, access, (const char *path, int m), (p, m), int)
WRAP1(int, euidaccess, (const char *path, int m), (p, m), int)
WRAP1(int, eaccess, (const char *path, int m), (p, m), int)
int faccessat(int fd, const char *path, int m, int fl)
{ REAL(int, "faccessat", (int, const char *, int, int)); CONV(p, path); int r = real_fn(fd, p, m, fl); int e = errno; FREE(p); errno = e; return r; }

/* mkdir: Directory.CreateDirectory splits a path into the folders it must
 * make at '/' only, so for "C:\SAM\Files" it makes one mkdir call for the
 * whole name. When a path had backslashes and its parent is missing, the
 * missing parents are made first (what CreateDirectory does on Windows). */
static int wp_mkdir_parents(int fd, const char *p, mode_t m,
                            int (*mk)(int, const char *, mode_t))
{
    size_t n = strlen(p);
    char *t = malloc(n + 1);
    if (!t) return -1;
    memcpy(t, p, n + 1);
    for (size_t i = 1; i < n; i++) {
        if (t[i] != '/' || t[i - 1] == '/') continue;
        t[i] = 0;
        if (mk(fd, t, m | 0700) != 0 && errno != EEXIST) { int e = errno; free(t); errno = e; return -1; }
        t[i] = '/';
    }
    free(t);
    return mk(fd, p, m);
}

static int (*wp_real_mkdirat)(int, const char *, mode_t);
static int wp_mkdirat_call(int fd, const char *p, mode_t m) { return wp_real_mkdirat(fd, p, m); }

int mkdirat(int fd, const char *path, mode_t m)
{
    if (!wp_real_mkdirat) wp_real_mkdirat = (int (*)(int, const char *, mode_t))dlsym(RTLD_NEXT, "mkdirat");
    if (!wp_real_mkdirat) { errno = ENOSYS; return -1; }
    CONV(p, path);
    int r = wp_real_mkdirat(fd, p, m);
    if (r != 0 && errno == ENOENT && p != path)
        r = wp_mkdir_parents(fd, p, m, wp_mkdirat_call);
    int e = errno; FREE(p); errno = e;
    return r;
}

static int (*wp_real_mkdir)(const char *, mode_t);
static int wp_mkdir_call(int fd, const char *p, mode_t m) { (void)fd; return wp_real_mkdir(p, m); }

int mkdir(const char *path, mode_t m)
{
    if (!wp_real_mkdir) wp_real_mkdir = (int (*)(const char *, mode_t))dlsym(RTLD_NEXT, "mkdir");
    if (!wp_real_mkdir) { errno = ENOSYS; return -1; }
    CONV(p, path);
    int r = wp_real_mkdir(p, m);
    if (r != 0 && errno == ENOENT && p != path)
        r = wp_mkdir_parents(AT_FDCWD, p, m, wp_mkdir_call);
    int e = errno; FREE(p); errno = e;
    return r;
}
WRAP1(int, rmdir,  (const char *path), (p))
WRAP1(int, unlink, (const char *path), (p))
WRAP1(int, remove, (const char *path), (p))
int unlinkat(int fd, const char *path, int fl)
{ REAL(int, "unlinkat", (int, const char *, int)); CONV(p, path); int r = real_fn(fd, p, fl); int e = errno; FREE(p); errno = e; return r; }
WRAP1(int, chdir, (const char *path), (p))
WRAP1(int, chmod, (const char *path, mode_t m), (p, m), mode_t)
int fchmodat(int fd, const char *path, mode_t m, int fl)
{ REAL(int, "fchmodat", (int, const char *, mode_t, int)); CONV(p, path); int r = real_fn(fd, p, m, fl); int e = errno; FREE(p); errno = e; return r; }
WRAP1(int, chown,  (const char *path, uid_t u, gid_t g), (p, u, g), uid_t, gid_t)
WRAP1(int, lchown, (const char *path, uid_t u, gid_t g), (p, u, g), uid_t, gid_t)
int fchownat(int fd, const char *path, uid_t u, gid_t g, int fl)
{ REAL(int, "fchownat", (int, const char *, uid_t, gid_t, int)); CONV(p, path); int r = real_fn(fd, p, u, g, fl); int e = errno; FREE(p); errno = e; return r; }
WRAP1(int, truncate,   (const char *path, off_t l),   (p, l), off_t)
WRAP1(int, truncate64, (const char *path, off64_t l), (p, l), off64_t)
WRAP1(int, utime,  (const char *path, const struct utimbuf *t), (p, t), const struct utimbuf *)
WRAP1(int, utimes, (const char *path, const struct timeval t[2]), (p, t), const struct timeval *)
WRAP1(int, lutimes, (const char *path, const struct timeval t[2]), (p, t), const struct timeval *)
int utimensat(int fd, const char *path, const struct timespec t[2], int fl)
{ REAL(int, "utimensat", (int, const char *, const struct timespec *, int)); CONV(p, path); int r = real_fn(fd, p, t, fl); int e = errno; FREE(p); errno = e; return r; }
int futimesat(int fd, const char *path, const struct timeval t[2])
{ REAL(int, "futimesat", (int, const char *, const struct timeval *)); CONV(p, path); int r = real_fn(fd, p, t); int e = errno; FREE(p); errno = e; return r; }
WRAP1(int, mkfifo, (const char *path, mode_t m), (p, m), mode_t)
WRAP1(int, mknod, (const char *path, mode_t m, dev_t d), (p, m, d), mode_t, dev_t)

ssize_t readlink(const char *path, char *buf, size_t n)
{ REAL(ssize_t, "readlink", (const char *, char *, size_t)); CONV(p, path); ssize_t r = real_fn(p, buf, n); int e = errno; FREE(p); errno = e; return r; }
ssize_t readlinkat(int fd, const char *path, char *buf, size_t n)
{ REAL(ssize_t, "readlinkat", (int, const char *, char *, size_t)); CONV(p, path); ssize_t r = real_fn(fd, p, buf, n); int e = errno; FREE(p); errno = e; return r; }

/* pointer-returning calls ------------------------------------------- */

DIR *opendir(const char *path)
{ REAL_PTR(DIR *, "opendir", (const char *)); CONV(p, path); DIR *r = real_fn(p); int e = errno; FREE(p); errno = e; return r; }
char *realpath(const char *path, char *resolved)
{ REAL_PTR(char *, "realpath", (const char *, char *)); CONV(p, path); char *r = real_fn(p, resolved); int e = errno; FREE(p); errno = e; return r; }
char *canonicalize_file_name(const char *path)
{ REAL_PTR(char *, "canonicalize_file_name", (const char *)); CONV(p, path); char *r = real_fn(p); int e = errno; FREE(p); errno = e; return r; }
FILE *fopen(const char *path, const char *mode)
{ REAL_PTR(FILE *, "fopen", (const char *, const char *)); CONV(p, path); FILE *r = real_fn(p, mode); int e = errno; FREE(p); errno = e; return r; }
FILE *fopen64(const char *path, const char *mode)
{ REAL_PTR(FILE *, "fopen64", (const char *, const char *)); CONV(p, path); FILE *r = real_fn(p, mode); int e = errno; FREE(p); errno = e; return r; }
FILE *freopen(const char *path, const char *mode, FILE *f)
{ REAL_PTR(FILE *, "freopen", (const char *, const char *, FILE *)); CONV(p, path); FILE *r = real_fn(p, mode, f); int e = errno; FREE(p); errno = e; return r; }
FILE *freopen64(const char *path, const char *mode, FILE *f)
{ REAL_PTR(FILE *, "freopen64", (const char *, const char *, FILE *)); CONV(p, path); FILE *r = real_fn(p, mode, f); int e = errno; FREE(p); errno = e; return r; }

/* two-path calls ---------------------------------------------------- */

#define WRAP2(name)                                                      \
    int name(const char *a, const char *b)                               \
    {                                                                    \
        REAL(int, #name, (const char *, const char *));                  \
        CONV(pa, a); CONV(pb, b);                                        \
        int r = real_fn(pa, pb);                                         \
        int e = errno; FREE(pa); FREE(pb); errno = e;                    \
        return r;                                                        \
    }
WRAP2(rename)
WRAP2(link)
WRAP2(symlink)

int renameat(int fa, const char *a, int fb, const char *b)
{ REAL(int, "renameat", (int, const char *, int, const char *)); CONV(pa, a); CONV(pb, b); int r = real_fn(fa, pa, fb, pb); int e = errno; FREE(pa); FREE(pb); errno = e; return r; }
int renameat2(int fa, const char *a, int fb, const char *b, unsigned int fl)
{ REAL(int, "renameat2", (int, const char *, int, const char *, unsigned int)); CONV(pa, a); CONV(pb, b); int r = real_fn(fa, pa, fb, pb, fl); int e = errno; FREE(pa); FREE(pb); errno = e; return r; }
int linkat(int fa, const char *a, int fb, const char *b, int fl)
{ REAL(int, "linkat", (int, const char *, int, const char *, int)); CONV(pa, a); CONV(pb, b); int r = real_fn(fa, pa, fb, pb, fl); int e = errno; FREE(pa); FREE(pb); errno = e; return r; }
int symlinkat(const char *a, int fd, const char *b)
{ REAL(int, "symlinkat", (const char *, int, const char *)); CONV(pa, a); CONV(pb, b); int r = real_fn(pa, fd, pb); int e = errno; FREE(pa); FREE(pb); errno = e; return r; }

/* ------------------------------------------------------------------ */
/* modem lines on pseudo-terminals                                    */

#define WP_MAXFD 4096
static struct { dev_t rdev; int bits; } wp_lines[WP_MAXFD]; /* rdev 0 = unset */

static int wp_is_pty(int fd, dev_t *rdev)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    unsigned int ma = major(st.st_rdev), mi = minor(st.st_rdev);
    *rdev = st.st_rdev;
    return (ma >= 136 && ma <= 143)          /* Unix98 pty slave (/dev/pts/N) */
        || (ma == 5 && mi == 2)              /* /dev/ptmx master */
        || ma == 2 || ma == 3;               /* legacy BSD ptys */
}

static int wp_tiocm(int fd, unsigned long req, int *arg)
{
    dev_t rdev;
    if (!wp_is_pty(fd, &rdev)) return -2;
    if (arg == NULL) { errno = EFAULT; return -1; }
    int own;
    if (fd >= 0 && fd < WP_MAXFD) {
        if (wp_lines[fd].rdev != rdev) {     /* first use of this pty on this fd */
            wp_lines[fd].rdev = rdev;
            wp_lines[fd].bits = TIOCM_DTR | TIOCM_RTS;   /* as open(2) leaves a real UART */
        }
        own = wp_lines[fd].bits;
    } else {
        own = TIOCM_DTR | TIOCM_RTS;
    }
    switch (req) {
    case TIOCMSET: own = *arg; break;
    case TIOCMBIS: own |= *arg; break;
    case TIOCMBIC: own &= ~*arg; break;
    case TIOCMGET: {
        int in;
        const char *m = getenv("WINPATHS_TIOCM");
        if (m && strcmp(m, "loopback") == 0)
            in = ((own & TIOCM_RTS) ? TIOCM_CTS : 0)
               | ((own & TIOCM_DTR) ? (TIOCM_DSR | TIOCM_CAR) : 0);
        else
            in = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        *arg = (own & (TIOCM_DTR | TIOCM_RTS)) | in;
        return 0;
    }
    }
    own &= TIOCM_DTR | TIOCM_RTS;
    if (fd >= 0 && fd < WP_MAXFD) wp_lines[fd].bits = own;
    return 0;
}

int ioctl(int fd, unsigned long req, ...)
{
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    REAL(int, "ioctl", (int, unsigned long, ...));
    int r = real_fn(fd, req, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        int e = errno;
        int x = wp_tiocm(fd, req, (int *)arg);
        if (x == -2) { errno = e; return -1; }
        return x;
    }
    return r;
}
