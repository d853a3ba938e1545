/* Plain stand-in for Windows' kernel32 module functions and the SDK's native DLLs, so that the .NET wrappers can run
   on Linux under Mono. It is not the imaging engine: it draws nothing, decodes nothing, drives no scanner or DirectX
   device.

   This part: the generic objects behind the wrappers and what every entry does with them, by its name alone.
   An object is a ref-counted record with a class name, a property table, a list and a last error; its first bytes
   are zero, so a string read of one gives "".
     Create...        new object (returned, or in the first out IntPtr) holding its arguments under their names
                      (Create...(left, top, ...) then GetLeft); a Create... that hands out none stores them on obj
     Free...          release
     GetError         last error into the caller's buffer;  SetError stores it
     Set<P>(v...)     store the values under P;  Get<P>(k..., out v...) what Set<P>(k..., v...) stored, else the
                      type's default; an out IntPtr never set gets a child object kept under P
     Add/Insert...    append the last argument to the list, ClearAndAdd... after emptying it;
                      Remove/Delete...(o) take o out;  Clear, RemoveAll empty
                      it; with nothing stored, Get<P>Count gives the list's length, Get<P>(i) its item i and
                      Get<P>(name) the item whose Name is name
     anything else    0, outs zeroed (an out IntPtr gets a new object)
   A call on an object this stand-in did not make returns 1 and leaves a message for GetError. Only positive codes are
   returned. Licence setters only store the string. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#include "stand_in.h"

enum { V_NONE, V_INT, V_DBL, V_PTR, V_OBJ, V_STR };

typedef struct {
	int t;
	union { int64_t i; double d; void *p; } v;
} value;

typedef struct prop {
	struct prop *next;
	char *name;
	int n;
	value v[];
} prop;

typedef struct object {
	char zero[16];
	struct object *hnext;
	int refs;
	char *cls;
	char *err;
	prop *props;
	value *items;
	int nitems, cap;
} object;

#define NBUCKETS 4096
#define ERR_SIZE 1024 /* the wrappers' GetError buffer */
static object *registry[NBUCKETS];
static char unknown_err[ERR_SIZE];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static unsigned bucket(const void *p)
{
	return (unsigned)(((uintptr_t)p >> 4) % NBUCKETS);
}

static object *find(const void *p)
{
	object *o;

	for (o = p ? registry[bucket(p)] : NULL; o; o = o->hnext)
		if (o == p)
			return o;
	return NULL;
}

static object *new_object(const char *cls)
{
	object *o = calloc(1, sizeof *o);

	o->refs = 1;
	o->cls = strdup(cls);
	o->hnext = registry[bucket(o)];
	registry[bucket(o)] = o;
	return o;
}

static void release(object *o);

static void value_free(value *v)
{
	if (v->t == V_STR)
		free(v->v.p);
	else if (v->t == V_OBJ)
		release(v->v.p);
	v->t = V_NONE;
}

static value value_copy(value v)
{
	if (v.t == V_STR)
		v.v.p = strdup(v.v.p);
	else if (v.t == V_OBJ)
		((object *)v.v.p)->refs++;
	return v;
}

static void prop_free(prop *p)
{
	int i;

	for (i = 0; i < p->n; i++)
		value_free(&p->v[i]);
	free(p->name);
	free(p);
}

static void release(object *o)
{
	object **pp;
	prop *p;

	if (--o->refs > 0)
		return;
	for (pp = &registry[bucket(o)]; *pp != o; pp = &(*pp)->hnext)
		;
	*pp = o->hnext;
	while ((p = o->props)) {
		o->props = p->next;
		prop_free(p);
	}
	while (o->nitems)
		value_free(&o->items[--o->nitems]);
	free(o->items);
	free(o->err);
	free(o->cls);
	free(o);
}

static int64_t as_int(value v)
{
	return v.t == V_INT ? v.v.i : v.t == V_DBL ? (int64_t)v.v.d : (int64_t)(intptr_t)v.v.p;
}

static double as_dbl(value v)
{
	return v.t == V_DBL ? v.v.d : (double)as_int(v);
}

