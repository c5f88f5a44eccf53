/*
 * Stand-in for the Windows API functions (user32.dll, gdi32.dll) that keys2xinput imports, for
 * running under Mono away from Windows. The program's App.config maps both DLL names to this
 * library. Regions are libgdiplus regions, which is what Mono's Region.FromHrgn takes.
 *
 * Windows that a process creates here (the core program's, not Mono's own) are seen by every
 * process of the user: each has, in $HOME/.k2x-winapi, a file "<hwnd>" holding its process id,
 * class and title, and a Unix socket "<hwnd>.s" on which its owner's GetMessageW takes the
 * messages that other processes send or post to it.
 */
#include <dirent.h>
#include <errno.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/un.h>
#include <unistd.h>

typedef void GpPath;
typedef void GpRegion;
extern int GdipCreatePath(int fillMode, GpPath **path);
extern int GdipAddPathArcI(GpPath *path, int x, int y, int width, int height, float startAngle, float sweepAngle);
extern int GdipClosePathFigure(GpPath *path);
extern int GdipCreateRegionPath(GpPath *path, GpRegion **region);
extern int GdipDeletePath(GpPath *path);
extern int GdipDeleteRegion(GpRegion *region);

/* A rectangle (right and bottom excluded) with corners rounded by an ellipse of w by h. */
void *CreateRoundRectRgn(int left, int top, int right, int bottom, int w, int h)
{
    GpPath *path = NULL;
    GpRegion *region = NULL;
    if (GdipCreatePath(0, &path) != 0)
        return NULL;
    GdipAddPathArcI(path, left, top, w, h, 180.0f, 90.0f);
    GdipAddPathArcI(path, right - w, top, w, h, 270.0f, 90.0f);
    GdipAddPathArcI(path, right - w, bottom - h, w, h, 0.0f, 90.0f);
    GdipAddPathArcI(path, left, bottom - h, w, h, 90.0f, 90.0f);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

/* Only regions are handed out as GDI objects here. */
int DeleteObject(void *object)
{
    return object != NULL && GdipDeleteRegion(object) == 0;
}

/* Mono's windows are not registered window classes: every one reports the WinForms class. */
int GetClassNameW(void *hwnd, uint16_t *name, int max)
{
    const char *cls = "WindowsForms10.Window.8.app.0";
    int n = 0;
    (void)hwnd;
    if (max <= 0)
        return 0;
    for (; cls[n] && n < max - 1; n++)
        name[n] = (uint16_t)cls[n];
    name[n] = 0;
    return n;
}

#define WM_QUIT 0x0012
#define WM_COPYDATA 0x004A
#define NAME_LEN 128

typedef intptr_t (*WNDPROC)(void *hwnd, uint32_t msg, uintptr_t wparam, intptr_t lparam);
typedef struct
{
    uint32_t style;
    WNDPROC proc;
    int cls_extra, wnd_extra;
    void *instance, *icon, *cursor, *brush;
    const uint16_t *menu, *name;
} WNDCLASSW;
typedef struct { void *hwnd; uint32_t message; uintptr_t wparam; intptr_t lparam; uint32_t time; int32_t x, y, priv; } MSG;
typedef struct { uintptr_t data; uint32_t size; void *ptr; } COPYDATASTRUCT;
/* What a socket carries: a message, then for WM_COPYDATA its size bytes of data. A sent message
 * is answered with the window procedure's result. */
typedef struct { uint32_t msg, posted; uint64_t wparam; int64_t lparam; uint64_t data; uint32_t size; } WIRE;
typedef struct { int32_t pid; uint16_t cls[NAME_LEN], title[NAME_LEN]; } INFO;

static struct { uint16_t name[NAME_LEN]; WNDPROC proc; } classes[8];
static struct { intptr_t hwnd; int fd; WNDPROC proc; } windows[8];
static int quit_code = -1, pending = -1, next_id;
static COPYDATASTRUCT pending_cds;

static void wcopy(uint16_t *to, const uint16_t *from)
{
    int n = 0;
    for (; from && from[n] && n < NAME_LEN - 1; n++)
        to[n] = from[n];
    to[n] = 0;
}

static int wequal(const uint16_t *a, const uint16_t *b)
{
    while (*a && *a == *b)
        a++, b++;
    return *a == *b;
}

/* The folder of the windows, or with hwnd the file of one window. */
static char *window_path(char *path, intptr_t hwnd, const char *suffix)
{
    const char *home = getenv("HOME");
    int n = snprintf(path, 108, "%s/.k2x-winapi", home ? home : ".");
    if (hwnd)
        snprintf(path + n, 108 - n, "/%ld%s", (long)hwnd, suffix);
    return path;
}

static int window_connect(intptr_t hwnd)
{
    struct sockaddr_un addr = { AF_UNIX };
    int fd = socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
    window_path(addr.sun_path, hwnd, ".s");
    int error;
    if (fd >= 0 && connect(fd, (struct sockaddr *)&addr, sizeof addr) == 0)
        return fd;
    error = errno;
    if (fd >= 0)
        close(fd);
    errno = error;
    return -1;
}

static int window_info(intptr_t hwnd, INFO *info)
{
    char path[108];
    FILE *f;
    int ok;
    window_path(path, hwnd, "");
    if (!(f = fopen(path, "rb")))
        return 0;
    ok = fread(info, sizeof *info, 1, f) == 1;
    fclose(f);
    return ok;
}

/* A window lives while its owner listens; the files of a window whose owner died are removed. */
int IsWindow(void *hwnd)
{
    char path[108];
    int fd;
    if (!hwnd)
        return 0;
    if ((fd = window_connect((intptr_t)hwnd)) >= 0)
        return close(fd), 1;
    if (errno != ECONNREFUSED && errno != ENOENT)
        return 0;
    window_path(path, (intptr_t)hwnd, ".s");
    unlink(path);
    window_path(path, (intptr_t)hwnd, "");
    unlink(path);
    return 0;
}

uint32_t GetWindowThreadProcessId(void *hwnd, uint32_t *pid)
{
    INFO info;
    if (!window_info((intptr_t)hwnd, &info))
        return 0;
    if (pid)
        *pid = info.pid;
    return info.pid;
}

void *FindWindowW(const uint16_t *cls, const uint16_t *title)
{
    char path[108];
    DIR *dir;
    struct dirent *e;
    INFO info;
    intptr_t found = 0;
    if (!(dir = opendir(window_path(path, 0, NULL))))
        return NULL;
    while (!found && (e = readdir(dir)))
    {
        intptr_t hwnd = atol(e->d_name);
        if (hwnd && !strchr(e->d_name, '.') && window_info(hwnd, &info) && (!cls || wequal(cls, info.cls)) &&
            (!title || wequal(title, info.title)) && IsWindow((void *)hwnd))
            found = hwnd;
    }
    closedir(dir);
    return (void *)found;
}

uint16_t RegisterClassW(const WNDCLASSW *wc)
{
    for (int i = 0; i < 8; i++)
        if (!classes[i].proc)
        {
            wcopy(classes[i].name, wc->name);
            classes[i].proc = wc->proc;
            return i + 1;
        }
    return 0;
}

void *CreateWindowExW(uint32_t ex_style, const uint16_t *cls, const uint16_t *title, uint32_t style, int x, int y,
                      int w, int h, void *parent, void *menu, void *instance, void *param)
{
    struct sockaddr_un addr = { AF_UNIX };
    INFO info = { getpid() };
    FILE *f;
    int c = 0, i = 0;
    while (c < 8 && !(classes[c].proc && wequal(classes[c].name, cls)))
        c++;
    while (i < 8 && windows[i].hwnd)
        i++;
    if (c == 8 || i == 8)
        return NULL;
    mkdir(window_path(addr.sun_path, 0, NULL), 0700);
    windows[i].hwnd = ((intptr_t)getpid() << 8) | ++next_id;
    windows[i].proc = classes[c].proc;
    window_path(addr.sun_path, windows[i].hwnd, ".s");
    unlink(addr.sun_path);
    windows[i].fd = socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (bind(windows[i].fd, (struct sockaddr *)&addr, sizeof addr) != 0 || listen(windows[i].fd, 16) != 0)
        return close(windows[i].fd), windows[i].hwnd = 0, NULL;
    wcopy(info.cls, cls);
    wcopy(info.title, title);
    window_path(addr.sun_path, windows[i].hwnd, "");
    if ((f = fopen(addr.sun_path, "wb")))
        fwrite(&info, sizeof info, 1, f), fclose(f);
    return (void *)windows[i].hwnd;
}

int DestroyWindow(void *hwnd)
{
    char path[108];
    for (int i = 0; i < 8; i++)
        if (windows[i].hwnd == (intptr_t)hwnd)
        {
            close(windows[i].fd);
            windows[i].hwnd = 0;
            window_path(path, (intptr_t)hwnd, "");
            unlink(path);
            window_path(path, (intptr_t)hwnd, ".s");
            unlink(path);
            return 1;
        }
    return 0;
}

void PostQuitMessage(int code)
{
    quit_code = code;
}

/* Waits for the next message to any window of this process (the filters are not applied). */
int GetMessageW(MSG *msg, void *hwnd, uint32_t min, uint32_t max)
{
    struct pollfd fds[8];
    WIRE wire;
    for (;;)
    {
        int n = 0;
        if (quit_code >= 0)
        {
            memset(msg, 0, sizeof *msg);
            msg->message = WM_QUIT;
            msg->wparam = quit_code;
            quit_code = -1;
            return 0;
        }
        for (int i = 0; i < 8; i++)
            if (windows[i].hwnd)
                fds[n++] = (struct pollfd){ windows[i].fd, POLLIN };
        if (n == 0 || poll(fds, n, -1) < 0)
            return -1;
        for (int i = 0; i < n; i++)
        {
            int fd = (fds[i].revents & POLLIN) ? accept(fds[i].fd, NULL, NULL) : -1;
            if (fd < 0)
                continue;
            if (recv(fd, &wire, sizeof wire, MSG_WAITALL) != sizeof wire)
            {
                close(fd);
                continue;
            }
            memset(msg, 0, sizeof *msg);
            for (int w = 0; w < 8; w++)
                if (windows[w].fd == fds[i].fd)
                    msg->hwnd = (void *)windows[w].hwnd;
            msg->message = wire.msg;
            msg->wparam = wire.wparam;
            msg->lparam = wire.lparam;
            if (wire.msg == WM_COPYDATA)
            {
                pending_cds = (COPYDATASTRUCT){ wire.data, wire.size, malloc(wire.size + 1) };
                recv(fd, pending_cds.ptr, wire.size, MSG_WAITALL);
                msg->lparam = (intptr_t)&pending_cds;
            }
            if (wire.posted)
                close(fd);
            else
                pending = fd;
            return 1;
        }
    }
}

/* Hands the message to its window's procedure and answers the sender with the result. */
intptr_t DispatchMessageW(const MSG *msg)
{
    intptr_t result = 0;
    for (int i = 0; i < 8; i++)
        if (windows[i].hwnd && windows[i].hwnd == (intptr_t)msg->hwnd)
            result = windows[i].proc(msg->hwnd, msg->message, msg->wparam, msg->lparam);
    if (pending >= 0)
    {
        send(pending, &result, sizeof result, MSG_NOSIGNAL);
        close(pending);
        pending = -1;
    }
    free(pending_cds.ptr);
    pending_cds.ptr = NULL;
    return result;
}

static intptr_t deliver(void *hwnd, uint32_t msg, uintptr_t wparam, intptr_t lparam, int posted)
{
    WIRE wire = { msg, posted, wparam, lparam };
    COPYDATASTRUCT *cds = (COPYDATASTRUCT *)lparam;
    intptr_t result = 0;
    int fd;
    for (int i = 0; i < 8 && !posted; i++)
        if (windows[i].hwnd && windows[i].hwnd == (intptr_t)hwnd)
            return windows[i].proc(hwnd, msg, wparam, lparam);
    if ((msg == WM_COPYDATA && (posted || !cds)) || (fd = window_connect((intptr_t)hwnd)) < 0)
        return 0;
    if (msg == WM_COPYDATA)
        wire.data = cds->data, wire.size = cds->size;
    if (send(fd, &wire, sizeof wire, MSG_NOSIGNAL) == sizeof wire &&
        (msg != WM_COPYDATA || send(fd, cds->ptr, cds->size, MSG_NOSIGNAL) == (ssize_t)cds->size))
        result = posted ? 1 : (recv(fd, &result, sizeof result, MSG_WAITALL) == sizeof result ? result : 0);
    close(fd);
    return result;
}

/* Waits for the receiving window's answer; 0 when it does not exist. */
intptr_t SendMessageW(void *hwnd, uint32_t msg, uintptr_t wparam, intptr_t lparam)
{
    return deliver(hwnd, msg, wparam, lparam, 0);
}

int PostMessageW(void *hwnd, uint32_t msg, uintptr_t wparam, intptr_t lparam)
{
    return (int)deliver(hwnd, msg, wparam, lparam, 1);
}
