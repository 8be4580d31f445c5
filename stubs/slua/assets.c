/* Stand-in for the native plugin "slua": the asset index tables and the bundle cache on disk.
 * Index text: a header line, then "name:ver:crc:len" lines, ending at EOF or a blank line.
 * Per quality the state lives in <cacheDir><qdir>/.asset_info (app version line, then
 * "name:ver:crc:len:loc" lines) plus a journal .asset_log of later changes, compacted on load. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <errno.h>
#include <sys/stat.h>
#include <zlib.h>
#include "slua.h"

enum { LOC_SERVER = 0, LOC_STREAM = 1, LOC_CACHED = 2, Q_UI = 9 };

typedef struct { uint32_t crc; uint32_t len; uint8_t loc; char ver[34]; } AssetInfoNative;
typedef struct { char *key; AssetInfoNative v; } Item;
typedef struct Table {
    int quality, owned, persist, n, cap;
    Item *items;              /* sorted by key */
    char appver[64];
    struct Table *next;
} Table;
typedef void (*ForeachFunc)(void *ctx, const char *key, AssetInfoNative v);

static char *g_dir;           /* the cache folder, as the game gives it (ends with '/') */
static Table *g_ui, *g_q, *g_all;
static Table *g_stream;       /* StreamingAssets unity/asset_info.txt, read once */
#define LINE_FMT "%s:%s:%u:%u:%d\n" /* an entry of .asset_info and .asset_log */

static const char *qdir(int q) { return q == 1 ? "high" : q == 2 ? "normal" : q == 3 ? "low" : "ui"; }

static char *path_of(int q, const char *name, const char *ext)
{
    size_t n = strlen(g_dir) + strlen(name) + strlen(ext) + 16;
    char *p = malloc(n);
    snprintf(p, n, "%s%s/%s%s", g_dir, qdir(q), name, ext);
    return p;
}

static void mkdirs(const char *file)
{
    char *p = strdup(file);
    for (char *c = p + 1; *c; c++)
        if (*c == '/') { *c = 0; mkdir(p, 0755); *c = '/'; }
    free(p);
}

static int write_file(const char *path, const void *data, size_t n)
{
    char *tmp = malloc(strlen(path) + 8);
    FILE *f;
    int ok;
    sprintf(tmp, "%s.tmp", path);
    mkdirs(path);
    f = fopen(tmp, "wb");
    ok = f && fwrite(data, 1, n, f) == n;
    if (f) ok = fclose(f) == 0 && ok;
    ok = ok && rename(tmp, path) == 0;
    if (!ok) remove(tmp);
    free(tmp);
    return ok;
}

/* ---- the table ---- */

static int find(Table *t, const char *key, int *at)
{
    int lo = 0, hi = t->n - 1;
    while (lo <= hi) {
        int mid = (lo + hi) / 2, c = strcmp(t->items[mid].key, key);
        if (c == 0) { *at = mid; return 1; }
        if (c < 0) lo = mid + 1; else hi = mid - 1;
    }
    *at = lo;
    return 0;
}

static AssetInfoNative *get(Table *t, const char *key)
{
    int at;
    return t && key && find(t, key, &at) ? &t->items[at].v : NULL;
}

static AssetInfoNative *put(Table *t, const char *key)
{
    int at;
    if (find(t, key, &at)) return &t->items[at].v;
    if (t->n == t->cap) t->items = realloc(t->items, sizeof(Item) * (size_t)(t->cap = t->cap ? t->cap * 2 : 64));
    memmove(t->items + at + 1, t->items + at, sizeof(Item) * (size_t)(t->n - at));
    t->items[at].key = strdup(key);
    memset(&t->items[at].v, 0, sizeof(AssetInfoNative));
    t->n++;
    return &t->items[at].v;
}

static void set_ver(AssetInfoNative *v, const char *ver, size_t n)
{
    memset(v->ver, 0, sizeof v->ver);
    if (ver) memcpy(v->ver, ver, n < sizeof v->ver - 1 ? n : sizeof v->ver - 1);
}

