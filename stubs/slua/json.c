/* Stand-in for the native plugin "slua": a small JSON reader and writer over the Lua stack. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include "slua.h"

#define MAX_DEPTH 200

typedef struct { const char *s, *e; const char *err; lua_State *L; HeMsgData tmp; } P;

static void ws(P *p) { while (p->s < p->e && (*p->s == ' ' || *p->s == '\t' || *p->s == '\n' || *p->s == '\r')) p->s++; }
static int fail(P *p, const char *m) { if (!p->err) p->err = m; return 0; }

static int hex4(const char *s, unsigned *v)
{
    *v = 0;
    for (int i = 0; i < 4; i++) {
        char c = s[i]; *v <<= 4;
        if (c >= '0' && c <= '9') *v |= c - '0';
        else if (c >= 'a' && c <= 'f') *v |= c - 'a' + 10;
        else if (c >= 'A' && c <= 'F') *v |= c - 'A' + 10;
        else return 0;
    }
    return 1;
}

static size_t utf8(unsigned c, char *o)
{
    if (c < 0x80) { o[0] = (char)c; return 1; }
    if (c < 0x800) { o[0] = (char)(0xC0 | c >> 6); o[1] = (char)(0x80 | (c & 0x3F)); return 2; }
    if (c < 0x10000) { o[0] = (char)(0xE0 | c >> 12); o[1] = (char)(0x80 | (c >> 6 & 0x3F)); o[2] = (char)(0x80 | (c & 0x3F)); return 3; }
    o[0] = (char)(0xF0 | c >> 18); o[1] = (char)(0x80 | (c >> 12 & 0x3F)); o[2] = (char)(0x80 | (c >> 6 & 0x3F)); o[3] = (char)(0x80 | (c & 0x3F)); return 4;
}

/* Reads a string, decoded into p->tmp when keep is set (and pushed when push is set). */
static int str(P *p, int keep, int push)
{
    p->tmp.size = 0;
    p->s++; /* opening quote */
    while (p->s < p->e && *p->s != '"') {
        const char *run = p->s;
        while (p->s < p->e && *p->s != '"' && *p->s != '\\') {
            if ((unsigned char)*p->s < 0x20) return fail(p, "control character in string");
            p->s++;
        }
        if (keep) { int at = p->tmp.size; msg_resize(&p->tmp, at + (int)(p->s - run)); memcpy(p->tmp.data + at, run, (size_t)(p->s - run)); }
        if (p->s < p->e && *p->s == '\\') {
            char o[8]; size_t k = 1;
            if (p->e - p->s < 2) return fail(p, "bad escape");
            switch (p->s[1]) {
            case '"': o[0] = '"'; break; case '\\': o[0] = '\\'; break; case '/': o[0] = '/'; break;
            case 'b': o[0] = '\b'; break; case 'f': o[0] = '\f'; break; case 'n': o[0] = '\n'; break;
            case 'r': o[0] = '\r'; break; case 't': o[0] = '\t'; break;
            case 'u': {
                unsigned c, c2;
                if (p->e - p->s < 6 || !hex4(p->s + 2, &c)) return fail(p, "bad \\u escape");
                if (c >= 0xD800 && c < 0xDC00 && p->e - p->s >= 12 && p->s[6] == '\\' && p->s[7] == 'u'
                    && hex4(p->s + 8, &c2) && c2 >= 0xDC00 && c2 < 0xE000) {
                    c = 0x10000 + ((c - 0xD800) << 10) + (c2 - 0xDC00);
                    p->s += 6;
                }
                k = utf8(c, o);
                p->s += 4;
                break;
            }
            default: return fail(p, "bad escape");
            }
            if (keep) { int at = p->tmp.size; msg_resize(&p->tmp, at + (int)k); memcpy(p->tmp.data + at, o, k); }
            p->s += 2;
        }
    }
    if (p->s >= p->e) return fail(p, "unterminated string");
    p->s++;
    if (push) lua_pushlstring(p->L, (const char *)p->tmp.data, (size_t)p->tmp.size);
    return 1;
}

static int value(P *p, int push, int depth);

static int number(P *p, int push)
{
    const char *st = p->s; int isint = 1;
    if (p->s < p->e && *p->s == '-') p->s++;
    if (p->s >= p->e || *p->s < '0' || *p->s > '9') return fail(p, "bad number");
    while (p->s < p->e && *p->s >= '0' && *p->s <= '9') p->s++;
    if (p->s < p->e && *p->s == '.') { isint = 0; p->s++; while (p->s < p->e && *p->s >= '0' && *p->s <= '9') p->s++; }
    if (p->s < p->e && (*p->s == 'e' || *p->s == 'E')) {
        isint = 0; p->s++;
        if (p->s < p->e && (*p->s == '+' || *p->s == '-')) p->s++;
        while (p->s < p->e && *p->s >= '0' && *p->s <= '9') p->s++;
    }
    if (push) {
        char buf[64]; size_t n = (size_t)(p->s - st);
        if (n >= sizeof buf) n = sizeof buf - 1;
        memcpy(buf, st, n); buf[n] = 0;
        if (isint && n < 19) lua_pushinteger(p->L, strtoll(buf, NULL, 10));
        else lua_pushnumber(p->L, strtod(buf, NULL));
    }
    return 1;
}

