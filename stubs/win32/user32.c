/*
 * Stands in for the window functions of user32.dll that the main program calls through
 * meldanix.helpers.Win32Interop (restoring its window's focus, bringing it to the front, the
 * skinned windows' system menu and drag) and the system monitor's DockingManager calls to dock
 * beside the main program's window; built as libuser32.so, which Mono loads for "user32.dll".
 *
 * Mono draws the windows itself, so these calls change nothing on the screen: each window handle
 * the program passes gets an entry that records what the calls set (enabled, shown, position,
 * the active window, the states of its system menu's items) and answers as user32 does from it.
 * No mouse button is ever down for GetKeyState. No window of another program is known (Mono gives
 * every process the main window handle zero), so asking for another window's place or visibility
 * fails as user32 fails for an invalid handle.
 */
#include <stdint.h>
#include <stddef.h>

#define MAX_WINDOWS 64
#define MAX_ITEMS 16
#define MENU_BASE 0x7F000000u
#define MF_DISABLED_GRAYED 0x3u

typedef struct {
	intptr_t handle;
	int disabled, shown, x, y;
	unsigned itemIds[MAX_ITEMS], itemStates[MAX_ITEMS];
	int items;
} Window;

static Window windows[MAX_WINDOWS];
static int windowCount;
static intptr_t activeWindow;

/* The entry of a window handle, made on its first use; NULL for a zero handle or a full table. */
static Window *window(intptr_t handle)
{
	int i;
	if (handle == 0)
		return NULL;
	for (i = 0; i < windowCount; i++)
		if (windows[i].handle == handle)
			return &windows[i];
	if (windowCount == MAX_WINDOWS)
		return NULL;
	windows[windowCount].handle = handle;
	windows[windowCount].shown = 1;
	return &windows[windowCount++];
}

/* Returns nonzero when the window was disabled before. */
int EnableWindow(void *hWnd, int bEnable)
{
	Window *w = window((intptr_t)hWnd);
	int was;
	if (w == NULL)
		return 0;
	was = w->disabled;
	w->disabled = !bEnable;
	return was;
}

/* Returns the window that was active before. */
void *SetActiveWindow(void *hWnd)
{
	intptr_t was = activeWindow;
	if (window((intptr_t)hWnd) == NULL)
		return NULL;
	activeWindow = (intptr_t)hWnd;
	return (void *)was;
}

#define SWP_NOSIZE 0x0001u
#define SWP_NOMOVE 0x0002u

int SetWindowPos(int32_t hWnd, int32_t hWndInsertAfter, int32_t X, int32_t Y, int32_t cx, int32_t cy, uint32_t uFlags)
{
	Window *w = window((intptr_t)hWnd);
	(void)hWndInsertAfter;
	(void)cx;
	(void)cy;
	if (w == NULL)
		return 0;
	if (!(uFlags & SWP_NOMOVE)) {
		w->x = X;
		w->y = Y;
	}
	return 1;
}

#define SW_HIDE 0

/* Returns nonzero when the window was shown before. */
int ShowWindow(void *hWnd, int nCmdShow)
{
	Window *w = window((intptr_t)hWnd);
	int was;
	if (w == NULL)
		return 0;
	was = w->shown;
	w->shown = nCmdShow != SW_HIDE;
	return was;
}

/* A window's system menu is its entry's number past MENU_BASE; bRevert resets its items. */
void *GetSystemMenu(void *hWnd, int bRevert)
{
	Window *w = window((intptr_t)hWnd);
	if (w == NULL)
		return NULL;
	if (bRevert) {
		w->items = 0;
		return NULL;
	}
	return (void *)(intptr_t)(MENU_BASE + (unsigned)(w - windows));
}

/* Returns the item's state before (enabled, 0, at first); -1 for a handle that is no menu. */
int EnableMenuItem(void *hMenu, uint32_t uIDEnableItem, uint32_t uEnable)
{
	uintptr_t index = (uintptr_t)hMenu - MENU_BASE;
	Window *w;
	int i, was;
	if ((uintptr_t)hMenu < MENU_BASE || index >= (uintptr_t)windowCount)
		return -1;
	w = &windows[index];
	for (i = 0; i < w->items && w->itemIds[i] != uIDEnableItem; i++)
		;
	if (i == w->items) {
		if (w->items == MAX_ITEMS)
			return -1;
		w->itemIds[w->items] = uIDEnableItem;
		w->itemStates[w->items++] = 0;
	}
	was = (int)w->itemStates[i];
	w->itemStates[i] = uEnable & MF_DISABLED_GRAYED;
	return was;
}

short GetKeyState(int nVirtKey)
{
	(void)nVirtKey;
	return 0;
}

typedef struct {
	int32_t Left, Top, Right, Bottom;
} RECT;

int IsWindowVisible(void *hWnd)
{
	(void)hWnd;
	return 0;
}

int GetWindowRect(void *hWnd, RECT *lpRect)
{
	(void)hWnd; (void)lpRect;
	return 0;
}

int GetWindowInfo(void *hwnd, void *pwi)
{
	(void)hwnd; (void)pwi;
	return 0;
}