static int equal(value a, value b)
{
	if (a.t == V_STR && b.t == V_STR)
		return !strcmp(a.v.p, b.v.p);
	if (a.t == V_STR || b.t == V_STR)
		return 0;
	if (a.t == V_DBL || b.t == V_DBL)
		return as_dbl(a) == as_dbl(b);
	return as_int(a) == as_int(b);
}

/* UTF-16 (LPWStr) to UTF-8 */
static char *from_wide(const uint16_t *w)
{
	size_t n = 0, i = 0;
	char *s;

	while (w[n])
		n++;
	s = malloc(3 * n + 1);
	for (; *w; w++) {
		unsigned c = *w;
		if (c < 0x80) {
			s[i++] = (char)c;
		} else if (c < 0x800) {
			s[i++] = (char)(0xc0 | c >> 6);
			s[i++] = (char)(0x80 | (c & 0x3f));
		} else {
			s[i++] = (char)(0xe0 | c >> 12);
			s[i++] = (char)(0x80 | (c >> 6 & 0x3f));
			s[i++] = (char)(0x80 | (c & 0x3f));
		}
	}
	s[i] = 0;
	return s;
}

/* the value an argument carries in (a ref argument: what it points at); strings are copied, free with value_free */
static value arg_value(const stub_arg *a)
{
	value r = {V_INT, {0}};
	int t = a->type & 0xff;
	void *p = a->v.p;

	if (a->type & A_REF) {
		if (!p)
			return r;
		switch (t) {
		case A_I8: r.v.i = *(int8_t *)p; return r;
		case A_I16: r.v.i = *(int16_t *)p; return r;
		case A_I32: r.v.i = *(int32_t *)p; return r;
		case A_I64: r.v.i = *(int64_t *)p; return r;
		case A_F32: r.t = V_DBL; r.v.d = *(float *)p; return r;
		case A_F64: r.t = V_DBL; r.v.d = *(double *)p; return r;
		default: p = *(void **)p;
		}
	}
	switch (t) {
	case A_F32:
	case A_F64:
		r.t = V_DBL;
		r.v.d = a->v.d;
		break;
	case A_STR:
		r.t = V_STR;
		r.v.p = strdup(p ? (char *)p : "");
		break;
	case A_WSTR:
		r.t = V_STR;
		r.v.p = p ? from_wide(p) : strdup("");
		break;
	case A_PTR:
	case A_BUF:
		r.t = V_PTR;
		r.v.p = p;
		if (find(p)) {
			r.t = V_OBJ;
			((object *)p)->refs++;
		}
		break;
	default:
		r.v.i = a->v.i;
	}
	return r;
}

/* write v through an out (or ref) argument; an object handed out is counted */
static void put(const stub_arg *a, value v)
{
	void *p = a->v.p;

	if (!p)
		return;
	switch (a->type & 0xff) {
	case A_I8: *(int8_t *)p = (int8_t)as_int(v); break;
	case A_I16: *(int16_t *)p = (int16_t)as_int(v); break;
	case A_I32: *(int32_t *)p = (int32_t)as_int(v); break;
	case A_I64: *(int64_t *)p = as_int(v); break;
	case A_F32: *(float *)p = (float)as_dbl(v); break;
	case A_F64: *(double *)p = as_dbl(v); break;
	case A_PTR:
		if (v.t == V_OBJ)
			((object *)v.v.p)->refs++;
		*(void **)p = v.t == V_INT ? (void *)(intptr_t)v.v.i : v.t == V_DBL ? NULL : v.v.p;
		break;
	default: *(void **)p = NULL; /* out string / array / interface: none */
	}
}

/* zero every out; with fresh, an out IntPtr gets a new object */
static void zero_outs(stub_arg *a, int n, int obj, int fresh)
{
	value none = {V_NONE, {0}};
	int i;

	for (i = 0; i < n; i++) {
		if (i == obj || !(a[i].type & A_OUT))
			continue;
		if (fresh && (a[i].type & 0xff) == A_PTR && a[i].v.p)
			*(void **)a[i].v.p = new_object("");
		else
			put(&a[i], none);
	}
}

