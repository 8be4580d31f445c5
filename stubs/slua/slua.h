/* Stand-in for the native plugin "slua": shared declarations of libslua.so's parts. */
#ifndef SLUA_H
#define SLUA_H
#include <stddef.h>
#include <stdint.h>
#include <lua.h>
#include <lauxlib.h>

#define EXPORT __attribute__((visibility("default")))

/* HeMsgData: a growable byte buffer whose data pointer is never NULL. */
typedef struct { unsigned char *data; int size; int cap; } HeMsgData;
int msg_resize(HeMsgData *m, int size);
int msg_set(HeMsgData *m, const void *p, size_t n);

/* JSON: parse text into one Lua value (1 pushed) or return 0 with nothing pushed and *err set. */
int json_push(lua_State *L, const char *s, size_t n, const char **err);
/* Span of each value of a top-level object (keys) or array (keys "1", "2", ...); for MetaTable. */
typedef struct { char *key; size_t off, len; } JsonSpan;
int json_spans(const char *s, size_t n, JsonSpan **out, int *count);
/* Pushes the value of the JSON text (n < 0: up to its NUL), or nil and returns 0 when it is not JSON. */
EXPORT int slua_json_decode(lua_State *L, const char *s, int n);
/* zlib helpers: 1 on success. */
int z_deflate(const unsigned char *p, size_t n, HeMsgData *out);
int z_inflate(const unsigned char *p, size_t n, HeMsgData *out);
/* StreamingAssets root ("" when unknown). */
const char *stream_root(void);
int read_file(const char *path, HeMsgData *out);
int Native_ReadStreamAssetFile(const char *rel, HeMsgData *out);
#endif