static void clear(Table *t)
{
    for (int i = 0; i < t->n; i++) free(t->items[i].key);
    t->n = 0;
}

/* Parses "name:ver:crc:len[:loc]" lines; calls back for each. Stops at a blank line. */
typedef void (*LineFunc)(void *ctx, char *name, char *ver, uint32_t crc, uint32_t len, int loc);
static void parse_lines(char *s, int skip_header, LineFunc fn, void *ctx)
{
    if ((unsigned char)s[0] == 0xEF && (unsigned char)s[1] == 0xBB && (unsigned char)s[2] == 0xBF) s += 3;
    if (skip_header) { s = strchr(s, '\n'); if (!s) return; s++; }
    while (*s) {
        char *eol = strchr(s, '\n'), *f[5] = { s, 0, 0, 0, 0 };
        int k = 1;
        if (eol) *eol = 0;
        if (eol > s && eol[-1] == '\r') eol[-1] = 0;
        if (!*s) break;
        for (char *c = s; *c && k < 5; c++) if (*c == ':') { *c = 0; f[k++] = c + 1; }
        if (k >= 4) {
            for (char *c = f[0]; *c; c++) *c = (char)tolower((unsigned char)*c);
            fn(ctx, f[0], f[1], (uint32_t)strtoul(f[2], NULL, 10), (uint32_t)strtoul(f[3], NULL, 10), k == 5 ? atoi(f[4]) : -1);
        }
        if (!eol) break;
        s = eol + 1;
    }
}

static void line_put(void *ctx, char *name, char *ver, uint32_t crc, uint32_t len, int loc)
{
    AssetInfoNative *v = put((Table *)ctx, name);
    v->crc = crc; v->len = len; v->loc = (uint8_t)(loc < 0 ? 0 : loc);
    set_ver(v, ver, strlen(ver));
}

static char *read_text(const char *path)
{
    HeMsgData m = { NULL, 0, 0 };
    if (!read_file(path, &m)) { free(m.data); return NULL; }
    return (char *)m.data; /* NUL-terminated: the buffer keeps a spare zero byte */
}

static Table *stream_list(void)
{
    if (!g_stream) {
        HeMsgData m = { NULL, 0, 0 };
        g_stream = calloc(1, sizeof(Table));
        if (Native_ReadStreamAssetFile("unity/asset_info.txt", &m)) parse_lines((char *)m.data, 1, line_put, g_stream);
        free(m.data);
    }
    return g_stream;
}

/* ---- persistence ---- */

static void compact(Table *t)
{
    char *info, *log;
    HeMsgData m = { NULL, 0, 0 };
    if (!g_dir || !t->persist) return;
    info = path_of(t->quality, ".asset_info", "");
    log = path_of(t->quality, ".asset_log", "");
    msg_resize(&m, 0);
    for (int i = -1; i < t->n; i++) {
        char line[600];
        int n = i < 0 ? snprintf(line, sizeof line, "%s\n", t->appver)
                      : snprintf(line, sizeof line, LINE_FMT, t->items[i].key, t->items[i].v.ver,
                                 t->items[i].v.crc, t->items[i].v.len, t->items[i].v.loc);
        int at = m.size;
        msg_resize(&m, at + n);
        memcpy(m.data + at, line, (size_t)n);
    }
    if (write_file(info, m.data, (size_t)m.size)) remove(log);
    free(m.data); free(info); free(log);
}

static void journal(Table *t, const char *key)
{
    AssetInfoNative *v = get(t, key);
    char *log;
    FILE *f;
    if (!g_dir || !t->persist || !v) return;
    log = path_of(t->quality, ".asset_log", "");
    mkdirs(log);
    if ((f = fopen(log, "ab"))) {
        fprintf(f, LINE_FMT, key, v->ver, v->crc, v->len, v->loc);
        fclose(f);
    }
    free(log);
}

