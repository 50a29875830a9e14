/*
 * Stand-in for the call pads' native library CallPad.dll, built with gcc to libCallPad.so, which
 * Mono loads for DllImport("CallPad.dll"). It talks through two files in the device folder
 * (environment variable PELDEZA_DEVICE_DIR, default "devices" in the working directory):
 *   pad_replies - what the pads answer, one "address,reply" a line (e.g. "1,T,0" or
 *                 "1,Q,0,1001,123456"); ScanDevice takes the first line for its address.
 *   pad_output  - every command sent to a pad is appended here, as "name,arguments".
 * Only the functions that HardwareCallManager calls are here.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static char reply[1024];

static void device_file(char *buf, size_t size, const char *name)
{
    const char *dir = getenv("PELDEZA_DEVICE_DIR");
    if (!dir || !*dir) dir = "devices";
    mkdir(dir, 0777);
    snprintf(buf, size, "%s/%s", dir, name);
}

static int output(const char *format, ...)
{
    char path[4096];
    va_list args;
    FILE *f;
    device_file(path, sizeof path, "pad_output");
    f = fopen(path, "a");
    if (!f) return 0;
    va_start(args, format);
    vfprintf(f, format, args);
    va_end(args);
    fputc('\n', f);
    fclose(f);
    return 1;
}

int Connect(unsigned char comPort) { return output("Connect,%d", comPort); }

int Disconnect(void) { return output("Disconnect"); }

/* True when pad_replies holds a line for addr; that line is taken out and kept as the reply. */
int ScanDevice(unsigned char addr, int waitPersons)
{
    char path[4096], line[1024], prefix[8];
    char *rest = NULL;
    size_t kept_len = 0, kept_cap = 4096;
    char *kept = malloc(kept_cap);
    int found = 0;
    FILE *f;
    device_file(path, sizeof path, "pad_replies");
    f = fopen(path, "r");
    if (!f) { free(kept); return 0; }
    snprintf(prefix, sizeof prefix, "%d,", addr);
    while (fgets(line, sizeof line, f)) {
        size_t n = strlen(line);
        if (!found && strncmp(line, prefix, strlen(prefix)) == 0) {
            found = 1;
            rest = line + strlen(prefix);
            rest[strcspn(rest, "\r\n")] = '\0';
            snprintf(reply, sizeof reply, "%s", rest);
            continue;
        }
        if (kept_len + n + 1 > kept_cap) kept = realloc(kept, kept_cap = 2 * (kept_len + n + 1));
        memcpy(kept + kept_len, line, n);
        kept_len += n;
    }
    fclose(f);
    if (found) {
        f = fopen(path, "w");
        if (f) { fwrite(kept, 1, kept_len, f); fclose(f); }
    }
    free(kept);
    return found;
}

char *GetResponseCommand(void **addr, void **tovalue, void **totype, void **appriseresult) { return reply; }

int setNumber(unsigned char addr, const char *number, int bltime) { return output("setNumber,%d,%s,%d", addr, number, bltime); }

int setLoginInfo(unsigned char addr, const char *info) { return output("setLoginInfo,%d,%s", addr, info ? info : ""); }

int CallPadClearHistoryRecord(unsigned char addr) { return output("CallPadClearHistoryRecord,%d", addr); }

int CallPadreponse(unsigned char addr, const char *command) { return output("CallPadreponse,%d,%s", addr, command); }

int CallPad_LcdLine1Send(unsigned char addr, char **content) { return output("CallPad_LcdLine1Send,%d,%s", addr, content && *content ? *content : ""); }
