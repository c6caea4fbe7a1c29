/*
 * Stand-in for the Windows API that Simple Memo calls, for running it under Mono on Linux.
 * src/App.config maps "kernel32" and "user32.dll" to the library built from this file.
 * - kernel32 GetPrivateProfileString / WritePrivateProfileString: real ini files, as Windows
 *   keeps them ([section] lines, key=value lines, names matched without case). A '\' in a file
 *   name is taken as '/', and a NULL argument is accepted as Windows accepts it.
 * - user32 SendMessage, ReleaseCapture, RegisterHotKey, UnregisterHotKey: Windows' window
 *   manager and global hotkeys are not here; these only report success and do nothing.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *unix_path(const char *path)
{
    char *copy = strdup(path), *c;
    for (c = copy; *c; c++)
        if (*c == '\\') *c = '/';
    return copy;
}

/* The whole file as one string, or an empty string when there is no file. */
static char *read_ini(const char *file)
{
    char *path = unix_path(file), *text = NULL;
    size_t length = 0;
    FILE *in = fopen(path, "rb");
    free(path);
    if (in) {
        FILE *out = open_memstream(&text, &length);
        int c;
        while ((c = fgetc(in)) != EOF) fputc(c, out);
        fclose(out);
        fclose(in);
        return text;
    }
    return strdup("");
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* 1 when the trimmed line is the header of the section, 0 for another header, -1 when the line
 * is not a header. */
static int header_of(const char *line, const char *section)
{
    size_t n = strlen(section);
    if (line[0] != '[') return -1;
    return strncasecmp(line + 1, section, n) == 0 && line[n + 1] == ']';
}

/* 1 when the trimmed line sets the key. */
static int sets_key(const char *line, const char *key)
{
    const char *eq = strchr(line, '=');
    char *name;
    int same;
    if (!eq) return 0;
    name = strndup(line, eq - line);
    same = strcasecmp(trim(name), key) == 0;
    free(name);
    return same;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *result, int size, const char *file)
{
    const char *found = def ? def : "";
    char *text = NULL, *line, *next;
    int in_section = 0;
    size_t length;

    if (section && key && file) {
        text = read_ini(file);
        for (line = text; line; line = next) {
            char *t;
            next = strchr(line, '\n');
            if (next) *next++ = '\0';
            t = trim(line);
            if (header_of(t, section) >= 0)
                in_section = header_of(t, section);
            else if (in_section && sets_key(t, key)) {
                found = trim(strchr(t, '=') + 1);
                break;
            }
        }
    }
    if (!result || size <= 0) {
        free(text);
        return 0;
    }
    length = strlen(found);
    if (length > (size_t)size - 1) length = size - 1;
    memcpy(result, found, length);
    result[length] = '\0';
    free(text);
    return (int)length;
}

/* Sets key=value in the section, adding the section or the key where missing; a NULL value
 * removes the key and a NULL key removes the whole section, as on Windows. */
long long WritePrivateProfileString(const char *section, const char *key, const char *value,
                                    const char *file)
{
    char *text, *line, *next, *output = NULL, *path;
    size_t length = 0;
    int in_section = 0, done = 0;
    FILE *out;

    if (!section || !file) return 0;
    text = read_ini(file);
    out = open_memstream(&output, &length);
    for (line = text; line; line = next) {
        char *t, *copy;
        next = strchr(line, '\n');
        if (next) *next++ = '\0';
        else if (!*line) break;
        copy = strdup(line);
        t = trim(copy);
        if (header_of(t, section) >= 0) {
            if (in_section && key && value && !done) {
                fprintf(out, "%s=%s\n", key, value);
                done = 1;
            }
            in_section = header_of(t, section);
        }
        if (in_section && !key) {
            /* the section is being removed */
        } else if (in_section && sets_key(t, key)) {
            if (value && !done) fprintf(out, "%s=%s\n", key, value);
            done = 1;
        } else {
            fprintf(out, "%s\n", line);
        }
        free(copy);
    }
    if (key && value && !done) {
        if (!in_section) fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, value);
    }
    fclose(out);
    free(text);

    path = unix_path(file);
    out = fopen(path, "wb");
    free(path);
    if (out) {
        fwrite(output, 1, length, out);
        fclose(out);
    }
    free(output);
    return out != NULL;
}

int SendMessage(void *window, int message, int wparam, int lparam) { return 0; }
int ReleaseCapture(void) { return 1; }
int RegisterHotKey(int window, int id, int modifiers, int key) { return 1; }
int UnregisterHotKey(int window, int id) { return 1; }
