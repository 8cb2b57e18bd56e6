/*
 * Stands in for the window functions of user32.dll that the system monitor's DockingManager
 * calls to dock beside the diagnostics program's main window; built as libuser32.so, which Mono
 * loads for "user32.dll".
 *
 * No window of another program is known here (Mono gives every process the main window handle
 * zero), so every handle the caller passes is not a window: each call fails as user32 fails for
 * an invalid handle, returning FALSE and leaving its out-structure as it was.
 */
#include <stdint.h>

typedef struct {
	int32_t Left, Top, Right, Bottom;
} RECT;

/* The windows this stand-in knows: none. */
static int isWindow(void *hWnd)
{
	(void)hWnd;
	return 0;
}

int IsWindowVisible(void *hWnd)
{
	return isWindow(hWnd);
}

int GetWindowRect(void *hWnd, RECT *lpRect)
{
	(void)lpRect;
	return isWindow(hWnd);
}

int SetWindowPos(void *hWnd, void *hWndInsertAfter, int X, int Y, int cx, int cy, uint32_t uFlags)
{
	(void)hWndInsertAfter; (void)X; (void)Y; (void)cx; (void)cy; (void)uFlags;
	return isWindow(hWnd);
}

int GetWindowInfo(void *hwnd, void *pwi)
{
	(void)pwi;
	return isWindow(hwnd);
}
