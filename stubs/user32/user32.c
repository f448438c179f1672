/*
 * Stand-in for the four functions of Windows' user32.dll that the client imports
 * (TextBoxControl: GetWindowDC, ReleaseDC; FormTemplate: ReleaseCapture, SendMessage).
 * Mono loads it as libuser32.so for [DllImport("user32.dll")] where no user32.dll exists.
 * There is no window DC to paint into and no native window drag: each call answers as
 * Windows does when it has nothing to do.
 */
#include <stdint.h>

/* No DC: TextBoxControl skips its border paint. */
intptr_t GetWindowDC(intptr_t hWnd) { return 0; }

/* 1: the DC was released. */
int ReleaseDC(intptr_t hWnd, intptr_t hDC) { return 1; }

/* Nonzero: success. */
int ReleaseCapture(void) { return 1; }

/* 0: the message was handled, as Windows answers WM_SYSCOMMAND. */
int SendMessage(intptr_t hWnd, int wMsg, int wParam, int lParam) { return 0; }
