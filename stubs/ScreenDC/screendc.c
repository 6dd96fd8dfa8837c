/* Stand-in for the Windows screen device-context calls of gdi32.dll and user32.dll, which Mono's
   dllmap in App.config points here. This system has no Windows screen to copy from: no device
   context or bitmap can be made, so every call answers with its failure value and the callers
   take their own logged fallback. */
typedef void *HANDLE;

HANDLE GetDesktopWindow(void) { return 0; }
HANDLE GetDC(HANDLE window) { return 0; }
int ReleaseDC(HANDLE window, HANDLE dc) { return 0; }
int GetSystemMetrics(int index) { return 0; }
HANDLE CreateCompatibleDC(HANDLE dc) { return 0; }
HANDLE CreateCompatibleBitmap(HANDLE dc, int width, int height) { return 0; }
HANDLE SelectObject(HANDLE dc, HANDLE object) { return 0; }
int BitBlt(HANDLE dest, int x, int y, int width, int height, HANDLE source, int sourceX, int sourceY, int rop) { return 0; }
HANDLE DeleteDC(HANDLE dc) { return 0; }
HANDLE DeleteObject(HANDLE object) { return 0; }