static int lit(P *p, const char *w)
{
    size_t n = strlen(w);
    if ((size_t)(p->e - p->s) < n || memcmp(p->s, w, n) != 0) return fail(p, "unexpected character");
    p->s += n;
    return 1;
}

static int value(P *p, int push, int depth)
{
    if (depth > MAX_DEPTH) return fail(p, "nesting too deep");
    if (push && !lua_checkstack(p->L, 4)) return fail(p, "stack overflow");
    ws(p);
    if (p->s >= p->e) return fail(p, "unexpected end");
    switch (*p->s) {
    case '{':
        p->s++;
        if (push) lua_newtable(p->L);
        ws(p);
        if (p->s < p->e && *p->s == '}') { p->s++; return 1; }
        for (;;) {
            ws(p);
            if (p->s >= p->e || *p->s != '"') return fail(p, "expected key");
            if (!str(p, push, push)) return 0;
            ws(p);
            if (p->s >= p->e || *p->s != ':') return fail(p, "expected ':'");
            p->s++;
            if (!value(p, push, depth + 1)) return 0;
            if (push) lua_rawset(p->L, -3); /* a null value sets nothing */
            ws(p);
            if (p->s < p->e && *p->s == ',') { p->s++; continue; }
            if (p->s < p->e && *p->s == '}') { p->s++; return 1; }
            return fail(p, "expected ',' or '}'");
        }
    case '[': {
        lua_Integer i = 0;
        p->s++;
        if (push) lua_newtable(p->L);
        ws(p);
        if (p->s < p->e && *p->s == ']') { p->s++; return 1; }
        for (;;) {
            if (!value(p, push, depth + 1)) return 0;
            if (push) lua_rawseti(p->L, -2, ++i);
            ws(p);
            if (p->s < p->e && *p->s == ',') { p->s++; continue; }
            if (p->s < p->e && *p->s == ']') { p->s++; return 1; }
            return fail(p, "expected ',' or ']'");
        }
    }
    case '"': return str(p, push, push);
    case 't': if (!lit(p, "true")) return 0; if (push) lua_pushboolean(p->L, 1); return 1;
    case 'f': if (!lit(p, "false")) return 0; if (push) lua_pushboolean(p->L, 0); return 1;
    case 'n': if (!lit(p, "null")) return 0; if (push) lua_pushnil(p->L); return 1;
    default: return number(p, push);
    }
}

int json_push(lua_State *L, const char *s, size_t n, const char **err)
{
    P p = { s, s + n, NULL, L, { NULL, 0, 0 } };
    int top = lua_gettop(L), ok = 0;
    if (n >= 3 && memcmp(s, "\xEF\xBB\xBF", 3) == 0) p.s += 3;
    if (value(&p, 1, 0)) {
        ws(&p);
        if (p.s == p.e) ok = 1;
        else fail(&p, "trailing characters");
    }
    free(p.tmp.data);
    if (ok) return 1;
    lua_settop(L, top);
    if (err) *err = p.err;
    return 0;
}

int json_spans(const char *s, size_t n, JsonSpan **out, int *count)
{
    P p = { s, s + n, NULL, NULL, { NULL, 0, 0 } };
    int cap = 64, cnt = 0, arr;
    JsonSpan *v = malloc(sizeof *v * cap);
    if (n >= 3 && memcmp(s, "\xEF\xBB\xBF", 3) == 0) p.s += 3;
    ws(&p);
    if (p.s >= p.e || (*p.s != '{' && *p.s != '[')) goto bad;
    arr = *p.s == '[';
    p.s++; ws(&p);
    if (p.s < p.e && *p.s == (arr ? ']' : '}')) { p.s++; goto done; }
    for (;;) {
        char *key; const char *vs;
        ws(&p);
        if (arr) {
            key = malloc(16);
            snprintf(key, 16, "%d", cnt + 1);
        } else {
            if (p.s >= p.e || *p.s != '"' || !str(&p, 1, 0)) goto bad;
            key = malloc((size_t)p.tmp.size + 1);
            if (p.tmp.size) memcpy(key, p.tmp.data, (size_t)p.tmp.size);
            key[p.tmp.size] = 0;
            ws(&p);
            if (p.s >= p.e || *p.s != ':') { free(key); goto bad; }
            p.s++;
        }
        ws(&p);
        vs = p.s;
        if (!value(&p, 0, 1)) { free(key); goto bad; }
        if (cnt == cap) v = realloc(v, sizeof *v * (cap *= 2));
        v[cnt].key = key; v[cnt].off = (size_t)(vs - s); v[cnt].len = (size_t)(p.s - vs);
        cnt++;
        ws(&p);
        if (p.s < p.e && *p.s == ',') { p.s++; continue; }
        if (p.s < p.e && *p.s == (arr ? ']' : '}')) { p.s++; break; }
        goto bad;
    }
done:
    ws(&p);
    if (p.s != p.e) goto bad;
    free(p.tmp.data);
    *out = v; *count = cnt;
    return 1;
bad:
    free(p.tmp.data);
    while (cnt > 0) free(v[--cnt].key);
    free(v);
    return 0;
}

