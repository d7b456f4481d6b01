/*
 * Stand-in for FKAttend.dll, the models A/B device SDK (a native Windows library). It holds only
 * the entry points that Attendance Connector runs: a handle is an open TCP connection to the
 * attendance device stand-in (stubs/StandIns), which answers each command line with one line.
 * Built with gcc into libFKAttend.so beside AttendanceConnector.exe.
 */
#include <arpa/inet.h>
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define MAX_HANDLES 64

/* Handle n is sockets[n - 1]; 0 marks a free slot. */
static int sockets[MAX_HANDLES];

static int socket_of(int handle)
{
    return handle > 0 && handle <= MAX_HANDLES ? sockets[handle - 1] : 0;
}

/* Connects within anTimeOut milliseconds; returns a positive handle, or minus the errno. */
int FK_ConnectNet(int anMachineNo, const char *astrIpAddress, int anNetPort, int anTimeOut,
                  int anProtocolType, int anNetPassword, int anLicense)
{
    struct sockaddr_in address = { 0 };
    struct timeval timeout = { anTimeOut / 1000, anTimeOut % 1000 * 1000 };
    address.sin_family = AF_INET;
    address.sin_port = htons(anNetPort);
    if (inet_pton(AF_INET, astrIpAddress, &address.sin_addr) != 1)
        return -EINVAL;

    int fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0)
        return -errno;
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &timeout, sizeof timeout);
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof timeout);
    if (connect(fd, (struct sockaddr *)&address, sizeof address) != 0) {
        int error = errno;
        close(fd);
        return -error;
    }
    for (int i = 0; i < MAX_HANDLES; i++) {
        if (sockets[i] == 0) {
            sockets[i] = fd;
            return i + 1;
        }
    }
    close(fd);
    return -EMFILE;
}

/* Disables (0) or enables (1) the device; returns 1 when the device answers OK, else 0. */
int FK_EnableDevice(int anHandleIndex, unsigned char anEnableFlag)
{
    int fd = socket_of(anHandleIndex);
    char line[64];
    int length = snprintf(line, sizeof line, "ENABLE\t%d\n", anEnableFlag);
    if (fd == 0 || send(fd, line, length, MSG_NOSIGNAL) != length)
        return 0;

    int received = 0;
    while (received < (int)sizeof line - 1 && recv(fd, line + received, 1, 0) == 1 && line[received] != '\n')
        received++;
    return received >= 2 && strncmp(line, "OK", 2) == 0;
}

void FK_DisConnect(int anHandleIndex)
{
    int fd = socket_of(anHandleIndex);
    if (fd != 0) {
        close(fd);
        sockets[anHandleIndex - 1] = 0;
    }
}
