/* Stand-in for the native plugin "slua": the Lua archive (entries found by `require`) and the
 * meta table (a JSON document whose top-level keys Lua asks for). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "slua.h"

/* ---- LuaArchive: repeated [name UTF-8, '\0', uint32 LE length, chunk]; entry "main" ---- */

typedef struct { const char *name; const unsigned char *chunk; uint32_t len; } Entry;
typedef struct { HeMsgData blob; Entry *e; int count; } Archive;

#define ARCHIVE_KEY "slua.archive"

/* Module key: "a/b", "a.b" and "a/b.lua" all become "a.b". */
static void norm(const char *in, char *out, size_t cap)
{
    size_t n = 0;
    for (; *in && n + 1 < cap; in++) out[n++] = (*in == '/' || *in == '\\') ? '.' : *in;
    out[n] = 0;
    if (n > 4 && strcmp(out + n - 4, ".lua") == 0) out[n - 4] = 0;
}

EXPORT Archive *LuaArchive_Create(unsigned flags, const char *localPath)
{
    (void)flags; (void)localPath;
    return calloc(1, sizeof(Archive));
}

EXPORT void LuaArchive_Destroy(Archive *a)
{
    if (!a) return;
    free(a->blob.data);
    free(a->e);
    free(a);
}

EXPORT int LuaArchive_LoadFromData(Archive *a, const unsigned char *data, unsigned len)
{
    size_t at = 0;
    int cap = 16;
    if (!a || !data) return 0;
    msg_set(&a->blob, data, len);
    free(a->e);
    a->e = malloc(sizeof(Entry) * cap);
    a->count = 0;
    while (at < len) {
        const unsigned char *p = a->blob.data;
        size_t nl = strnlen((const char *)p + at, len - at);
        uint32_t n;
        if (at + nl + 5 > len) return 0;
        n = (uint32_t)p[at + nl + 1] | (uint32_t)p[at + nl + 2] << 8 | (uint32_t)p[at + nl + 3] << 16 | (uint32_t)p[at + nl + 4] << 24;
        if (at + nl + 5 + n > len) return 0;
        if (a->count == cap) a->e = realloc(a->e, sizeof(Entry) * (cap *= 2));
        a->e[a->count].name = (const char *)p + at;
        a->e[a->count].chunk = p + at + nl + 5;
        a->e[a->count].len = n;
        a->count++;
        at += nl + 5 + n;
    }
    return 1;
}

static const Entry *find(Archive *a, const char *name)
{
    char k[512], m[512];
    norm(name, k, sizeof k);
    for (int i = 0; i < a->count; i++) {
        norm(a->e[i].name, m, sizeof m);
        if (strcmp(k, m) == 0) return &a->e[i];
    }
    return NULL;
}

/* "@a/b.lua" for the key "a.b". */
static void chunk_name(const char *k, char *out, size_t cap)
{
    snprintf(out, cap, "@%s", k);
    for (char *c = out; *c; c++) if (*c == '.') *c = '/';
    strncat(out, ".lua", cap - strlen(out) - 1);
}

static int load(lua_State *L, const Entry *e)
{
    char k[512], chunkname[520];
    norm(e->name, k, sizeof k);
    chunk_name(k, chunkname, sizeof chunkname);
    return luaL_loadbuffer(L, (const char *)e->chunk, e->len, chunkname);
}

/* Runs a module chunk and keeps its value under the module key as well, so that "a/b" and "a.b"
 * load once. Upvalues: the chunk, the key. */
static int run_module(lua_State *L)
{
    int n = lua_gettop(L);
    lua_pushvalue(L, lua_upvalueindex(1));
    lua_insert(L, 1);
    lua_call(L, n, 1);
    if (lua_isnil(L, -1)) { lua_pop(L, 1); lua_pushboolean(L, 1); }
    lua_getfield(L, LUA_REGISTRYINDEX, LUA_LOADED_TABLE);
    lua_pushvalue(L, -2);
    lua_setfield(L, -2, lua_tostring(L, lua_upvalueindex(2)));
    lua_pop(L, 1);
    return 1;
}

static int loaded_module(lua_State *L)
{
    lua_pushvalue(L, lua_upvalueindex(1));
    return 1;
}

/* package.searchers entry: finds modules among the imported entries. */
static int searcher(lua_State *L)
{
    char k[512], chunkname[520];
    const char *name = luaL_checkstring(L, 1);
    size_t n;
    const char *s;
    norm(name, k, sizeof k);
    lua_getfield(L, LUA_REGISTRYINDEX, LUA_LOADED_TABLE);
    if (lua_getfield(L, -1, k) != LUA_TNIL) {
        lua_pushcclosure(L, loaded_module, 1);
        lua_pushstring(L, name);
        return 2;
    }
    lua_getfield(L, LUA_REGISTRYINDEX, ARCHIVE_KEY);
    lua_getfield(L, -1, k);
    if (!lua_isstring(L, -1)) {
        lua_pushfstring(L, "no entry '%s' in the Lua archive", name);
        return 1;
    }
    s = lua_tolstring(L, -1, &n);
    chunk_name(k, chunkname, sizeof chunkname);
    if (luaL_loadbuffer(L, s, n, chunkname) != LUA_OK) return lua_error(L);
    lua_pushstring(L, k);
    lua_pushcclosure(L, run_module, 2);
    lua_pushstring(L, name);
    return 2;
}

