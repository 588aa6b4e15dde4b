/* Stands in for kernel32.dll's GlobalAlloc/GlobalLock/GlobalUnlock/GlobalFree, and gives native
   code the Windows file-name rules of winpath.h by wrapping fopen/fopen64 (libgdiplus opens images
   with fopen) and stat (File.Exists). Loaded with LD_PRELOAD, as Mono looks kernel32.dll's
   functions up in the process. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>
#include "winpath.h"

#define GMEM_ZEROINIT 0x0040

/* A global memory handle is the block itself, preceded by its lock count. */
typedef struct {
    unsigned int locks;
    unsigned char data[] __attribute__((aligned(16)));
} global_block;

void *GlobalAlloc(unsigned int flags, size_t bytes)
{
    global_block *b = (flags & GMEM_ZEROINIT) ? calloc(1, sizeof *b + bytes) : malloc(sizeof *b + bytes);
    if (!b)
        return NULL;
    b->locks = 0;
    return b->data;
}

void *GlobalLock(void *mem)
{
    global_block *b;
    if (!mem)
        return NULL;
    b = (global_block *)((unsigned char *)mem - offsetof(global_block, data));
    b->locks++;
    return mem;
}

/* Nonzero while the block is still locked, zero when this was the last lock. */
int GlobalUnlock(void *mem)
{
    global_block *b;
    if (!mem)
        return 0;
    b = (global_block *)((unsigned char *)mem - offsetof(global_block, data));
    if (b->locks > 0)
        b->locks--;
    return b->locks != 0;
}

/* NULL once the block is freed. */
void *GlobalFree(void *mem)
{
    if (mem)
        free((unsigned char *)mem - offsetof(global_block, data));
    return NULL;
}

static FILE *open_mapped(FILE *(*real)(const char *, const char *), const char *path, const char *mode)
{
    char buf[PATH_MAX];
    if (!strchr(path, '\\')) {
        FILE *f = real(path, mode);
        if (f || errno != ENOENT)
            return f;
    }
    return real(winpath_map(path, buf, sizeof buf, mode[0] == 'r'), mode);
}

FILE *fopen(const char *path, const char *mode)
{
    static FILE *(*real)(const char *, const char *);
    if (!real)
        real = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen");
    return open_mapped(real, path, mode);
}

FILE *fopen64(const char *path, const char *mode)
{
    static FILE *(*real)(const char *, const char *);
    if (!real)
        real = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen64");
    return open_mapped(real, path, mode);
}

int stat(const char *path, struct stat *st)
{
    static int (*real)(const char *, struct stat *);
    char buf[PATH_MAX];
    const char *mapped;
    int r, err;
    if (!real)
        real = (int (*)(const char *, struct stat *))dlsym(RTLD_NEXT, "stat");
    r = real(path, st);
    if (r == 0 || errno != ENOENT)
        return r;
    err = errno;
    mapped = winpath_map(path, buf, sizeof buf, 1);
    if (strcmp(mapped, path) == 0) {
        errno = err;
        return r;
    }
    return real(mapped, st);
}
