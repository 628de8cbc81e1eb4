/* Stand-in for Windows user32.dll (window shadow, rounded corners, dragging): no effect under X, success returned. */
long GetClassLong(void *hWnd, int nIndex) { return 0; }
long SetClassLong(void *hWnd, int nIndex, int dwNewLong) { return 0; }
long ReleaseCapture(void) { return 1; }
long SendMessage(void *hWnd, int Msg, int wParam, int lParam) { return 0; }
long SetWindowRgn(void *hWnd, void *hRgn, int bRedraw) { return 1; }