/* ---- writer ---- */

static void add(HeMsgData *b, const char *s, size_t n)
{
    int at = b->size;
    msg_resize(b, at + (int)n);
    memcpy(b->data + at, s, n);
}
#define ADDS(b, s) add(b, s, strlen(s))

static void addstr(HeMsgData *b, const char *s, size_t n)
{
    add(b, "\"", 1);
    for (size_t i = 0; i < n; i++) {
        unsigned char c = (unsigned char)s[i];
        size_t run = i;
        while (i < n && (unsigned char)s[i] >= 0x20 && s[i] != '"' && s[i] != '\\') i++;
        add(b, s + run, i - run);
        if (i == n) break;
        c = (unsigned char)s[i];
        if (c == '"') ADDS(b, "\\\"");
        else if (c == '\\') ADDS(b, "\\\\");
        else if (c == '\n') ADDS(b, "\\n");
        else if (c == '\r') ADDS(b, "\\r");
        else if (c == '\t') ADDS(b, "\\t");
        else { char t[8]; snprintf(t, sizeof t, "\\u%04x", c); ADDS(b, t); }
    }
    add(b, "\"", 1);
}

static void addnum(HeMsgData *b, lua_State *L, int i)
{
    char t[64];
    if (lua_isinteger(L, i)) snprintf(t, sizeof t, "%lld", (long long)lua_tointeger(L, i));
    else {
        double d = lua_tonumber(L, i);
        if (!isfinite(d)) snprintf(t, sizeof t, "null");
        else if (d == floor(d) && fabs(d) < 1e15) snprintf(t, sizeof t, "%.0f", d);
        else snprintf(t, sizeof t, "%.17g", d);
    }
    ADDS(b, t);
}

/* n when the keys are exactly 1..n with n > 0, else 0 (an object). */
static lua_Integer arraylen(lua_State *L, int t)
{
    lua_Integer n = 0, max = 0;
    lua_pushnil(L);
    while (lua_next(L, t)) {
        lua_pop(L, 1);
        if (!lua_isinteger(L, -1) || lua_tointeger(L, -1) < 1) { lua_pop(L, 1); return 0; }
        if (lua_tointeger(L, -1) > max) max = lua_tointeger(L, -1);
        n++;
    }
    return n == max ? n : 0;
}

/* Writes the value at i; 0 when a table nests too deep (a cycle). */
static int enc(lua_State *L, HeMsgData *b, int i, int depth)
{
    switch (lua_type(L, i)) {
    case LUA_TBOOLEAN: ADDS(b, lua_toboolean(L, i) ? "true" : "false"); return 1;
    case LUA_TNUMBER: addnum(b, L, i); return 1;
    case LUA_TSTRING: { size_t n; const char *s = lua_tolstring(L, i, &n); addstr(b, s, n); return 1; }
    case LUA_TTABLE: {
        lua_Integer n;
        int ok = 1, first = 1;
        if (depth > MAX_DEPTH || !lua_checkstack(L, 4)) return 0;
        n = arraylen(L, i);
        if (n > 0) {
            add(b, "[", 1);
            for (lua_Integer k = 1; k <= n && ok; k++) {
                if (k > 1) add(b, ",", 1);
                lua_rawgeti(L, i, k);
                ok = enc(L, b, lua_gettop(L), depth + 1);
                lua_pop(L, 1);
            }
            add(b, "]", 1);
            return ok;
        }
        add(b, "{", 1);
        lua_pushnil(L);
        while (lua_next(L, i)) {
            int kt = lua_type(L, -2);
            if (ok && (kt == LUA_TSTRING || kt == LUA_TNUMBER)) {
                size_t kn; const char *ks;
                if (!first) add(b, ",", 1);
                first = 0;
                lua_pushvalue(L, -2);
                ks = lua_tolstring(L, -1, &kn);
                addstr(b, ks, kn);
                lua_pop(L, 1);
                add(b, ":", 1);
                ok = enc(L, b, lua_gettop(L), depth + 1);
            }
            lua_pop(L, 1);
        }
        add(b, "}", 1);
        return ok;
    }
    default: ADDS(b, "null"); return 1;
    }
}

/* JSON text of the value at idx into out; 0 when a table nests too deep (a cycle). */
EXPORT int slua_json_encode(lua_State *L, int idx, HeMsgData *out)
{
    int top = lua_gettop(L), ok;
    msg_resize(out, 0);
    ok = enc(L, out, lua_absindex(L, idx), 0);
    lua_settop(L, top);
    return ok;
}

/* Pushes the value of the JSON text, or nil and returns 0 when it is not valid JSON. */
EXPORT int slua_json_decode(lua_State *L, const char *s, int n)
{
    if (s && json_push(L, s, n < 0 ? strlen(s) : (size_t)n, NULL)) return 1;
    lua_pushnil(L);
    return 0;
}
