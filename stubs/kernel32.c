/* Stand-in for kernel32's WritePrivateProfileString. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

int WritePrivateProfileString(const char *sec, const char *key, const char *val, char *path)
{
    char *buf = 0, *p, *end;
    size_t n = 0, k = strlen(key), m = strlen(sec);
    int in = 0, done = 0;
    FILE *f;
    while ((p = strchr(path, '\\')))
        *p = '/';
    if ((f = fopen(path, "rb")))
    {
        fseek(f, 0, SEEK_END);
        buf = calloc(1, (n = ftell(f)) + 1);
        rewind(f);
        n = fread(buf, 1, n, f);
        fclose(f);
    }
    if (!(f = fopen(path, "wb")))
        return 0;
    for (p = buf; p < buf + n; p = end)
    {
        end = strchr(p, '\n');
        end = end ? end + 1 : buf + n;
        if (*p == '[')
        {
            if (in && !done)
                done = fprintf(f, "%s=%s\r\n", key, val);
            in = !strncasecmp(p + 1, sec, m) && p[m + 1] == ']';
        }
        else if (in && !done && !strncasecmp(p, key, k) && p[k] == '=')
        {
            done = fprintf(f, "%s=%s", key, val);
            p += strcspn(p, "\r\n");
        }
        fwrite(p, 1, end - p, f);
    }
    if (!done)
    {
        if (n && buf[n - 1] != '\n')
            fputs("\r\n", f);
        if (!in)
            fprintf(f, "[%s]\r\n", sec);
        fprintf(f, "%s=%s\r\n", key, val);
    }
    free(buf);
    return !fclose(f);
}