static int starts(const char *s, const char *prefix)
{
	return !strncmp(s, prefix, strlen(prefix));
}

static int ends(const char *s, const char *suffix)
{
	size_t n = strlen(s), m = strlen(suffix);
	return n >= m && !strcmp(s + n - m, suffix);
}

/* the newest record of name whose first n values equal keys */
static prop *lookup(object *o, const char *name, const value *keys, int n)
{
	prop *p;
	int i;

	for (p = o->props; p; p = p->next) {
		if (strcasecmp(p->name, name) || p->n < n)
			continue;
		for (i = 0; i < n && equal(p->v[i], keys[i]); i++)
			;
		if (i == n)
			return p;
	}
	return NULL;
}

/* keep v (n values) under name; an older record with the same leading n-1 values goes */
static prop *store(object *o, const char *name, const value *v, int n)
{
	prop **pp = &o->props, *p;
	int i;

	while ((p = *pp)) {
		for (i = 0; i < n - 1 && i < p->n && equal(p->v[i], v[i]); i++)
			;
		if (!strcasecmp(p->name, name) && p->n >= n - 1 && i == n - 1) {
			*pp = p->next;
			prop_free(p);
		} else {
			pp = &p->next;
		}
	}
	p = malloc(sizeof *p + n * sizeof(value));
	p->name = strdup(name);
	p->n = n;
	for (i = 0; i < n; i++)
		p->v[i] = value_copy(v[i]);
	p->next = o->props;
	o->props = p;
	return p;
}

/* what Get<name>(keys..., out...) finds when nothing was stored: the list's length, item or named item */
static int from_list(object *o, const char *name, const value *keys, int nkeys, const stub_arg *out, value *r)
{
	int i, t = out->type & 0xff;

	if (nkeys == 0 && ends(name, "Count") && t >= A_I8 && t <= A_I64) {
		r->t = V_INT;
		r->v.i = o->nitems;
		return 1;
	}
	if (nkeys != 1 || t != A_PTR)
		return 0;
	for (i = 0; i < o->nitems; i++) {
		prop *p = o->items[i].t == V_OBJ ? lookup(o->items[i].v.p, "Name", NULL, 0) : NULL;
		if ((keys[0].t == V_INT && keys[0].v.i == i) ||
		    (keys[0].t == V_STR && p && p->n == 1 && equal(p->v[0], keys[0]))) {
			*r = o->items[i];
			return 1;
		}
	}
	return 0;
}

static void get(object *o, const char *name, const value *keys, int nkeys, stub_arg **outs, int nouts)
{
	value v[32], none = {V_NONE, {0}};
	prop *p = lookup(o, name, keys, nkeys);
	int i, child = 0;

	if (!p && nouts == 1 && from_list(o, name, keys, nkeys, outs[0], &v[0])) {
		put(outs[0], v[0]);
		return;
	}
	if (!p) {
		for (i = 0; i < nkeys; i++)
			v[i] = keys[i];
		for (i = 0; i < nouts; i++) {
			v[nkeys + i] = none;
			if ((outs[i]->type & 0xff) == A_PTR) {
				v[nkeys + i].t = V_OBJ;
				v[nkeys + i].v.p = new_object(name);
				child = 1;
			}
		}
		if (child)
			p = store(o, name, v, nkeys + nouts);
		for (i = 0; i < nouts; i++)
			if (v[nkeys + i].t == V_OBJ)
				release(v[nkeys + i].v.p);
	}
	for (i = 0; i < nouts; i++)
		put(outs[i], p && p->n > nkeys + i ? p->v[nkeys + i] : none);
}

static void list_remove(object *o, value v)
{
	int i;

	for (i = 0; i < o->nitems; i++)
		if (o->items[i].t == v.t && equal(o->items[i], v)) {
			value_free(&o->items[i]);
			memmove(&o->items[i], &o->items[i + 1], (o->nitems - i - 1) * sizeof(value));
			o->nitems--;
			i--;
		}
}

