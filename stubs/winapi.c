/*
 * Stand-in for the Windows API (kernel32 and user32) that the program imports, for Mono off
 * Windows. src/App.config maps kernel32.dll and user32.dll to this library with <dllmap
 * os="!windows">, so on Windows the real DLLs stay in use. It exports only what the program calls.
 *
 * kernel32: INI files as Windows keeps them ("[section]" and "key=value" lines; sections and keys
 * match without regard to case). Paths arrive in Windows form: each backslash is taken as '/'.
 *
 * user32: the system's input. The keyboard is a device, so a plain virtual keyboard stands in:
 * when OBVELIA_KEYBOARD names a file or FIFO, each line "down VK" or "up VK" (an optional "ext"
 * marks an extended key) goes through the installed WH_KEYBOARD_LL hook as a key the user pressed.
 * keybd_event injects a key the same way. Every key event's outcome and every mouse_event call is
 * printed on standard output, one line each.
 */
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <time.h>

/* ---------------------------------------------------------------- kernel32: INI files */

typedef struct { char **line; int count; } Ini;

static void ini_path(const char *in, char *out, size_t size)
{
    size_t i;
    for (i = 0; in[i] && i + 1 < size; i++)
        out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = '\0';
}

static void ini_load(const char *file, Ini *ini)
{
    char path[4096], buf[65536];
    FILE *f;
    ini->line = NULL;
    ini->count = 0;
    ini_path(file, path, sizeof path);
    if (!(f = fopen(path, "rb")))
        return;
    while (fgets(buf, sizeof buf, f)) {
        size_t n = strcspn(buf, "\r\n");
        buf[n] = '\0';
        ini->line = realloc(ini->line, sizeof(char *) * (ini->count + 1));
        ini->line[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static void ini_free(Ini *ini)
{
    for (int i = 0; i < ini->count; i++)
        free(ini->line[i]);
    free(ini->line);
}

/* Trims s in place and returns its first non-blank character. */
static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* If the line is "[name]", copies name to out and returns 1. */
static int section_of(const char *line, char *out, size_t size)
{
    char tmp[4096], *t, *close;
    snprintf(tmp, sizeof tmp, "%s", line);
    t = trim(tmp);
    if (*t != '[' || !(close = strchr(t, ']')))
        return 0;
    *close = '\0';
    snprintf(out, size, "%s", trim(t + 1));
    return 1;
}

/* Index of the line after "[section]", or -1. */
static int find_section(Ini *ini, const char *section)
{
    char name[4096];
    for (int i = 0; i < ini->count; i++)
        if (section_of(ini->line[i], name, sizeof name) && strcasecmp(name, section) == 0)
            return i + 1;
    return -1;
}

/* Index of the "key=value" line in the section that starts at line start, or -1. */
static int find_key(Ini *ini, int start, const char *key, char **value)
{
    char name[4096], *eq;
    for (int i = start; i < ini->count && !section_of(ini->line[i], name, sizeof name); i++) {
        snprintf(name, sizeof name, "%s", ini->line[i]);
        if (!(eq = strchr(name, '=')))
            continue;
        *eq = '\0';
        if (strcasecmp(trim(name), key) == 0) {
            *value = ini->line[i] + (eq - name) + 1;
            return i;
        }
    }
    return -1;
}

int GetPrivateProfileStringA(const char *section, const char *key, const char *deflt,
                             char *out, int size, const char *file)
{
    Ini ini;
    char value[65536], *v = NULL;
    int start, n;
    if (size <= 0)
        return 0;
    ini_load(file, &ini);
    start = section ? find_section(&ini, section) : -1;
    if (start >= 0 && key && find_key(&ini, start, key, &v) >= 0) {
        snprintf(value, sizeof value, "%s", v);
        v = trim(value);
        n = strlen(v);
        if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) {
            v[n - 1] = '\0';
            v++;
        }
    } else {
        snprintf(value, sizeof value, "%s", deflt ? deflt : "");
        v = value;
    }
    n = strlen(v);
    if (n > size - 1)
        n = size - 1;
    memcpy(out, v, n);
    out[n] = '\0';
    ini_free(&ini);
    return n;
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value,
                               const char *file)
{
    Ini ini;
    char path[4096], tmp[4200], entry[65536], *v;
    int start, at, i;
    FILE *f;
    if (!section || !key || !value)
        return 0;
    ini_load(file, &ini);
    snprintf(entry, sizeof entry, "%s=%s", key, value);
    start = find_section(&ini, section);
    if (start < 0) {
        char head[4096];
        snprintf(head, sizeof head, "[%s]", section);
        ini.line = realloc(ini.line, sizeof(char *) * (ini.count + 2));
        ini.line[ini.count++] = strdup(head);
        ini.line[ini.count++] = strdup(entry);
    } else if ((at = find_key(&ini, start, key, &v)) >= 0) {
        free(ini.line[at]);
        ini.line[at] = strdup(entry);
    } else {
        /* after the section's last non-blank line */
        char name[4096];
        at = start;
        for (i = start; i < ini.count && !section_of(ini.line[i], name, sizeof name); i++)
            if (*ini.line[i])
                at = i + 1;
        ini.line = realloc(ini.line, sizeof(char *) * (ini.count + 1));
        memmove(ini.line + at + 1, ini.line + at, sizeof(char *) * (ini.count - at));
        ini.line[at] = strdup(entry);
        ini.count++;
    }
    ini_path(file, path, sizeof path);
    snprintf(tmp, sizeof tmp, "%s.%d.tmp", path, (int)pthread_self());
    if (!(f = fopen(tmp, "wb"))) {
        ini_free(&ini);
        return 0;
    }
    for (i = 0; i < ini.count; i++)
        fprintf(f, "%s\r\n", ini.line[i]);
    fclose(f);
    ini_free(&ini);
    return rename(tmp, path) == 0;
}

/* "key=value\0...\0\0"; the count returned leaves out the last NUL, and is size - 2 when the
 * section does not fit. */
unsigned int GetPrivateProfileSection(const char *section, char *out, unsigned int size,
                                      const char *file)
{
    Ini ini;
    char name[4096];
    unsigned int used = 0;
    int i, start;
    if (size < 2)
        return 0;
    ini_load(file, &ini);
    start = find_section(&ini, section);
    for (i = start; start >= 0 && i < ini.count && !section_of(ini.line[i], name, sizeof name); i++) {
        char *t = ini.line[i];
        size_t n;
        while (isspace((unsigned char)*t))
            t++;
        if (!*t || *t == ';')
            continue;
        n = strlen(t);
        if (used + n + 2 > size) {
            memcpy(out + used, t, size - 2 - used);
            out[size - 2] = out[size - 1] = '\0';
            ini_free(&ini);
            return size - 2;
        }
        memcpy(out + used, t, n + 1);
        used += n + 1;
    }
    out[used] = '\0';
    if (used == 0)
        out[1] = '\0';
    ini_free(&ini);
    return used;
}

void *GetModuleHandle(const char *name)
{
    (void)name;
    return (void *)0x400000;
}

/* ---------------------------------------------------------------- user32: input */

#define WH_KEYBOARD_LL 13
#define KEYEVENTF_EXTENDEDKEY 1
#define KEYEVENTF_KEYUP 2
#define LLKHF_EXTENDED 0x01
#define LLKHF_INJECTED 0x10
#define LLKHF_UP 0x80

typedef struct {
    uint32_t vkCode, scanCode, flags, time;
    uintptr_t dwExtraInfo;
} KBDLLHOOKSTRUCT;

typedef int (*HOOKPROC)(int nCode, int wParam, KBDLLHOOKSTRUCT *lParam);

typedef struct Event {
    int vk, scan, flags, injected;
    uintptr_t extra;
    struct Event *next;
} Event;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static HOOKPROC hook;
static KBDLLHOOKSTRUCT *low;        /* the struct handed to the hook, below 2 GB */
static Event *head, *tail;
static int busy;
static unsigned char down[256];

/* The program reads lParam.ToInt32() > 0, so the struct must lie below 2 GB. */
static KBDLLHOOKSTRUCT *low_struct(void)
{
    for (uintptr_t hint = 0x10000000; hint < 0x7f000000; hint += 0x1000000) {
        void *p = mmap((void *)hint, 4096, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
        if (p != MAP_FAILED && (uintptr_t)p < 0x7fff0000)
            return p;
        if (p != MAP_FAILED)
            munmap(p, 4096);
    }
    abort();
}

static void deliver(Event *e)
{
    int up = e->flags & KEYEVENTF_KEYUP, result = 0;
    HOOKPROC proc = hook;
    if (proc) {
        struct timespec ts;
        clock_gettime(CLOCK_MONOTONIC, &ts);
        low->vkCode = e->vk & 0xff;
        low->scanCode = e->scan;
        low->flags = (e->flags & KEYEVENTF_EXTENDEDKEY ? LLKHF_EXTENDED : 0) |
                     (up ? LLKHF_UP : 0) | (e->injected ? LLKHF_INJECTED : 0);
        low->time = (uint32_t)(ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
        low->dwExtraInfo = e->extra;
        result = proc(0, up ? 0x101 : 0x100, low);
    }
    if (!result)
        down[e->vk & 0xff] = !up;
    printf("%skey %s %d %s\n", e->injected ? "injected " : "", up ? "up" : "down", e->vk & 0xff,
           result ? "swallowed" : "delivered");
    fflush(stdout);
}

/* An event raised while the hook runs is queued and goes through after it returns. */
static void post(int vk, int scan, int flags, uintptr_t extra, int injected)
{
    Event *e = calloc(1, sizeof *e);
    e->vk = vk;
    e->scan = scan;
    e->flags = flags;
    e->extra = extra;
    e->injected = injected;
    pthread_mutex_lock(&lock);
    if (tail)
        tail->next = e;
    else
        head = e;
    tail = e;
    if (busy) {
        pthread_mutex_unlock(&lock);
        return;
    }
    busy = 1;
    while ((e = head)) {
        head = e->next;
        if (!head)
            tail = NULL;
        pthread_mutex_unlock(&lock);
        deliver(e);
        free(e);
        pthread_mutex_lock(&lock);
    }
    busy = 0;
    pthread_mutex_unlock(&lock);
}

static void *keyboard(void *arg)
{
    const char *path = arg;
    struct stat st;
    char buf[256], word[16], ext[16];
    int vk;
    do {
        FILE *f = fopen(path, "r");
        if (!f)
            return NULL;
        while (fgets(buf, sizeof buf, f)) {
            ext[0] = '\0';
            if (sscanf(buf, "%15s %d %15s", word, &vk, ext) < 2)
                continue;
            post(vk, 0, (strcmp(word, "up") == 0 ? KEYEVENTF_KEYUP : 0) |
                        (strcmp(ext, "ext") == 0 ? KEYEVENTF_EXTENDEDKEY : 0), 0, 0);
        }
        fclose(f);
    } while (stat(path, &st) == 0 && S_ISFIFO(st.st_mode));
    return NULL;
}

int SetWindowsHookEx(int idHook, HOOKPROC proc, void *hInstance, int threadId)
{
    static int reading;
    (void)hInstance;
    (void)threadId;
    if (idHook != WH_KEYBOARD_LL || !proc)
        return 0;
    pthread_mutex_lock(&lock);
    if (!low)
        low = low_struct();
    hook = proc;
    if (!reading && getenv("OBVELIA_KEYBOARD")) {
        pthread_t t;
        reading = 1;
        pthread_create(&t, NULL, keyboard, getenv("OBVELIA_KEYBOARD"));
        pthread_detach(t);
    }
    pthread_mutex_unlock(&lock);
    return 0x1313;
}

int UnhookWindowsHookEx(int hhk)
{
    if (hhk != 0x1313)
        return 0;
    hook = NULL;
    return 1;
}

int CallNextHookEx(int hhk, int nCode, int wParam, void *lParam)
{
    (void)hhk; (void)nCode; (void)wParam; (void)lParam;
    return 0;
}

void keybd_event(int bVk, int bScan, int dwFlags, int dwExtraInfo)
{
    post(bVk, bScan, dwFlags, (uintptr_t)(unsigned int)dwExtraInfo, 1);
}

int mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo)
{
    (void)dwExtraInfo;
    printf("injected mouse 0x%04x %d %d %d\n", dwFlags, dx, dy, cButtons);
    fflush(stdout);
    return 0;
}

short GetKeyState(int vKey)
{
    return down[vKey & 0xff] ? (short)0x8000 : 0;
}

short GetAsyncKeyState(int vKey)
{
    return GetKeyState(vKey);
}

int SetForegroundWindow(void *hWnd)
{
    return hWnd != NULL;
}

/* The virtual key and shift state (0x100) that type the character on a US layout, or -1. */
short VkKeyScan(char ch)
{
    static const char plain[] = "-=[]\\;',./`", shifted[] = "_+{}|:\"<>?~", digits[] = ")!@#$%^&*(";
    static const short vk[] = { 0xBD, 0xBB, 0xDB, 0xDD, 0xDC, 0xBA, 0xDE, 0xBC, 0xBE, 0xBF, 0xC0 };
    const char *p;
    if (ch >= 'a' && ch <= 'z')
        return ch - 'a' + 'A';
    if (ch >= 'A' && ch <= 'Z')
        return 0x100 | ch;
    if (ch >= '0' && ch <= '9')
        return ch;
    if (ch == ' ' || ch == '\t')
        return ch == ' ' ? 0x20 : 0x09;
    if (ch == '\r' || ch == '\n')
        return 0x0D;
    if (ch && (p = strchr(digits, ch)))
        return 0x100 | ('0' + (p - digits));
    if (ch && (p = strchr(plain, ch)))
        return vk[p - plain];
    if (ch && (p = strchr(shifted, ch)))
        return 0x100 | vk[p - shifted];
    return -1;
}
