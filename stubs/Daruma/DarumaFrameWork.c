/* Stand-in for DarumaFrameWork.dll, Daruma's native SAT/MFE library (no device and no library here). It emulates
 * a SAT connected to this machine, in a test environment, for the two calls the program reaches ("Testar" on the
 * SAT tab: clsSAT.Testar -> clsDaruma.AbrirPorta / ConsultaStatus); the SAT sync stays disabled (btnSAT).
 * Build: cc -shared -fPIC -o stubs/Daruma/bin/libDarumaFrameWork.so stubs/Daruma/DarumaFrameWork.c
 * (mapped by <dllmap> in src/App.config). Return codes as the library's: 1 ok, -99 invalid parameter. */
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define TAM_RETORNO 64

/* The emulated device is always on its own port. */
int eBuscarPortaVelocidade_MODEM_DarumaFramework(void)
{
    return 1;
}

/* The SAT's network is up when this machine has an IPv4 interface, other than loopback, up and running. */
static int rede_conectada(void)
{
    struct ifaddrs *lista, *i;
    int ok = 0;
    if (getifaddrs(&lista) != 0) return 0;
    for (i = lista; i; i = i->ifa_next)
        if (i->ifa_addr && i->ifa_addr->sa_family == AF_INET && !(i->ifa_flags & IFF_LOOPBACK)
            && (i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING))
            ok = 1;
    freeifaddrs(lista);
    return ok;
}

/* Fields: 3 serial number, 11 network status, 20 last CF-e stored, 21 last transmission, 25 operation state,
 * 26 environment. The emulated SAT has issued and sent no CF-e. */
int rConsultarStatusEspecifico_SAT_Daruma(const char *pszCampo, char *pszRetornoSAT)
{
    char valor[TAM_RETORNO] = "";
    if (!pszCampo || !pszRetornoSAT) return -99;
    if (!strcmp(pszCampo, "3"))
        snprintf(valor, sizeof valor, "%09lu", (unsigned long)gethostid() % 1000000000UL);
    else if (!strcmp(pszCampo, "11"))
        strcpy(valor, rede_conectada() ? "CONECTADO" : "NAO CONECTADO");
    else if (!strcmp(pszCampo, "20") || !strcmp(pszCampo, "21"))
        strcpy(valor, "NENHUM");
    else if (!strcmp(pszCampo, "25"))
        strcpy(valor, "DESBLOQUEADO");
    else if (!strcmp(pszCampo, "26"))
        strcpy(valor, "HOMOLOGACAO");
    else
        return -99;
    strcpy(pszRetornoSAT, valor);
    return 1;
}