static Table *create(int quality, const char *appVer, int owned)
{
    Table *t = calloc(1, sizeof(Table));
    t->quality = quality;
    t->owned = owned;
    snprintf(t->appver, sizeof t->appver, "%s", appVer ? appVer : "");
    t->persist = g_dir != NULL;
    if (g_dir) {
        char *info = path_of(quality, ".asset_info", ""), *log = path_of(quality, ".asset_log", "");
        char *text = read_text(info);
        char *nl = text ? strchr(text, '\n') : NULL;
        if (nl) *nl = 0;
        if (text && strcmp(text, t->appver) == 0) {
            char *more = read_text(log);
            if (nl) parse_lines(nl + 1, 0, line_put, t);
            if (more) parse_lines(more, 0, line_put, t);
            free(more);
        }
        free(text); free(info); free(log);
        compact(t);
    }
    t->next = g_all;
    g_all = t;
    return t;
}

static Table *table_for(int quality)
{
    if (quality == Q_UI && g_ui) return g_ui;
    if (g_q && g_q->quality == quality) return g_q;
    for (Table *t = g_all; t; t = t->next) if (t->quality == quality) return t;
    return NULL;
}

/* ---- AssetCache ---- */

EXPORT int AssetCache_InitAssetCache(const char *cacheDir, int quality, const char *appVer)
{
    /* Called again (tests): the tables so far are written out and stay valid, in memory only. */
    for (Table *t = g_all; t; t = t->next) { compact(t); t->persist = 0; }
    free(g_dir);
    g_dir = strdup(cacheDir ? cacheDir : "");
    if (g_stream) { clear(g_stream); free(g_stream->items); free(g_stream); g_stream = NULL; }
    g_ui = create(Q_UI, appVer, 1);
    g_q = quality == Q_UI ? g_ui : create(quality, appVer, 1);
    return 1;
}

EXPORT Table *AssetCache_GetAssetInfoTable(int quality) { return table_for(quality); }

/* Writes the state out. The tables stay valid: the C# side still holds their handles. */
EXPORT void AssetCache_Shutdown(void)
{
    for (Table *t = g_all; t; t = t->next) if (t->owned) compact(t);
}

EXPORT void AssetCache_SaveFile(const char *name, int quality, const unsigned char *data, uint32_t len)
{
    Table *t = table_for(quality);
    char *path;
    if (!g_dir || !name || !data) return;
    path = path_of(quality, name, ".unity3d");
    if (write_file(path, data, len) && t) {
        AssetInfoNative *v = put(t, name);
        v->loc = LOC_CACHED;
        v->len = len;
        journal(t, name);
    }
    free(path);
}

EXPORT int AssetCache_IsFileValid(const char *name, int quality, const unsigned char *data, uint32_t len)
{
    AssetInfoNative *v = get(table_for(quality), name);
    if (!v || v->crc == 0) return 1;
    return data && (uint32_t)crc32(0L, data, len) == v->crc;
}

EXPORT void AssetCache_SyncLocalFile(const char *name, int quality)
{
    char *path, rel[600];
    struct stat st;
    HeMsgData m = { NULL, 0, 0 };
    if (!g_dir || !name) return;
    path = path_of(quality, name, ".unity3d");
    snprintf(rel, sizeof rel, "unity/%s.unity3d", name);
    if (stat(path, &st) != 0 && Native_ReadStreamAssetFile(rel, &m)) write_file(path, m.data, (size_t)m.size);
    free(m.data);
    free(path);
}

/* ---- AssetInfoTable ---- */

EXPORT Table *AssetInfoTable_Create(int quality, const char *appVer) { return create(quality, appVer, 0); }

EXPORT void AssetInfoTable_Destroy(Table *t)
{
    Table **p;
    if (!t || t->owned) return;
    compact(t);
    for (p = &g_all; *p; p = &(*p)->next) if (*p == t) { *p = t->next; break; }
    clear(t);
    free(t->items);
    free(t);
}

typedef struct { Table *t; Table *stream; } Merge;

