/* Stand-in for Windows' IPHLPAPI.dll and ws2_32.dll (whose inet_addr is the C library's). */
#include <arpa/inet.h>
#include <stdio.h>
#include <unistd.h>

int SendARP(unsigned dest, unsigned src, unsigned char *mac, unsigned *len)
{
    struct sockaddr_in to = { AF_INET, htons(9), { dest } };
    int fd = socket(AF_INET, SOCK_DGRAM, 0);
    sendto(fd, "", 0, 0, (struct sockaddr *)&to, sizeof to);
    close(fd);
    for (int i = 0; i < 10; i++)
    {
        char line[256], ip[64], hw[64];
        unsigned flags;
        FILE *f = fopen("/proc/net/arp", "r");
        while (fgets(line, sizeof line, f))
        {
            if (sscanf(line, "%63s %*s %x %63s", ip, &flags, hw) == 3 && (flags & 2) && inet_addr(ip) == dest
                && sscanf(hw, "%hhx:%hhx:%hhx:%hhx:%hhx:%hhx", mac, mac + 1, mac + 2, mac + 3, mac + 4, mac + 5) == 6)
            {
                fclose(f);
                *len = 6;
                return 0;
            }
        }
        fclose(f);
        usleep(100000);
    }
    return 67; /* ERROR_BAD_NET_NAME */
}
