/*
 * Stand-in for the Windows functions that MiniAlert imports (user32, winmm, kernel32 and
 * advapi32), for running it under Mono. It is not Windows: each function writes one line to
 * stderr saying what it was asked, and returns success. Mono finds this library through the
 * dllmap lines of mono.config beside this file.
 */
#include <stdint.h>
#include <stdio.h>

/* Writes a UTF-16 string to stderr as UTF-8. */
static void put_utf16(const uint16_t *s)
{
    for (; s && *s; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        }
        if (c < 0x80) {
            fputc((int)c, stderr);
        } else if (c < 0x800) {
            fprintf(stderr, "%c%c", 0xC0 | (c >> 6), 0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            fprintf(stderr, "%c%c%c", 0xE0 | (c >> 12), 0x80 | ((c >> 6) & 0x3F), 0x80 | (c & 0x3F));
        } else {
            fprintf(stderr, "%c%c%c%c", 0xF0 | (c >> 18), 0x80 | ((c >> 12) & 0x3F), 0x80 | ((c >> 6) & 0x3F), 0x80 | (c & 0x3F));
        }
    }
}

/* user32 */
int RegisterHotKey(void *hwnd, int id, unsigned modifiers, unsigned key)
{
    fprintf(stderr, "win32 stand-in: RegisterHotKey(hwnd=%p, id=%d, modifiers=%u, key=%u)\n", hwnd, id, modifiers, key);
    return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
    fprintf(stderr, "win32 stand-in: UnregisterHotKey(hwnd=%p, id=%d)\n", hwnd, id);
    return 1;
}

int SetSysColors(int count, const int *elements, const int *colors)
{
    fprintf(stderr, "win32 stand-in: SetSysColors(");
    for (int i = 0; i < count; i++) {
        /* The colours are COLORREF, 0x00BBGGRR. */
        fprintf(stderr, "%selement=%d rgb=#%02X%02X%02X", i ? ", " : "", elements[i],
                colors[i] & 0xFF, (colors[i] >> 8) & 0xFF, (colors[i] >> 16) & 0xFF);
    }
    fprintf(stderr, ")\n");
    return 1;
}

int ShutdownBlockReasonCreate(void *hwnd, const uint16_t *reason)
{
    fprintf(stderr, "win32 stand-in: ShutdownBlockReasonCreate(hwnd=%p, reason=\"", hwnd);
    put_utf16(reason);
    fprintf(stderr, "\")\n");
    return 1;
}

int ShutdownBlockReasonDestroy(void *hwnd)
{
    fprintf(stderr, "win32 stand-in: ShutdownBlockReasonDestroy(hwnd=%p)\n", hwnd);
    return 1;
}

int ExitWindowsEx(unsigned flags, unsigned reason)
{
    fprintf(stderr, "win32 stand-in: ExitWindowsEx(flags=0x%X, reason=%u)\n", flags, reason);
    return 1;
}

/* winmm */
int mciSendString(const uint16_t *command, uint16_t *returnString, int returnLength, int callback)
{
    fprintf(stderr, "win32 stand-in: mciSendString(\"");
    put_utf16(command);
    fprintf(stderr, "\")\n");
    if (returnString && returnLength > 0) {
        returnString[0] = 0;
    }
    return 0;
}

int mciSendStringW(const uint16_t *command, uint16_t *returnString, int returnLength, int callback)
    __attribute__((alias("mciSendString")));

/* kernel32 */
int GetShortPathName(const uint16_t *path, uint16_t *shortPath, int shortPathLength)
{
    int n = 0;
    while (path[n]) {
        n++;
    }
    fprintf(stderr, "win32 stand-in: GetShortPathName(\"");
    put_utf16(path);
    fprintf(stderr, "\")\n");
    if (n >= shortPathLength) {
        return n + 1;
    }
    for (int i = 0; i <= n; i++) {
        shortPath[i] = path[i];
    }
    return n;
}

int GetShortPathNameW(const uint16_t *path, uint16_t *shortPath, int shortPathLength)
    __attribute__((alias("GetShortPathName")));

int SetProcessWorkingSetSize(void *process, intptr_t minimum, intptr_t maximum)
{
    fprintf(stderr, "win32 stand-in: SetProcessWorkingSetSize(min=%ld, max=%ld)\n", (long)minimum, (long)maximum);
    return 1;
}

/* advapi32 */
int OpenProcessToken(void *process, unsigned access, void **token)
{
    fprintf(stderr, "win32 stand-in: OpenProcessToken(access=0x%X)\n", access);
    *token = process;
    return 1;
}

int LookupPrivilegeValue(const char *systemName, const char *name, int32_t *luid)
{
    fprintf(stderr, "win32 stand-in: LookupPrivilegeValue(name=\"%s\")\n", name);
    luid[0] = 0;
    luid[1] = 0;
    return 1;
}

int AdjustTokenPrivileges(void *token, int disableAll, const int32_t *newState, int length, void *previous, void *returnLength)
{
    /* newState is TOKEN_PRIVILEGES with one LUID_AND_ATTRIBUTES: count, luid (2 ints), attributes. */
    fprintf(stderr, "win32 stand-in: AdjustTokenPrivileges(count=%d, attributes=0x%X)\n", newState[0], newState[3]);
    return 1;
}
