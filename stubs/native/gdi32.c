/* Stand-in for Windows gdi32.dll: CreateRoundRectRgn returns a dummy non-zero region handle. */
long CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h) { return 1; }
