/* Stand-in for the native plugin "slua": byte buffers, logging, StreamingAssets reads, the game
 * protocol codec (zlib of UTF-8 JSON) and the call trampoline the C# Lua layer uses. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <zlib.h>
#include "slua.h"

/* ---- HeMsgData ---- */

int msg_resize(HeMsgData *m, int size)
{
    if (size < 0) size = 0;
    if (size + 1 > m->cap) {
        int cap = m->cap ? m->cap : 64;
        unsigned char *d;
        while (cap < size + 1) cap *= 2;
        d = realloc(m->data, (size_t)cap);
        if (!d) return 0;
        m->data = d; m->cap = cap;
    }
    if (size > m->size) memset(m->data + m->size, 0, (size_t)(size - m->size));
    m->data[size] = 0; /* a spare zero byte: text stays NUL-terminated */
    m->size = size;
    return 1;
}

int msg_set(HeMsgData *m, const void *p, size_t n)
{
    if (!msg_resize(m, (int)n)) return 0;
    if (n) memcpy(m->data, p, n);
    return 1;
}

EXPORT HeMsgData *New_HeMsgData(void)
{
    HeMsgData *m = calloc(1, sizeof *m);
    msg_resize(m, 0);
    return m;
}

EXPORT void Delete_HeMsgData(HeMsgData *m) { if (m) { free(m->data); free(m); } }
EXPORT unsigned char *HeMsgData_Data(HeMsgData *m) { return m->data; }
EXPORT int HeMsgData_Size(HeMsgData *m) { return m->size; }
EXPORT void HeMsgData_ReSize(HeMsgData *m, int size) { msg_resize(m, size); }

/* ---- logging and files ---- */

static void log_line(const char *level, const char *cat, const char *text)
{
    printf("[%s] %s: %s\n", level, cat ? cat : "", text ? text : "");
    fflush(stdout);
}
EXPORT void Native_LogInfo(const char *cat, const char *text) { log_line("INFO", cat, text); }
EXPORT void Native_LogWarn(const char *cat, const char *text) { log_line("WARN", cat, text); }
EXPORT void Native_LogError(const char *cat, const char *text) { log_line("ERROR", cat, text); }

EXPORT int HeForceFlush(FILE *f) { return f && fflush(f) == 0 ? 1 : 0; }

static char *g_stream;

/* The start (and tests) tell the StreamingAssets folder here; otherwise the environment does. */
EXPORT void Native_SetStreamingAssetsPath(const char *path)
{
    free(g_stream);
    g_stream = path ? strdup(path) : NULL;
}

const char *stream_root(void)
{
    const char *e = g_stream ? g_stream : getenv("ALRARIO_STREAMING_ASSETS");
    return e ? e : "";
}

int read_file(const char *path, HeMsgData *out)
{
    FILE *f = fopen(path, "rb");
    long n;
    if (!f) return 0;
    if (fseek(f, 0, SEEK_END) != 0 || (n = ftell(f)) < 0 || fseek(f, 0, SEEK_SET) != 0
        || !msg_resize(out, (int)n) || fread(out->data, 1, (size_t)n, f) != (size_t)n) {
        fclose(f);
        return 0;
    }
    fclose(f);
    return 1;
}

EXPORT int Native_ReadStreamAssetFile(const char *rel, HeMsgData *out)
{
    const char *root = stream_root();
    char *path;
    int ok;
    if (!rel || !out) return 0;
    if (rel[0] == '/' || !root[0]) return read_file(rel, out);
    path = malloc(strlen(root) + strlen(rel) + 2);
    sprintf(path, "%s/%s", root, rel);
    ok = read_file(path, out);
    free(path);
    return ok;
}

/* ---- protocol: a body is the zlib stream (RFC 1950) of UTF-8 JSON text ---- */

int z_deflate(const unsigned char *p, size_t n, HeMsgData *out)
{
    uLongf len = compressBound((uLong)n);
    if (!msg_resize(out, (int)len)) return 0;
    if (compress2(out->data, &len, p, (uLong)n, Z_DEFAULT_COMPRESSION) != Z_OK) return 0;
    return msg_resize(out, (int)len);
}

