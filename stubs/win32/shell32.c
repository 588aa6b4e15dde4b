/* Stands in for shell32.dll's SHFileOperationW for FO_DELETE: with FOF_ALLOWUNDO every path goes
   to the desktop trash (freedesktop.org Trash spec, $XDG_DATA_HOME/Trash), this host's Recycle
   Bin; without it the path is removed. Paths follow the Windows rules of winpath.h. */
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include "winpath.h"

#define FO_DELETE 0x3
#define FOF_ALLOWUNDO 0x40

/* SHFILEOPSTRUCTW with the natural (64-bit Windows) layout; strings are UTF-16. */
typedef struct {
    void *hwnd;
    uint32_t wFunc;
    const uint16_t *pFrom;
    const uint16_t *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    const uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCTW;

/* Converts one UTF-16 string to UTF-8; returns the position after its terminator. */
static const uint16_t *utf16_to_utf8(const uint16_t *s, char *out, size_t size)
{
    size_t n = 0;
    for (; *s; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00);
            s++;
        }
        if (n + 4 >= size)
            continue;
        if (c < 0x80) {
            out[n++] = c;
        } else if (c < 0x800) {
            out[n++] = 0xC0 | (c >> 6);
            out[n++] = 0x80 | (c & 0x3F);
        } else if (c < 0x10000) {
            out[n++] = 0xE0 | (c >> 12);
            out[n++] = 0x80 | ((c >> 6) & 0x3F);
            out[n++] = 0x80 | (c & 0x3F);
        } else {
            out[n++] = 0xF0 | (c >> 18);
            out[n++] = 0x80 | ((c >> 12) & 0x3F);
            out[n++] = 0x80 | ((c >> 6) & 0x3F);
            out[n++] = 0x80 | (c & 0x3F);
        }
    }
    out[n] = '\0';
    return s + 1;
}

static int mkdirs(char *path)
{
    char *p;
    for (p = path + 1; *p; p++) {
        if (*p == '/') {
            *p = '\0';
            if (mkdir(path, 0700) != 0 && errno != EEXIST)
                return -1;
            *p = '/';
        }
    }
    return mkdir(path, 0700) != 0 && errno != EEXIST ? -1 : 0;
}

/* Moves path into the home trash with its .trashinfo record. Returns 0 or an errno value. */
static int trash(const char *path)
{
    char top[PATH_MAX], files[PATH_MAX + 8], info[PATH_MAX + 8], name[NAME_MAX + 1];
    char abs[PATH_MAX], target[2 * PATH_MAX], infofile[2 * PATH_MAX], when[32];
    const char *base, *p, *data = getenv("XDG_DATA_HOME");
    struct stat st;
    time_t now = time(NULL);
    FILE *f;
    int n, fd = -1;

    if (lstat(path, &st) != 0)
        return errno;
    if (path[0] == '/')
        n = snprintf(abs, sizeof abs, "%s", path);
    else if (getcwd(top, sizeof top))
        n = snprintf(abs, sizeof abs, "%s/%s", top, path);
    else
        return errno;
    if (n >= (int)sizeof abs)
        return ENAMETOOLONG;
    if (data && *data)
        n = snprintf(top, sizeof top, "%s/Trash", data);
    else
        n = snprintf(top, sizeof top, "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : "");
    if (n + 16 + NAME_MAX >= (int)sizeof top)
        return ENAMETOOLONG;
    snprintf(files, sizeof files, "%s/files", top);
    snprintf(info, sizeof info, "%s/info", top);
    if (mkdirs(files) != 0 || mkdirs(info) != 0)
        return errno;

    /* The name is claimed by creating its .trashinfo exclusively, as the spec asks. */
    base = strrchr(abs, '/') + 1;
    for (n = 1; fd < 0 && n < 1000; n++) {
        if (n == 1)
            snprintf(name, sizeof name, "%s", base);
        else
            snprintf(name, sizeof name, "%s.%d", base, n);
        snprintf(infofile, sizeof infofile, "%s/%s.trashinfo", info, name);
        snprintf(target, sizeof target, "%s/%s", files, name);
        fd = open(infofile, O_WRONLY | O_CREAT | O_EXCL, 0600);
        if (fd >= 0 && access(target, F_OK) == 0) {
            close(fd);
            unlink(infofile);
            fd = -1;
        } else if (fd < 0 && errno != EEXIST) {
            return errno;
        }
    }
    if (fd < 0)
        return EEXIST;

    f = fdopen(fd, "w");
    fputs("[Trash Info]\nPath=", f);
    for (p = abs; *p; p++) {
        unsigned char c = *p;
        if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || strchr("/-_.~", c))
            fputc(c, f);
        else
            fprintf(f, "%%%02X", c);
    }
    strftime(when, sizeof when, "%Y-%m-%dT%H:%M:%S", localtime(&now));
    fprintf(f, "\nDeletionDate=%s\n", when);
    fclose(f);

    if (rename(path, target) != 0) {
        int err = errno;
        unlink(infofile);
        return err;
    }
    return 0;
}

int SHFileOperationW(SHFILEOPSTRUCTW *op)
{
    char path[PATH_MAX], buf[PATH_MAX];
    const uint16_t *s;
    int result = 0;

    if (!op || op->wFunc != FO_DELETE || !op->pFrom)
        return EINVAL;
    op->fAnyOperationsAborted = 0;
    for (s = op->pFrom; *s;) {
        const char *mapped;
        int r;
        s = utf16_to_utf8(s, path, sizeof path);
        mapped = winpath_map(path, buf, sizeof buf, 1);
        if (op->fFlags & FOF_ALLOWUNDO)
            r = trash(mapped);
        else
            r = remove(mapped) != 0 ? errno : 0;
        if (r != 0)
            result = r;
    }
    return result;
}
