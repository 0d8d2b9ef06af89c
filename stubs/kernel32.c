/* Stand-in for the two INI functions of Windows' kernel32 that Files.FilesINI calls
 * (GetPrivateProfileString, WritePrivateProfileString), built as libkernel32.so for Mono.
 * Strings arrive as UTF-8; '\' in a path counts as '/'; section and key names match ignoring
 * case; a missing file, section or key gives the default. A NULL value deletes the key and a
 * NULL key the whole section, as on Windows. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* Whole file as a string, or NULL when it can't be read. */
static char *read_file(const char *path)
{
    char *p = unix_path(path), *text = NULL;
    FILE *f = fopen(p, "rb");
    free(p);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(n + 1);
    n = (long)fread(text, 1, n, f);
    text[n] = 0;
    fclose(f);
    return text;
}

/* Trims [*s, *e) of white space. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Line kinds: 0 other, 1 section header (name in [*ns,*ne)), 2 key=value (key in [*ns,*ne), value in [*vs,*ve)). */
static int parse_line(const char *line, const char *end, const char **ns, const char **ne, const char **vs, const char **ve)
{
    const char *s = line, *e = end, *eq;
    trim(&s, &e);
    if (s < e && *s == '[') {
        const char *close = memchr(s, ']', e - s);
        if (!close)
            return 0;
        *ns = s + 1;
        *ne = close;
        trim(ns, ne);
        return 1;
    }
    if (s == e || *s == ';' || *s == '#' || !(eq = memchr(s, '=', e - s)))
        return 0;
    *ns = s;
    *ne = eq;
    trim(ns, ne);
    *vs = eq + 1;
    *ve = e;
    trim(vs, ve);
    if (*ve - *vs >= 2 && (**vs == '"' || **vs == '\'') && (*ve)[-1] == **vs) {
        (*vs)++;
        (*ve)--;
    }
    return 2;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    const char *value = def ? def : "";
    size_t len = strlen(value);
    char *text = (section && key && path) ? read_file(path) : NULL;
    int in_section = 0;
    if (text) {
        const char *line = text, *ns, *ne, *vs, *ve;
        while (*line) {
            const char *end = strchr(line, '\n');
            if (!end)
                end = line + strlen(line);
            int kind = parse_line(line, end, &ns, &ne, &vs, &ve);
            if (kind == 1)
                in_section = same(ns, ne, section);
            else if (kind == 2 && in_section && same(ns, ne, key)) {
                value = vs;
                len = ve - vs;
                break;
            }
            line = *end ? end + 1 : end;
        }
    }
    if (size <= 0) {
        free(text);
        return 0;
    }
    if (len > (size_t)size - 1) {
        len = size - 1;
        while (len > 0 && ((unsigned char)value[len] & 0xC0) == 0x80)
            len--; /* don't cut a UTF-8 character */
    }
    memcpy(ret, value, len);
    ret[len] = 0;
    free(text);
    return (int)len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    if (!section || !path)
        return 0;
    char *text = read_file(path);
    if (!text)
        text = strdup("");
    size_t cap = strlen(text) + strlen(section) + (key ? strlen(key) : 0) + (value ? strlen(value) : 0) + 16;
    char *out = malloc(cap), *o = out;
    const char *line = text, *ns, *ne, *vs, *ve;
    int in_section = 0, found_section = 0, done = 0;
    size_t insert_off = (size_t)-1; /* end of the section's last header or key line, in out */
    while (*line) {
        const char *end = strchr(line, '\n');
        const char *next = end ? end + 1 : line + strlen(line);
        if (!end)
            end = next;
        int kind = parse_line(line, end, &ns, &ne, &vs, &ve);
        if (kind == 1) {
            in_section = same(ns, ne, section);
            found_section |= in_section;
        }
        if (in_section && !key) {
            line = next; /* deleting the section */
            continue;
        }
        if (in_section && kind == 2 && !done && same(ns, ne, key)) {
            done = 1;
            if (value)
                o += sprintf(o, "%s=%s\n", key, value);
            line = next;
            continue;
        }
        memcpy(o, line, next - line);
        o += next - line;
        if (next > line && next[-1] != '\n')
            *o++ = '\n';
        if (in_section && kind)
            insert_off = o - out;
        line = next;
    }
    *o = 0;
    if (key && value && !done) {
        char *add = malloc(strlen(key) + strlen(value) + strlen(section) + 8);
        if (found_section)
            sprintf(add, "%s=%s\n", key, value);
        else
            sprintf(add, "[%s]\n%s=%s\n", section, key, value);
        size_t at = found_section ? insert_off : (size_t)(o - out);
        memmove(out + at + strlen(add), out + at, (o - out) - at + 1);
        memcpy(out + at, add, strlen(add));
        free(add);
    }
    char *p = unix_path(path);
    FILE *f = fopen(p, "wb");
    free(p);
    long ok = 0;
    if (f) {
        ok = fputs(out, f) >= 0;
        ok = (fclose(f) == 0) && ok;
    }
    free(text);
    free(out);
    return ok;
}
