/* Stand-in for the POS front-end, a host program that is not rebuilt here. It is laid into the
 * tool's folder under an edition's name (MILELOR.Cloud.POS.exe, MILELOR.Cloud.POS.Farm.exe, ...).
 * When started it appends "<time> started <its file name>" to PosFront.log beside it, then runs
 * until it is killed, so that the tool sees it running. It is a native program because Mono's
 * Process.GetProcessesByName names every Mono-run program "mono-sgen", never by its file name. */
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

int main(void)
{
    char exe[PATH_MAX], log[PATH_MAX + 16], when[32];
    ssize_t n = readlink("/proc/self/exe", exe, sizeof exe - 1);
    if (n <= 0)
        return 1;
    exe[n] = '\0';
    char *name = strrchr(exe, '/') + 1;
    snprintf(log, sizeof log, "%.*sPosFront.log", (int)(name - exe), exe);
    time_t now = time(NULL);
    strftime(when, sizeof when, "%Y-%m-%d %H:%M:%S", localtime(&now));
    FILE *f = fopen(log, "a");
    if (f == NULL)
        return 1;
    fprintf(f, "%s started %s\n", when, name);
    fclose(f);
    pause();
    return 0;
}
