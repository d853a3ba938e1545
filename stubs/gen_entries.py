#!/usr/bin/env python3
# Plain stand-in for Windows' kernel32 module functions and the SDK's native DLLs (not the imaging engine: it draws
# nothing, decodes nothing, drives no scanner or DirectX device).
#
# Writes the entry functions of the stand-in from the wrappers' own declarations. Input: a file listing the .cs files
# the library compiles. For every GetProc("PREFIX_Name") it finds what the returned pointer is called through:
#  - an `extern` bound to TDLLUTILS_InvokeFunc, called as `Foo(fpFoo, obj, ...)` (prototype with the leading int fp),
#  - a delegate type, bound by Marshal.GetDelegateForFunctionPointer(fpFoo, typeof(typeFoo)) (prototype without fp),
# and writes a C function of exactly that prototype that hands its arguments to the generic runtime (objects.c).
# Output: the C file and the list of module names the wrappers load.
# usage: gen_entries.py <compile-list> <out.c> <out-modules.txt>
import re
import sys

ID = r'[A-Za-z_]\w*'


TOKEN = re.compile(r'//[^\n]*|/\*.*?(?:\*/|$)|@"(?:[^"]|"")*"?|"(?:[^"\\\n]|\\.)*"?|\'(?:[^\'\\\n]|\\.)*\'?', re.S)


def strip(text):
    """comments -> spaces; returns (code, masked) of equal length; masked also blanks string/char contents"""
    def blank(m):
        return re.sub(r'[^\n]', ' ', m.group())

    def code(m):
        return blank(m) if m.group()[0] == '/' else m.group()

    def mask(m):
        t = m.group()
        if t[0] == '/':
            return blank(m)
        q = 2 if t[0] == '@' else 1
        return t[:q] + re.sub(r'[^\n]', 'x', t[q:-1]) + t[-1:] if len(t) > q else t
    return TOKEN.sub(code, text), TOKEN.sub(mask, text)


def close(mask, i, op, cl):
    """index just past the bracket matching the opening one at i"""
    depth = 0
    for m in re.compile('[' + re.escape(op + cl) + ']').finditer(mask, i):
        depth += 1 if m.group() == op else -1
        if depth == 0:
            return m.end()
    return len(mask)


def split_top(s):
    parts, depth, cur = [], 0, ''
    for c in s:
        if c in '([<{':
            depth += 1
        elif c in ')]>}':
            depth -= 1
        if c == ',' and depth == 0:
            parts.append(cur); cur = ''
        else:
            cur += c
    if cur.strip():
        parts.append(cur)
    return parts


class Decl:
    def __init__(self, name, ret, params, where):
        self.name, self.ret, self.params, self.where = name, ret, params, where


def parse_params(s):
    out = []
    for p in split_top(s):
        p = re.sub(r'\s*\[\s*\]\s*', '[] ', p)
        attrs = ' '.join(re.findall(r'\[[^\]]+\]', p))
        p = re.sub(r'\[[^\]]+\]', ' ', p).split('=')[0].split()
        mods = [w for w in p if w in ('out', 'ref', 'in', 'params', 'this')]
        words = [w for w in p if w not in mods]
        out.append(dict(type=' '.join(words[:-1]).replace(' ', ''), name=words[-1], mods=mods, attrs=attrs))
    return out


class Source:
    def __init__(self, path):
        self.path = path
        self.code, self.mask = strip(open(path, encoding='utf-8-sig', errors='replace').read())
        self.classes = []  # (start, end, name)
        for m in re.finditer(r'\b(?:class|struct|interface)\s+(' + ID + r')[^{;()]*\{', self.mask):
            self.classes.append((m.end() - 1, close(self.mask, m.end() - 1, '{', '}'), m.group(1)))

    def owner(self, pos):
        best = None
        for s, e, name in self.classes:
            if s <= pos < e and (best is None or s > best[0]):
                best = (s, e, name)
        return best[2] if best else ''