static void line_merge(void *ctx, char *name, char *ver, uint32_t crc, uint32_t len, int loc)
{
    Merge *m = ctx;
    AssetInfoNative *old = get(m->t, name), *s = get(m->stream, name);
    int newloc = LOC_SERVER;
    (void)loc;
    if (old && old->loc == LOC_CACHED && strcmp(old->ver, ver) == 0) newloc = LOC_CACHED;
    else if (s && strcmp(s->ver, ver) == 0) newloc = LOC_STREAM;
    line_put(m->t, name, ver, crc, len, newloc);
}

/* Merges the index text into the table (listed keys updated, others kept); NULL keeps it as is. */
EXPORT void AssetInfoTable_LoadFromData(Table *t, const unsigned char *data, int len)
{
    Merge m;
    char *text;
    if (!t || !data || len <= 0) return;
    text = malloc((size_t)len + 1);
    memcpy(text, data, (size_t)len);
    text[len] = 0;
    m.t = t; m.stream = stream_list();
    parse_lines(text, 1, line_merge, &m);
    free(text);
    compact(t);
}

EXPORT void AssetInfoTable_SetLocForAll(Table *t, int loc)
{
    if (!t) return;
    for (int i = 0; i < t->n; i++) t->items[i].v.loc = (uint8_t)loc;
    compact(t);
}

EXPORT uint32_t AssetInfoTable_GetSize(Table *t) { return t ? (uint32_t)t->n : 0; }

EXPORT AssetInfoNative AssetInfoTable_GetAt(Table *t, const char *key)
{
    AssetInfoNative none, *v = get(t, key);
    memset(&none, 0, sizeof none);
    return v ? *v : none;
}

EXPORT void AssetInfoTable_SetLoc(Table *t, const char *key, int loc)
{
    AssetInfoNative *v = get(t, key);
    if (!v) return;
    v->loc = (uint8_t)loc;
    journal(t, key);
}

EXPORT uint8_t AssetInfoTable_GetLoc(Table *t, const char *key)
{
    AssetInfoNative *v = get(t, key);
    return v ? v->loc : 0;
}

EXPORT void AssetInfoTable_Clear(Table *t)
{
    if (!t) return;
    clear(t);
    compact(t);
}

/* Calls back for a snapshot of the entries, so the callback may change the table. */
EXPORT void AssetInfoTable_Foreach(Table *t, ForeachFunc fn, void *ctx)
{
    Item *snap;
    int n;
    if (!t || !fn) return;
    n = t->n;
    snap = malloc(sizeof(Item) * (size_t)(n ? n : 1));
    for (int i = 0; i < n; i++) { snap[i].key = strdup(t->items[i].key); snap[i].v = t->items[i].v; }
    for (int i = 0; i < n; i++) fn(ctx, snap[i].key, snap[i].v);
    for (int i = 0; i < n; i++) free(snap[i].key);
    free(snap);
}

EXPORT void AssetInfoTable_SetAt(Table *t, const char *key, uint32_t crc, uint32_t len, uint8_t loc, const char *ver, int verLen)
{
    AssetInfoNative *v;
    if (!t || !key) return;
    v = put(t, key);
    v->crc = crc; v->len = len; v->loc = loc;
    set_ver(v, ver, ver ? strnlen(ver, verLen > 0 ? (size_t)verLen : 0) : 0);
    journal(t, key);
}

EXPORT void AssetInfoTable_AddLog(Table *t, const char *key, uint32_t crc, uint32_t len, uint8_t loc, const char *ver)
{
    AssetInfoTable_SetAt(t, key, crc, len, loc, ver, ver ? (int)strlen(ver) : 0);
}

EXPORT int AssetInfoTable_Exists(Table *t, const char *key) { return get(t, key) != NULL; }

EXPORT uint32_t AssetInfoTable_GetFileSize(Table *t, const char *key)
{
    AssetInfoNative *v = get(t, key);
    return v ? v->len : 0;
}
