/* 替身（stand-in）：Windows user32.dll 的窗口函数在 Linux 的 Mono 下不存在。
 * 这里没有 Win32 窗口，所以什么也找不到（返回 0），什么也不移动。编译成 libuser32.so 放在程序旁边。 */
#include <stdint.h>

intptr_t FindWindow(const void *lpClassName, const void *lpWindowName) { return 0; }
intptr_t FindWindowEx(intptr_t hwndParent, intptr_t hwndChildAfter, const void *lpszClass, const void *lpszWindow) { return 0; }
int IsWindow(intptr_t hWnd) { return 0; }
long SetParent(intptr_t hWndChild, intptr_t hWndNewParent) { return 0; }
int MoveWindow(intptr_t hWnd, int x, int y, int nWidth, int nHeight, int bRepaint) { return 0; }
int GetWindowLong(intptr_t hWnd, int nIndex) { return 0; }
int SetWindowLong(intptr_t hWnd, int nIndex, int dwNewLong) { return 0; }