stub_ret stub_call(const char *name, int ret, int obj, int n, stub_arg *a)
{
	const char *s = strchr(name, '_') ? strchr(name, '_') + 1 : name;
	stub_ret r = {0};
	object *o = NULL, *created;
	value ins[32];
	stub_arg *outs[32], *in_args[32];
	int i, nins = 0, nouts = 0, getrefs = starts(s, "Get");

	pthread_mutex_lock(&lock);
	if (obj >= 0) {
		o = find(a[obj].v.p);
		if (!o) {
			if (!strcmp(s, "GetError")) {
				for (i = 0; i < n; i++)
					if (i != obj && a[i].v.p && ((a[i].type & 0xff) == A_BUF || (a[i].type & 0xff) == A_PTR))
						snprintf(a[i].v.p, ERR_SIZE, "%s", unknown_err);
			} else {
				snprintf(unknown_err, sizeof unknown_err, "%s: %p is not an object of this stand-in", name,
					 a[obj].v.p);
				zero_outs(a, n, obj, 0);
				if (ret == R_INT)
					r.i = 1;
			}
			goto done;
		}
	}
	for (i = 0; i < n; i++)
		if (a[i].type & A_OUT)
			getrefs = 0; /* a Get... without outs answers through its ref arguments */
	for (i = 0; i < n && nins < 32; i++) {
		if (i == obj)
			continue;
		if (a[i].type & A_OUT || (a[i].type & A_REF && getrefs))
			outs[nouts++] = &a[i];
		else {
			in_args[nins] = &a[i];
			ins[nins++] = arg_value(&a[i]);
		}
	}
	if (starts(s, "Create")) {
		zero_outs(a, n, obj, 0);
		for (i = 0; i < nouts && (outs[i]->type & 0xff) != A_PTR; i++)
			;
		created = ret == R_PTR || i < nouts ? new_object(s + 6) : o;
		if (ret == R_PTR)
			r.p = created;
		else if (i < nouts)
			*(void **)outs[i]->v.p = created;
		for (i = 0; created && i < nins; i++)
			store(created, in_args[i]->name, &ins[i], 1);
	} else if (!o) {
		zero_outs(a, n, obj, 1);
	} else if (starts(s, "Free")) {
		release(o);
	} else if (!strcmp(s, "GetError")) {
		for (i = 0; i < n; i++)
			if (i != obj && a[i].v.p && ((a[i].type & 0xff) == A_BUF || (a[i].type & 0xff) == A_PTR))
				snprintf(a[i].v.p, ERR_SIZE, "%s", o->err ? o->err : "");
	} else if (!strcmp(s, "SetError")) {
		if (nins && ins[0].t == V_STR) {
			free(o->err);
			o->err = strdup(ins[0].v.p);
		}
	} else if (starts(s, "Set") && nins) {
		store(o, s + 3, ins, nins);
		zero_outs(a, n, obj, 1);
	} else if (starts(s, "Get") && nouts) {
		get(o, s + 3, ins, nins, outs, nouts);
	} else if ((starts(s, "Add") || starts(s, "Insert") || starts(s, "ClearAndAdd")) && !ends(s, "Events") && nins) {
		if (starts(s, "ClearAndAdd"))
			while (o->nitems)
				value_free(&o->items[--o->nitems]);
		if (o->nitems == o->cap) {
			o->cap = o->cap ? 2 * o->cap : 8;
			o->items = realloc(o->items, o->cap * sizeof(value));
		}
		o->items[o->nitems++] = value_copy(ins[nins - 1]);
		zero_outs(a, n, obj, 1);
	} else if (!strcmp(s, "Clear") || !strcmp(s, "RemoveAll")) {
		while (o->nitems)
			value_free(&o->items[--o->nitems]);
	} else if ((starts(s, "Remove") || starts(s, "Delete")) && !ends(s, "Events")) {
		for (i = 0; i < nins; i++)
			if (ins[i].t == V_OBJ)
				list_remove(o, ins[i]);
		zero_outs(a, n, obj, 1);
	} else {
		zero_outs(a, n, obj, 1);
	}
	for (i = 0; i < nins; i++)
		value_free(&ins[i]);
done:
	pthread_mutex_unlock(&lock);
	return r;
}
