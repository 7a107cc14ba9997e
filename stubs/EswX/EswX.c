/*
 * Replacement for the native EswX library, which is the product's own Windows DLL and can't be
 * had here. It holds no value of its own: each call hands back the environment variable that the
 * person running the program sets (ESWX_DBNAME, ESWX_PASS, ESWX_DBKEY, ESWX_EXPASS).
 * The ref forms replace the caller's string with a malloc'd copy; the V forms fill a buffer of
 * nSize bytes. Both return the length handed back, and 0 with the string untouched when the
 * variable is not set.
 */
#include <stdlib.h>
#include <string.h>

static int get_ref(const char *name, char **value)
{
    const char *env = getenv(name);
    if (env == NULL)
        return 0;
    free(*value);
    *value = strdup(env);
    return (int)strlen(env);
}

static int get_v(const char *name, char *value, unsigned int nSize)
{
    const char *env = getenv(name);
    size_t len;
    if (env == NULL || nSize == 0)
        return 0;
    len = strlen(env);
    if (len > nSize - 1)
        len = nSize - 1;
    memcpy(value, env, len);
    value[len] = '\0';
    return (int)len;
}

int GetDbName(char **DbName) { return get_ref("ESWX_DBNAME", DbName); }
int GetPass(char **DbPass) { return get_ref("ESWX_PASS", DbPass); }
int GetDbKey(char **DbKey) { return get_ref("ESWX_DBKEY", DbKey); }
int GetExPass(char **ExPass) { return get_ref("ESWX_EXPASS", ExPass); }

int GetDbNameV(char *DbName, unsigned int nSize) { return get_v("ESWX_DBNAME", DbName, nSize); }
int GetPassV(char *DbPass, unsigned int nSize) { return get_v("ESWX_PASS", DbPass, nSize); }
int GetExPassV(char *ExPass, unsigned int nSize) { return get_v("ESWX_EXPASS", ExPass, nSize); }
int GetDbKeyV(char *DbKey, unsigned int nSize) { return get_v("ESWX_DBKEY", DbKey, nSize); }
