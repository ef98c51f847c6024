/*
 * Stand-in for the user32/kernel32 functions the game imports (Game.cs, GameCursor.cs,
 * WindowsDesktopWallpaper.cs, WindowsDesktopScreensaver.cs). Built twice, as libuser32.so and
 * libkernel32.so, which Mono loads from the program's folder.
 *
 * There is no window: FindWindow finds none, SetWindowText fails, the cursor/window queries give
 * zeros and NULL. The screen is 1920x1080. SystemParametersInfo keeps the wallpaper path it is
 * given (SPI_SETDESKWALLPAPER) and hands it back for SPI_GETDESKWALLPAPER, so a test can read it.
 * GetShortPathName returns the long path unchanged. Windows always has the registry key
 * HKEY_CURRENT_USER\Control Panel\Desktop, which the wallpaper and screensaver write to; Mono keeps
 * HKEY_CURRENT_USER as folders with lower-case names under ~/.mono/registry/CurrentUser, so the
 * library makes the key's folder there when it loads (a fresh HOME has none).
 *
 * Strings: CharSet.Unicode arrives as UTF-16 (unsigned short), CharSet.Auto as UTF-8 under Mono.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define SPI_SETDESKWALLPAPER 20
#define SPI_GETDESKWALLPAPER 0x73

typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;

static char wallpaper[4096];

__attribute__((constructor)) static void MakeDesktopKey(void)
{
    static const char *parts[] = { "/.mono", "/registry", "/CurrentUser", "/control panel", "/desktop" };
    const char *home = getenv("HOME");
    char path[4096];
    if (home == NULL)
        return;
    snprintf(path, sizeof(path), "%s", home);
    for (int i = 0; i < 5; i++)
    {
        strncat(path, parts[i], sizeof(path) - strlen(path) - 1);
        mkdir(path, 0755);
    }
}

void *FindWindow(const unsigned short *className, const unsigned short *windowName)
{
    return NULL;
}

int SetWindowText(void *hwnd, const unsigned short *text)
{
    return 0;
}

int GetCursorPos(POINT *pos)
{
    memset(pos, 0, sizeof(*pos));
    return 0;
}

int GetClientRect(void *hwnd, RECT *rect)
{
    memset(rect, 0, sizeof(*rect));
    return 0;
}

int MapWindowPoints(void *from, void *to, RECT *rect, int count)
{
    return 0;
}

void *WindowFromPoint(POINT point)
{
    return NULL;
}

int GetSystemMetrics(int index)
{
    return index == 0 ? 1920 : index == 1 ? 1080 : 0;
}

int SystemParametersInfo(int action, int param, char *value, int winIni)
{
    if (action == SPI_SETDESKWALLPAPER)
    {
        snprintf(wallpaper, sizeof(wallpaper), "%s", value);
        return 1;
    }
    if (action == SPI_GETDESKWALLPAPER)
    {
        snprintf(value, param, "%s", wallpaper);
        return 1;
    }
    return 0;
}

unsigned int GetShortPathName(const char *longPath, char *shortPath, int size)
{
    snprintf(shortPath, size, "%s", longPath);
    return strlen(longPath);
}
