/* Stand-in for the two kernel32 INI functions that ClassIniManagement calls through P/Invoke
 * (KERNEL32.DLL is mapped here by Lorravo.IniManagement.dll.config). Strings arrive as UTF-16;
 * the file is UTF-8 text. Section and key names match without regard to (ASCII) case, and '\'
 * in the file path is a separator like '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <uchar.h>

typedef struct { char **line; int count; } Lines;

static char *to_utf8(const char16_t *s)
{
    size_t n = 0, i = 0, o = 0;
    if (!s) return NULL;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1);
    while (i < n) {
        unsigned long c = s[i++];
        if (c >= 0xD800 && c < 0xDC00 && i < n && s[i] >= 0xDC00 && s[i] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i++] - 0xDC00);
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
    return out;
}

/* Appends the UTF-8 text s to out as UTF-16, writing no further than out[size - 1]. */
static int put_utf16(char16_t *out, int at, int size, const char *s)
{
    const unsigned char *p = (const unsigned char *)s;
    while (*p && at < size) {
        unsigned long c = *p++;
        if (c >= 0xF0) { c = (c & 0x07) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xE0) { c = (c & 0x0F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xC0) { c = (c & 0x1F) << 6; c |= *p++ & 0x3F; }
        if (c >= 0x10000) {
            if (at + 1 >= size) break;
            c -= 0x10000;
            out[at++] = 0xD800 + (c >> 10);
            out[at++] = 0xDC00 + (c & 0x3FF);
        } else out[at++] = (char16_t)c;
    }
    return at;
}

static char *path_of(const char16_t *file)
{
    char *path = to_utf8(file);
    for (char *p = path; p && *p; p++) if (*p == '\\') *p = '/';
    return path;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
    return s;
}

static Lines read_lines(const char *path)
{
    Lines l = { NULL, 0 };
    FILE *f = fopen(path, "r");
    char buf[8192];
    if (!f) return l;
    while (fgets(buf, sizeof buf, f)) {
        l.line = realloc(l.line, sizeof(char *) * (l.count + 1));
        l.line[l.count++] = strdup(trim(buf));
    }
    fclose(f);
    return l;
}

static void free_lines(Lines *l)
{
    for (int i = 0; i < l->count; i++) free(l->line[i]);
    free(l->line);
}

/* The section name of a "[name]" line, in buf; NULL for any other line. */
static const char *section_name(const char *line, char *buf)
{
    size_t n = strlen(line);
    if (n < 2 || line[0] != '[' || line[n - 1] != ']') return NULL;
    memcpy(buf, line + 1, n - 2);
    buf[n - 2] = 0;
    return trim(buf);
}

/* The key of a "key=value" line, in buf; NULL for any other line. */
static const char *key_name(const char *line, char *buf)
{
    const char *eq = strchr(line, '=');
    if (!eq || line[0] == ';' || line[0] == '[') return NULL;
    memcpy(buf, line, eq - line);
    buf[eq - line] = 0;
    return trim(buf);
}

/* Index of the section's header line, or -1; *end gets the index after its last line. */
static int find_section(Lines *l, const char *section, int *end)
{
    char buf[8192];
    int start = -1;
    for (int i = 0; i < l->count; i++) {
        const char *name = section_name(l->line[i], buf);
        if (!name) continue;
        if (start >= 0) { *end = i; return start; }
        if (strcasecmp(name, section) == 0) start = i;
    }
    *end = l->count;
    return start;
}

static int find_key(Lines *l, int start, int end, const char *key)
{
    char buf[8192];
    for (int i = start + 1; i < end; i++) {
        const char *name = key_name(l->line[i], buf);
        if (name && strcasecmp(name, key) == 0) return i;
    }
    return -1;
}

int GetPrivateProfileStringW(const char16_t *app, const char16_t *key, const char16_t *def,
                             char16_t *ret, int size, const char16_t *file)
{
    char *path = path_of(file), *section = to_utf8(app), *name = to_utf8(key);
    Lines l = read_lines(path);
    char buf[8192];
    int at = 0, start, end;
    if (size <= 0) return 0;
    if (!section || !name) {
        /* every section name, or every key of the section, each ended by a NUL, one more NUL after the last */
        start = section ? find_section(&l, section, &end) : -1;
        for (int i = section ? start + 1 : 0; (section ? start >= 0 && i < end : i < l.count) && at < size - 1; i++) {
            const char *item = section ? key_name(l.line[i], buf) : section_name(l.line[i], buf);
            if (!item) continue;
            at = put_utf16(ret, at, size - 1, item);
            ret[at++] = 0;
        }
        ret[at < size ? at : size - 1] = 0;
    } else {
        char *defaultValue = def ? to_utf8(def) : strdup("");
        const char *value = trim(defaultValue);
        start = find_section(&l, section, &end);
        int line = start >= 0 ? find_key(&l, start, end, name) : -1;
        if (line >= 0) value = trim(strchr(l.line[line], '=') + 1);
        at = put_utf16(ret, 0, size - 1, value);
        ret[at] = 0;
        free(defaultValue);
    }
    free_lines(&l);
    free(path); free(section); free(name);
    return at;
}

int WritePrivateProfileStringW(const char16_t *app, const char16_t *key, const char16_t *str,
                               const char16_t *file)
{
    char *path = path_of(file), *section = to_utf8(app), *name = to_utf8(key), *value = to_utf8(str);
    Lines l = read_lines(path);
    int end, start = section ? find_section(&l, section, &end) : -1;
    char *set = NULL;
    int result = 0, drop_from = -1, drop_to = -1, insert_at = -1;

    if (!section) goto done;
    if (!name) {                       /* remove the section and its keys */
        drop_from = start; drop_to = end;
    } else {
        int line = start >= 0 ? find_key(&l, start, end, name) : -1;
        if (!value) {                  /* remove the key */
            drop_from = line; drop_to = line + 1;
        } else {
            set = malloc(strlen(name) + strlen(value) + 2);
            sprintf(set, "%s=%s", name, value);
            if (line >= 0) { free(l.line[line]); l.line[line] = set; set = NULL; }
            else if (start >= 0) {     /* after the section's last key */
                insert_at = end;
                while (insert_at > start + 1 && l.line[insert_at - 1][0] == 0) insert_at--;
            }
        }
    }

    FILE *f = fopen(path, "w");
    if (!f) goto done;
    for (int i = 0; i <= l.count; i++) {
        if (i == insert_at) fprintf(f, "%s\n", set);
        if (i == l.count) break;
        if (drop_from >= 0 && i >= drop_from && i < drop_to) continue;
        fprintf(f, "%s\n", l.line[i]);
    }
    if (set && insert_at < 0) fprintf(f, "[%s]\n%s\n", section, set);   /* a new section at the end */
    result = fclose(f) == 0;
done:
    free_lines(&l);
    free(path); free(section); free(name); free(value); free(set);
    return result;
}