/* Copies the entries into the state (they outlive the archive) and installs the searcher once. */
static void import(Archive *a, lua_State *L)
{
    char k[512];
    lua_checkstack(L, 8);
    if (lua_getfield(L, LUA_REGISTRYINDEX, ARCHIVE_KEY) != LUA_TTABLE) {
        lua_pop(L, 1);
        lua_newtable(L);
        lua_pushvalue(L, -1);
        lua_setfield(L, LUA_REGISTRYINDEX, ARCHIVE_KEY);
        /* table.insert(package.searchers, 2, searcher) */
        lua_getglobal(L, "package");
        if (lua_istable(L, -1)) lua_getfield(L, -1, "searchers"); else lua_pushnil(L);
        if (lua_istable(L, -1)) {
            lua_Integer n = (lua_Integer)lua_rawlen(L, -1);
            for (lua_Integer i = n; i >= 2; i--) { lua_rawgeti(L, -1, i); lua_rawseti(L, -2, i + 1); }
            lua_pushcfunction(L, searcher);
            lua_rawseti(L, -2, 2);
        }
        lua_pop(L, 2);
    }
    for (int i = 0; i < a->count; i++) {
        norm(a->e[i].name, k, sizeof k);
        lua_pushlstring(L, (const char *)a->e[i].chunk, a->e[i].len);
        lua_setfield(L, -2, k);
    }
    lua_pop(L, 1);
}

/* Runs "main" with nparams arguments already pushed; results (or the message) stay on the stack. */
EXPORT int LuaArchive_RunMainEntry(Archive *a, lua_State *L, int nparams, int errfunc)
{
    const Entry *e;
    if (!a) return 0;
    import(a, L);
    e = find(a, "main");
    if (!e) { lua_pushstring(L, "Main.lua: no entry 'main' in the Lua archive"); return 0; }
    if (load(L, e) != LUA_OK) return 0;
    lua_insert(L, -(nparams + 1));
    return lua_pcall(L, nparams, LUA_MULTRET, errfunc) == LUA_OK;
}

/* Runs one entry; 0 and one result on success, else non-zero with the message on top. */
EXPORT int LuaArchive_RunFile(Archive *a, lua_State *L, const char *key, int nparams, int errfunc, int needImport)
{
    const Entry *e;
    int r;
    if (!a || !key) { lua_pushstring(L, "no archive"); return -1; }
    if (needImport) import(a, L);
    e = find(a, key);
    if (!e) { lua_pushfstring(L, "no entry '%s' in the Lua archive", key); return -1; }
    if ((r = load(L, e)) != LUA_OK) return r;
    lua_insert(L, -(nparams + 1));
    return lua_pcall(L, nparams, 1, errfunc);
}

/* ---- MetaTable: JSON text; GetLuaValue answers the keys after self with their values ---- */

typedef struct { HeMsgData text; JsonSpan *s; int count; } Meta;

static int spancmp(const void *a, const void *b)
{
    return strcmp(((const JsonSpan *)a)->key, ((const JsonSpan *)b)->key);
}

static void meta_clear(Meta *m)
{
    for (int i = 0; i < m->count; i++) free(m->s[i].key);
    free(m->s);
    m->s = NULL; m->count = 0;
}

EXPORT Meta *MetaTable_Create(void) { return calloc(1, sizeof(Meta)); }

EXPORT void MetaTable_Destroy(Meta *m)
{
    if (!m) return;
    meta_clear(m);
    free(m->text.data);
    free(m);
}

EXPORT int MetaTable_LoadFromData(Meta *m, const unsigned char *data, unsigned len)
{
    if (!m || !data) return 0;
    meta_clear(m);
    msg_set(&m->text, data, len);
    if (!json_spans((const char *)m->text.data, len, &m->s, &m->count)) return 0;
    qsort(m->s, (size_t)m->count, sizeof(JsonSpan), spancmp);
    return 1;
}

/* Stack: self, key1, key2, ...; pushes one value per key (nil when absent), or the whole document
 * when no key is given; returns the number pushed. */
EXPORT int MetaTable_GetLuaValue(Meta *m, lua_State *L, int errfunc)
{
    int top = lua_gettop(L), n = 0;
    (void)errfunc;
    lua_checkstack(L, top + 8);
    if (top < 2) {
        if (!m || !json_push(L, (const char *)m->text.data, (size_t)m->text.size, NULL)) lua_pushnil(L);
        return 1;
    }
    for (int i = 2; i <= top; i++, n++) {
        char num[32];
        JsonSpan k, *hit = NULL;
        if (lua_isinteger(L, i)) { snprintf(num, sizeof num, "%lld", (long long)lua_tointeger(L, i)); k.key = num; }
        else k.key = (char *)(lua_type(L, i) == LUA_TSTRING ? lua_tostring(L, i) : NULL);
        if (m && k.key && m->count) hit = bsearch(&k, m->s, (size_t)m->count, sizeof(JsonSpan), spancmp);
        if (!hit || !json_push(L, (const char *)m->text.data + hit->off, hit->len, NULL)) lua_pushnil(L);
    }
    return n;
}
