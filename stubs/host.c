/* Plain stand-in for Windows' kernel32 module functions and the SDK's native DLLs, so that the .NET wrappers can run
   on Linux under Mono. It is not the imaging engine: it draws nothing, decodes nothing, drives no scanner or DirectX
   device.

   This part: kernel32's LoadLibrary / GetProcAddress / FreeLibrary / GetModuleFileName for the modules the wrappers
   load, and TDllAP10's TDLLUTILS_InvokeFunc, which jumps to the function pointer in its first argument. The library
   is linked at 0x20000000 (-Wl,-Ttext-segment) so that every entry address fits in the wrappers' int handles. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#include "stand_in.h"

/* TDLLUTILS_InvokeFunc(int fp, ...): jump to fp, every argument register and stack slot left as it is; the entry
   has the caller's prototype, leading int fp included. (Built and run on arm64; the x86-64 lines only assembled.) */
__asm__(
	".text\n"
	".globl TDLLUTILS_InvokeFunc\n"
	".type TDLLUTILS_InvokeFunc, %function\n"
	"TDLLUTILS_InvokeFunc:\n"
#if defined(__aarch64__)
	"	mov w16, w0\n"
	"	br x16\n"
#elif defined(__x86_64__)
	"	mov %edi, %r11d\n"
	"	jmp *%r11\n"
#else
#error "TDLLUTILS_InvokeFunc: only arm64 and x86-64"
#endif
	".size TDLLUTILS_InvokeFunc, .-TDLLUTILS_InvokeFunc\n");

/* module handle = index in stub_modules + 1; "" and unknown names give 0 */
static int module_index(const char *name)
{
	const char *base;
	int i;

	if (!name)
		return -1;
	base = strrchr(name, '\\') ? strrchr(name, '\\') + 1 : strrchr(name, '/') ? strrchr(name, '/') + 1 : name;
	for (i = 0; stub_modules[i]; i++)
		if (!strcasecmp(base, stub_modules[i]))
			return i;
	return -1;
}

static int valid_handle(intptr_t h)
{
	int n = 0;

	while (stub_modules[n])
		n++;
	return h >= 1 && h <= n;
}

intptr_t LoadLibrary(const char *name)
{
	return module_index(name) + 1;
}

int FreeLibrary(intptr_t h)
{
	return valid_handle(h);
}

static int cmp_entry(const void *key, const void *e)
{
	return strcmp(key, ((const stub_entry *)e)->name);
}

/* the int and the IntPtr form give the same pointer; an address that does not fit in an int is refused */
intptr_t GetProcAddress(intptr_t h, const char *name)
{
	size_t n = 0;
	const stub_entry *e;

	if (!valid_handle(h) || !name)
		return 0;
	while (stub_entries[n].name)
		n++;
	e = bsearch(name, stub_entries, n, sizeof *e, cmp_entry);
	if (!e || (uintptr_t)e->fn > INT_MAX)
		return 0;
	return (intptr_t)e->fn;
}

/* full path of <module> beside this library: a small managed file that carries the module's version */
int GetModuleFileName(intptr_t h, char *buf, int size)
{
	Dl_info info;
	char path[PATH_MAX], *slash;
	int len;

	if (!valid_handle(h) || !buf || size <= 0 || !dladdr((void *)GetModuleFileName, &info) ||
	    !realpath(info.dli_fname, path))
		return 0;
	slash = strrchr(path, '/');
	if (slash)
		*slash = 0;
	len = snprintf(buf, size, "%s/%s", path, stub_modules[h - 1]);
	return len < size ? len : size - 1;
}
