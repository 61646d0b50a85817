/* Stand-in for Windows' user32.dll, which Mono does not have on Linux.
 * It holds only the four entry points that ScriTra2 calls through DllImport:
 * the hotkey calls report success and never fire (no WM_HOTKEY is ever sent),
 * SendMessage and GetScrollPos do nothing and return 0.
 * Built by .ci/run: gcc -shared -fPIC -o stubs/libuser32.so stubs/user32.c
 * Mono finds it for "user32" and "user32.dll" through LD_LIBRARY_PATH. */
#include <stdint.h>

int RegisterHotKey(void *hWnd, int id, int fsModifiers, int vk) { return 1; }

int UnregisterHotKey(void *hWnd, int id) { return 1; }

int SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam) { return 0; }

int GetScrollPos(void *hWnd, int nBar) { return 0; }
