/*
 * Stand-in for wininet.dll (Windows) on Linux/Mono: InternetGetConnectedState, imported by
 * _ixvivex.Funcoes.ConexaoInternet. Mapped by _ixvivex.Funcoes.dll.config (dllmap).
 * Connected when a network interface other than loopback is up, running and has an IP address;
 * then *flags = INTERNET_CONNECTION_LAN (0x02) and it returns 1, else 0.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *lista, *i;
    int conectado = 0;

    (void)reserved;
    if (flags)
        *flags = 0;
    if (getifaddrs(&lista) != 0)
        return 0;
    for (i = lista; i; i = i->ifa_next)
        if (i->ifa_addr && (i->ifa_addr->sa_family == AF_INET || i->ifa_addr->sa_family == AF_INET6)
            && (i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK))
            conectado = 1;
    freeifaddrs(lista);
    if (conectado && flags)
        *flags = 0x02;
    return conectado;
}
