/*
 * Stands in for the private-profile (INI file) functions of Windows' kernel32 that IniFile
 * P/Invokes: GetPrivateProfileString and WritePrivateProfileString. Built by the 004 project
 * into libkernel32.so beside the library, where Mono finds it for [DllImport("kernel32")].
 *
 * The file is plain text: "[Section]" lines, then "Key=Value" lines; section and key names
 * match without regard to case. Mono hands strings over as UTF-8.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* One line of the file, kept in order so a rewrite changes only what it must. */
typedef struct { char *text; } Line;

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) end--;
    *end = '\0';
    return s;
}

/* Reads the file into lines; a missing file gives no lines. */
static Line *read_lines(const char *path, int *count)
{
    FILE *f = fopen(path, "r");
    Line *lines = NULL;
    char buf[4096];
    int n = 0;

    *count = 0;
    if (!f) return NULL;
    while (fgets(buf, sizeof buf, f)) {
        size_t len = strlen(buf);
        while (len > 0 && (buf[len - 1] == '\n' || buf[len - 1] == '\r')) buf[--len] = '\0';
        lines = realloc(lines, sizeof(Line) * (n + 1));
        lines[n++].text = strdup(buf);
    }
    fclose(f);
    *count = n;
    return lines;
}

static void free_lines(Line *lines, int count)
{
    int i;
    for (i = 0; i < count; i++) free(lines[i].text);
    free(lines);
}

/* If the line is "[name]", copies name into out and returns 1. */
static int section_name(const char *text, char *out, size_t size)
{
    char tmp[4096], *s, *close;
    strncpy(tmp, text, sizeof tmp - 1);
    tmp[sizeof tmp - 1] = '\0';
    s = trim(tmp);
    if (*s != '[') return 0;
    close = strchr(s, ']');
    if (!close) return 0;
    *close = '\0';
    s = trim(s + 1);
    strncpy(out, s, size - 1);
    out[size - 1] = '\0';
    return 1;
}

/* If the line is "key=value", copies key and value and returns 1. */
static int key_value(const char *text, char *key, char *value, size_t size)
{
    char tmp[4096], *eq, *s;
    strncpy(tmp, text, sizeof tmp - 1);
    tmp[sizeof tmp - 1] = '\0';
    s = trim(tmp);
    if (*s == ';' || *s == '[' || !(eq = strchr(s, '='))) return 0;
    *eq = '\0';
    strncpy(key, trim(s), size - 1);
    key[size - 1] = '\0';
    strncpy(value, trim(eq + 1), size - 1);
    value[size - 1] = '\0';
    return 1;
}

static void copy_out(char *ret, int size, const char *value)
{
    if (!ret || size <= 0) return;
    strncpy(ret, value, size - 1);
    ret[size - 1] = '\0';
}

/*
 * Copies the value of key in section into ret (at most size-1 bytes), or def when there is
 * none, and returns the number of bytes copied.
 */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    int count, i, in_section = 0;
    Line *lines = read_lines(path, &count);
    char name[4096], k[4096], v[4096];

    copy_out(ret, size, def ? def : "");
    for (i = 0; i < count; i++) {
        if (section_name(lines[i].text, name, sizeof name)) {
            in_section = section && strcasecmp(name, section) == 0;
        } else if (in_section && key && key_value(lines[i].text, k, v, sizeof k) && strcasecmp(k, key) == 0) {
            copy_out(ret, size, v);
            break;
        }
    }
    free_lines(lines, count);
    return ret ? (int)strlen(ret) : 0;
}

/*
 * Sets key in section to value, adding the section or key when absent. A NULL key removes
 * the whole section, a NULL value removes the key. Returns 1 on success, 0 on failure.
 */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    int count, i, in_section = 0, found_section = 0, done = 0;
    Line *lines = read_lines(path, &count);
    char name[4096], k[4096], v[4096];
    FILE *f;

    if (!section) { free_lines(lines, count); return 0; }
    f = fopen(path, "w");
    if (!f) { free_lines(lines, count); return 0; }

    for (i = 0; i < count; i++) {
        if (section_name(lines[i].text, name, sizeof name)) {
            if (in_section && !done && key && value) {
                /* End of our section without the key: add it here. */
                fprintf(f, "%s=%s\n", key, value);
                done = 1;
            }
            in_section = strcasecmp(name, section) == 0;
            if (in_section) found_section = 1;
            if (in_section && !key) continue;           /* drop the section header */
        } else if (in_section) {
            if (!key) continue;                          /* drop the section's lines */
            if (key_value(lines[i].text, k, v, sizeof k) && strcasecmp(k, key) == 0) {
                if (value && !done) fprintf(f, "%s=%s\n", key, value);
                done = 1;
                continue;
            }
        }
        fprintf(f, "%s\n", lines[i].text);
    }
    if (key && value && !done) {
        if (!found_section) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    free_lines(lines, count);
    return 1;
}
