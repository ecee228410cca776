/*
 * Stand-in for the Windows shell's file association, preloaded (LD_PRELOAD) into Mono by
 * stubs/start. Help starts .\Resources\meterview.chm with Process.Start, which on Windows opens
 * the file in the help viewer. Mono here tries to run the file itself and, when that fails, does
 * not fall back to xdg-open. This lets a .chm file pass Mono's check that the file can be run and,
 * in the child that Mono then starts, opens it with xdg-open instead.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

static int is_chm(const char *path)
{
    size_t n = strlen(path);
    return n > 4 && strcasecmp(path + n - 4, ".chm") == 0;
}

int access(const char *path, int mode)
{
    static int (*real_access)(const char *, int);
    if (!real_access)
        real_access = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
    if (mode == X_OK && is_chm(path))
        mode = R_OK;
    return real_access(path, mode);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    static int (*real_execve)(const char *, char *const[], char *const[]);
    if (!real_execve)
        real_execve = (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
    if (is_chm(path)) {
        char *const open_argv[] = { "xdg-open", (char *)path, NULL };
        return real_execve("/usr/bin/xdg-open", open_argv, envp);
    }
    return real_execve(path, argv, envp);
}
