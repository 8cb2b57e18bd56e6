/*
 * Stands in for the desktop composition functions of dwmapi.dll that the main program calls
 * through meldanix.helpers.Win32Interop (Aero is turned off during video and stress tests);
 * built as libdwmapi.so, which Mono loads for "dwmapi.dll".
 *
 * The X server draws without a compositor here, so composition starts off; DwmEnableComposition
 * turns the recorded state on or off, and DwmIsCompositionEnabled reports it.
 */
#include <stdint.h>

#define S_OK 0
#define E_POINTER ((int32_t)0x80004003)

static int compositionEnabled;

int32_t DwmIsCompositionEnabled(int32_t *pfEnabled)
{
	if (pfEnabled == 0)
		return E_POINTER;
	*pfEnabled = compositionEnabled;
	return S_OK;
}

int32_t DwmEnableComposition(uint32_t uCompositionAction)
{
	compositionEnabled = uCompositionAction != 0;
	return S_OK;
}
