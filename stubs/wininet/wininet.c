/*
 * Stand-in for Windows' wininet.dll on Linux: only InternetGetConnectedState, which LoginForm
 * calls before a login. It reports a LAN connection (flag 2) when a network interface other than
 * the loopback one is up and running, and no connection otherwise. Mono maps "winInet.dll" to
 * this library through the dllmap in App.config.
 */
#include <ifaddrs.h>
#include <net/if.h>

#define INTERNET_CONNECTION_LAN 2

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *i;
    int up = 0;
    (void)reserved;
    *flags = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (i = list; i != 0; i = i->ifa_next)
        if ((i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK))
            up = 1;
    freeifaddrs(list);
    if (up)
        *flags = INTERNET_CONNECTION_LAN;
    return up;
}
