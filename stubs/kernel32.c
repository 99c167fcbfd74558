/* Stand-in for kernel32.dll's GetShortPathName (Windows), for Mono on Linux: Linux has no short
   names, so the path comes back unchanged. Like the original it writes nothing and returns the size
   needed when the buffer is too small. Mono hands strings over as UTF-8, and its buffer holds one
   byte per character asked for, so only a path whose bytes fit comes back. */
#include <string.h>

unsigned GetShortPathName(const char *lpszLongPath, char *lpszShortPath, unsigned cchBuffer)
{
	unsigned length = strlen(lpszLongPath);
	if (length >= cchBuffer) return length + 1;
	memcpy(lpszShortPath, lpszLongPath, length + 1);
	return length;
}