def write(path, text):
    """only when changed, so that an unchanged file does not trigger the C build"""
    try:
        if open(path).read() == text:
            return
    except OSError:
        pass
    open(path, 'w').write(text)


def main(listfile, out_c, out_mod):
    files = [l.strip() for l in open(listfile) if l.strip().endswith('.cs')]
    srcs = [Source(f) for f in files]
    enums, delegates_global, reftypes, interfaces = {}, {}, {'IPictureDisp'}, {'IPictureDisp'}
    externs, delegates, assigns, binds, calls = {}, {}, {}, [], []
    modules = []
    for src in srcs:
        code, mask = src.code, src.mask
        for m in re.finditer(r'\benum\s+(' + ID + r')\s*(?::\s*([\w.]+))?\s*\{', mask):
            enums[m.group(1)] = m.group(2) or 'int'
        for m in re.finditer(r'\b(class|interface)\s+(' + ID + r')', mask):
            reftypes.add(m.group(2))
            if m.group(1) == 'interface':
                interfaces.add(m.group(2))
        for m in re.finditer(r'\bdelegate\s+([\w.]+(?:\[\])?)\s+(' + ID + r')\s*\(', mask):
            e = close(mask, m.end() - 1, '(', ')')
            d = Decl(m.group(2), m.group(1), parse_params(mask[m.end():e - 1]), src.path)
            delegates.setdefault((src.owner(m.start()), d.name), d)
            delegates_global.setdefault(d.name, d)
        for m in re.finditer(r'\bDllImport(?:Attribute)?\s*\(', mask):
            e = close(mask, m.end() - 1, '(', ')')
            if 'TDLLUTILS_InvokeFunc' not in code[m.start():e]:
                continue
            x = re.compile(r'\bextern\s+(?:(?:public|private|internal|protected|static|unsafe|new)\s+)*'
                           r'([\w.]+(?:\[\])?)\s+(' + ID + r')\s*\(').search(mask, e)
            if not x:
                continue
            pe = close(mask, x.end() - 1, '(', ')')
            d = Decl(x.group(2), x.group(1), parse_params(mask[x.end():pe - 1]), src.path)
            externs.setdefault(src.owner(x.start()), {}).setdefault(d.name, []).append(d)
        for m in re.finditer(r'(?<![\w.])([\w.]+)\s*=\s*(?:\([\w.]+\)\s*)?(?:[\w.]+\.)?GetProc\s*\(\s*@?"(\w+)"\s*(?:\+\s*\w+\s*)?\)', code):
            var = m.group(1).split('.')[-1]
            assigns.setdefault((src.owner(m.start()), var), []).append((src.path, m.start(), m.group(2)))
        for m in re.finditer(r'GetDelegateForFunctionPointer\s*\(\s*(?:[\w.]+\.)?(' + ID + r')\s*,\s*typeof\s*\(\s*([\w.]+)\s*\)', mask):
            binds.append((src.owner(m.start()), m.group(1), m.group(2).split('.')[-1], src.path, m.start()))
        for m in re.finditer(r'\b(' + ID + r')\s*\(\s*(?:this\.|' + ID + r'\.)?(' + ID + r')\s*[,)]', mask):
            calls.append((src.owner(m.start()), m.group(1), m.group(2), src.path, m.start(),
                          len(split_top(mask[m.end(1):close(mask, mask.index('(', m.end(1)), '(', ')')][1:-1]))))
        for m in re.finditer(r'(?:strDll_\w*\s*=\s*|LoadLibrary\s*\(\s*)@?"([^"]+)"', code):
            if m.group(1).lower().endswith('.dll') and m.group(1) not in modules:
                modules.append(m.group(1))

    def names_for(cls, var, path, pos):
        lst = assigns.get((cls, var), [])
        if len(set(a[2] for a in lst)) <= 1:
            return [a[2] for a in lst[:1]]
        before = [a for a in lst if a[0] == path and a[1] < pos]
        return [max(before, key=lambda a: a[1])[2]] if before else []

    entries = {}  # name -> (decl, has_fp)
    warnings = {}  # message -> None, in order

    def add(name, decl, has_fp):
        old = entries.get(name)
        if old and proto(*old) != proto(decl, has_fp):
            warnings['%s: %s (kept) vs %s' % (name, old[0].where, decl.where)] = None
            return
        entries.setdefault(name, (decl, has_fp))

    def ctype(p):
        t, mods = p['type'], p['mods']
        base = t.split('.')[-1]
        if mods and set(mods) & {'out', 'ref'}:
            return 'void *'
        if t.endswith('[]') or base in ('IntPtr', 'UIntPtr', 'nint', 'nuint', 'string', 'String', 'StringBuilder',
                                        'HandleRef', 'object', 'Object') or base in delegates_global or base in reftypes:
            return 'void *'
        if 'UnmanagedType.U1' in p['attrs'] or 'UnmanagedType.I1' in p['attrs']:
            return 'int8_t'
        if base in enums:
            base = enums[base].split('.')[-1]
        m = {'int': 'int32_t', 'Int32': 'int32_t', 'uint': 'uint32_t', 'UInt32': 'uint32_t', 'bool': 'int32_t',
             'Boolean': 'int32_t', 'long': 'int64_t', 'Int64': 'int64_t', 'ulong': 'uint64_t', 'UInt64': 'uint64_t',
             'short': 'int16_t', 'Int16': 'int16_t', 'ushort': 'uint16_t', 'UInt16': 'uint16_t', 'byte': 'uint8_t',
             'Byte': 'uint8_t', 'sbyte': 'int8_t', 'SByte': 'int8_t', 'char': 'uint8_t', 'double': 'double',
             'Double': 'double', 'float': 'float', 'Single': 'float'}
        if base in m:
            return m[base]
        warnings['type %s not declared in the built files: taken as an enum (int)' % t] = None
        return 'int32_t'

    def kind(p):
        """argument tag for the runtime"""
        t, base = p['type'], p['type'].split('.')[-1]
        out = 'A_OUT|' if 'out' in p['mods'] else 'A_REF|' if 'ref' in p['mods'] else ''
        if base in enums:
            base = enums[base].split('.')[-1]
        if base in ('string', 'String'):
            return out + ('A_WSTR' if 'LPWStr' in p['attrs'] else 'A_STR')
        if t.endswith('[]') or base == 'StringBuilder' or base in interfaces:
            return out + 'A_BUF'  # an out interface, too, is handed out as null: the stand-in holds no COM object
        if base in ('double', 'Double'):
            return out + 'A_F64'
        if base in ('float', 'Single'):
            return out + 'A_F32'
        if base in ('long', 'Int64', 'ulong', 'UInt64'):
            return out + 'A_I64'
        if base in ('short', 'Int16', 'ushort', 'UInt16'):
            return out + 'A_I16'
        if base in ('byte', 'Byte', 'sbyte', 'SByte', 'char') or 'UnmanagedType.U1' in p['attrs'] \
                or 'UnmanagedType.I1' in p['attrs']:
            return out + 'A_I8'
        if ctype(dict(p, mods=[])) == 'void *':
            return out + 'A_PTR'
        return out + 'A_I32'

    def proto(decl, has_fp):
        ps = decl.params[1:] if has_fp else decl.params
        return (rtype(decl.ret),) + tuple(ctype(p) for p in ps)

    def rtype(t):
        if t == 'void':
            return 'void'
        return ctype(dict(type=t, name='return', mods=[], attrs=''))

    # DllImport style: extern called with the fp variable
    for cls, fn, var, path, pos, nargs in calls:
        decls = externs.get(cls, {}).get(fn)
        if not decls:
            continue
        d = [x for x in decls if len(x.params) == nargs] or decls
        for name in names_for(cls, var, path, pos):
            add(name, d[0], True)
    # delegate style: GetDelegateForFunctionPointer(fp, typeof(type))
    for cls, var, typ, path, pos in binds:
        d = delegates.get((cls, typ)) or delegates_global.get(typ)
        for name in names_for(cls, var, path, pos):
            if d:
                add(name, d, False)
            else:
                warnings['%s: delegate type %s not declared' % (name, typ)] = None
    # fetched but never called (e.g. SetError in every static ctor): the declaration of that name in the class, if any
    obj = [dict(type='IntPtr', name='obj', mods=[], attrs='')]
    fp = [dict(type='int', name='fp', mods=[], attrs='')]
    delegate_style = set(b[0] for b in binds)
    for (cls, var), lst in assigns.items():
        for path, pos, name in lst:
            if name in entries:
                continue
            short = name.split('_', 1)[-1]
            if cls in delegate_style:
                add(name, delegates.get((cls, 'type' + short)) or Decl(short, 'int', obj, ''), False)
            else:
                add(name, (externs.get(cls, {}).get(short) or [Decl(short, 'int', fp + obj, '')])[0], True)

    o = ['/* generated by gen_entries.py from the wrappers\' declarations: do not edit.',
         '   Plain stand-in entries (see objects.c): no imaging engine behind them. */',
         '#include "stand_in.h"', '']
    for name in sorted(entries):
        d, has_fp = entries[name]
        ps = d.params[1:] if has_fp else d.params
        args = (['int32_t fp'] if has_fp else []) + ['%s a%d' % (ctype(p), i) for i, p in enumerate(ps)]
        r = rtype(d.ret)
        objidx = next((i for i, p in enumerate(ps) if p['name'] == 'obj'), -1)
        o.append('/* %s %s(%s) */' % (d.ret, d.name, ', '.join(
            ' '.join(p['mods'] + [p['type'], p['name']]) for p in d.params)))
        o.append('%s %s(%s)' % (r, name, ', '.join(args) or 'void'))
        o.append('{')
        if ps:
            o.append('\tstub_arg a[] = {%s};' % ', '.join(
                '{%s, "%s", %s}' % (kind(p), re.sub(r'^[a-z]{1,3}(?=[A-Z])', '', p['name']),
                                    '{.p = (void *)a%d}' % i if ctype(p) == 'void *' else
                              '{.d = a%d}' % i if ctype(p) in ('double', 'float') else '{.i = a%d}' % i)
                for i, p in enumerate(ps)))
        call = 'stub_call("%s", %s, %d, %d, %s)' % (name, 'R_PTR' if r == 'void *' else 'R_INT', objidx,
                                                  len(ps), 'a' if ps else 'NULL')
        if r == 'void':
            o.append('\t%s;' % call)
        elif r in ('double', 'float'):
            o.append('\treturn (%s)%s.i;' % (r, call))
        else:
            o.append('\treturn (%s)%s%s;' % (r, call, '.p' if r == 'void *' else '.i'))
        o.append('}')
        o.append('')
    o.append('const stub_entry stub_entries[] = {')
    o += ['\t{"%s", (void *)%s},' % (n, n) for n in sorted(entries)]
    o.append('\t{NULL, NULL}')
    o.append('};')
    o.append('')
    o.append('const char *const stub_modules[] = {%s};' % ', '.join(['"%s"' % m for m in modules] + ['NULL']))
    write(out_c, '\n'.join(o) + '\n')
    write(out_mod, ''.join(m + '\n' for m in modules))
    for w in warnings:
        print('gen_entries: ' + w, file=sys.stderr)
    print('gen_entries: %d entries, %d modules, %d files' % (len(entries), len(modules), len(files)))


if __name__ == '__main__':
    main(*sys.argv[1:4])