int z_inflate(const unsigned char *p, size_t n, HeMsgData *out)
{
    z_stream z;
    int r;
    memset(&z, 0, sizeof z);
    if (inflateInit(&z) != Z_OK) return 0;
    z.next_in = (Bytef *)p; z.avail_in = (uInt)n;
    msg_resize(out, 0);
    do {
        int at = out->size;
        if (!msg_resize(out, at + (int)(n * 2 + 256))) { r = Z_MEM_ERROR; break; }
        z.next_out = out->data + at; z.avail_out = (uInt)(out->size - at);
        r = inflate(&z, Z_NO_FLUSH);
        out->size = (int)z.total_out;
    } while (r == Z_OK);
    inflateEnd(&z);
    return r == Z_STREAM_END && z.avail_in == 0;
}

/* Requests: type 1 account, 2 logic; both compress the JSON text. */
EXPORT int HeProtocol_ProcessData(int type, const unsigned char *msg, int len, HeMsgData *out)
{
    (void)type;
    return (msg || len == 0) && out && len >= 0 && z_deflate(msg, (size_t)len, out);
}

/* The appInfo body sent with "ENCRYPT: true": decompressed back to the JSON text. */
EXPORT int HeProtocol_SimpleData(int type, const unsigned char *msg, int len, HeMsgData *out)
{
    (void)type;
    return msg && out && len >= 0 && z_inflate(msg, (size_t)len, out);
}

static void push_error(lua_State *L, const char *what)
{
    lua_pushboolean(L, 0);
    lua_createtable(L, 0, 1);
    lua_pushstring(L, what);
    lua_setfield(L, -2, "error");
}

/* Responses (101 account, 102 logic): pushes ok and the message table, returns the stack top. */
EXPORT int HeProtocol_ProcessResponse(lua_State *L, int type, const unsigned char *msg, int len)
{
    HeMsgData text = { NULL, 0, 0 };
    const char *err = NULL;
    (void)type;
    lua_checkstack(L, 8);
    if (!msg || len < 0 || !z_inflate(msg, (size_t)len, &text))
        push_error(L, "response body is not a zlib stream");
    else {
        lua_pushboolean(L, 1);
        if (!json_push(L, (const char *)text.data, (size_t)text.size, &err)) {
            lua_pop(L, 1);
            push_error(L, err ? err : "response is not JSON");
        }
    }
    free(text.data);
    return lua_gettop(L);
}

/* Pushes the value of a JSON message (nil when it is not JSON) and returns the stack top. */
EXPORT int LuaArchive_Json4lua_DeserializeMsg(lua_State *L, const char *msg)
{
    lua_checkstack(L, 4);
    slua_json_decode(L, msg, -1);
    return lua_gettop(L);
}

/* Bundles that hide their content are not decoded here: always failure. */
EXPORT int AssetBundle_Decrypt(const unsigned char *data, int len, HeMsgData *out)
{
    (void)data; (void)len; (void)out;
    return 0;
}

/* ---- call trampoline for C# functions ----
 * A C# function never raises a Lua error itself (a longjmp over managed frames breaks the
 * runtime): it pushes the message, calls slua_raise and returns; the trampoline raises it. The C#
 * function pointer is the closure's last upvalue, so the function's own upvalues keep 1..n. */

static __thread int g_raise;

EXPORT void slua_raise(void) { g_raise = 1; }

static int trampoline(lua_State *L)
{
    int n = 1, r;
    lua_CFunction f;
    while (lua_type(L, lua_upvalueindex(n + 1)) != LUA_TNONE) n++;
    f = (lua_CFunction)lua_touserdata(L, lua_upvalueindex(n));
    g_raise = 0;
    r = f(L);
    if (g_raise) { g_raise = 0; return lua_error(L); }
    return r;
}

EXPORT void slua_pushcclosure(lua_State *L, lua_CFunction f, int n)
{
    lua_pushlightuserdata(L, (void *)f);
    lua_pushcclosure(L, trampoline, n + 1);
}

/* Protected table access for C#: 0 on success (value pushed / assigned), else the message. */
static int get_k(lua_State *L) { lua_gettable(L, 1); return 1; }
static int set_k(lua_State *L) { lua_settable(L, 1); return 0; }

EXPORT int slua_pgettable(lua_State *L, int t)
{
    t = lua_absindex(L, t);
    lua_pushcfunction(L, get_k);
    lua_pushvalue(L, t);
    lua_rotate(L, -3, -1); /* f t k */
    return lua_pcall(L, 2, 1, 0);
}

EXPORT int slua_psettable(lua_State *L, int t)
{
    t = lua_absindex(L, t);
    lua_pushcfunction(L, set_k);
    lua_pushvalue(L, t);       /* k v f t */
    lua_rotate(L, -4, 2);      /* f t k v */
    return lua_pcall(L, 3, 0, 0);
}
