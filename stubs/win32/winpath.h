/* Stands in for the Windows file-name rules (backslash separators, case-insensitive names) for
   native code on Linux; shared by winshim.c and shell32.c. */
#ifndef WINPATH_H
#define WINPATH_H

#include <dirent.h>
#include <limits.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

/* Looks up the component out[start..end) case-insensitively in the directory out[0..start)
   and, when an entry matches, copies its spelling over the component. Returns 1 when found. */
static inline int winpath_match(char *out, size_t start, size_t end)
{
    char dir[PATH_MAX];
    DIR *d;
    struct dirent *e;
    int found = 0;
    if (start >= sizeof dir)
        return 0;
    memcpy(dir, out, start);
    dir[start] = '\0';
    d = opendir(start ? dir : ".");
    if (!d)
        return 0;
    while (!found && (e = readdir(d)) != NULL) {
        if (strlen(e->d_name) == end - start && strncasecmp(e->d_name, out + start, end - start) == 0) {
            memcpy(out + start, e->d_name, end - start);
            found = 1;
        }
    }
    closedir(d);
    return found;
}

/* Maps path as Windows reads it into out: every '\\' becomes '/', and when that path does not
   exist, each missing component is looked up case-insensitively in its directory. The last
   component is looked up only when resolve_last is set (a file about to be created keeps its
   name). Returns out, or path itself when it does not fit. */
static inline const char *winpath_map(const char *path, char *out, size_t size, int resolve_last)
{
    size_t n = strlen(path), i, start, end;
    if (n >= size)
        return path;
    for (i = 0; i <= n; i++)
        out[i] = path[i] == '\\' ? '/' : path[i];
    if (access(out, F_OK) == 0)
        return out;
    for (start = 0; start < n; start = end + 1) {
        int ok;
        end = start;
        while (end < n && out[end] != '/')
            end++;
        if (end == start)
            continue;
        if (end == n && !resolve_last)
            break;
        out[end] = '\0';
        ok = access(out, F_OK) == 0 || winpath_match(out, start, end);
        out[end] = end == n ? '\0' : '/';
        if (!ok)
            break;
    }
    return out;
}

#endif
