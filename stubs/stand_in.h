/* Plain stand-in for Windows' kernel32 module functions and the SDK's native DLLs, so that the .NET wrappers can run
   on Linux under Mono. It is not the imaging engine: it draws nothing, decodes nothing, drives no scanner or DirectX
   device. This header joins the hand-written parts (host.c, objects.c) and the entries that gen_entries.py writes. */
#ifndef STAND_IN_H
#define STAND_IN_H

#include <stddef.h>
#include <stdint.h>

/* argument tags: what the C# declaration passes */
enum { A_I8 = 1, A_I16, A_I32, A_I64, A_F32, A_F64, A_PTR, A_STR, A_WSTR, A_BUF, A_OUT = 0x100, A_REF = 0x200 };
/* what the entry returns */
enum { R_INT, R_PTR };

/* name: the declaration's parameter name without its type prefix (strName -> Name) */
typedef struct {
	int type;
	const char *name;
	union { int64_t i; double d; void *p; } v;
} stub_arg;

typedef union { int64_t i; void *p; } stub_ret;

typedef struct {
	const char *name;
	void *fn;
} stub_entry;

/* the generic behaviour of every entry (objects.c); obj is the index of the object argument or -1 */
stub_ret stub_call(const char *name, int ret, int obj, int n, stub_arg *a);

/* written by gen_entries.py: entries sorted by name, NULL-terminated; module names, NULL-terminated */
extern const stub_entry stub_entries[];
extern const char *const stub_modules[];

#endif
