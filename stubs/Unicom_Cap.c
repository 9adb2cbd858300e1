/*
 * Stand-in for the camera device's Unicom_Cap.dll, built as libUnicom_Cap.so: ports 0 to 9, one
 * camera each, opened and closed with no picture. The handle of port N is N + 1; a refusal
 * writes its reason into retMsg.
 */
#include <stdint.h>
#include <string.h>

static int opened[10];

int OpenDevice(int port, char *retMsg)
{
    if (port < 0 || port > 9 || opened[port])
    {
        strcpy(retMsg, "端口不可用");
        return -1;
    }
    opened[port] = 1;
    return port + 1;
}

int ZAZCloseDeviceEx(intptr_t handle)
{
    if (handle < 1 || handle > 10 || !opened[handle - 1])
    {
        return -1;
    }
    opened[handle - 1] = 0;
    return 0;
}
