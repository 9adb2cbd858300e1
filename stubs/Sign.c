/*
 * Stand-in for the signature pad's Sign.dll, built as libSign.so; no pad is driven. The pad
 * counts as connected while SIGN_PAD_INPUT names a readable file, and registering the touch
 * callback plays that file, a line at a time: "touch X Y PRESSURE BTN", "key ID" or "status N".
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef struct
{
    char VendorName[56];
    char ProductName[32];
    char DllVersion[12];
    int MonitorBounds[4];
    int pressureLevel;
    int DeviceType;
    unsigned short vendorID;
    unsigned short productID;
    char serial[20];
} DeviceInfo;

typedef struct
{
    int x, y, pressure, btnId;
} TouchInfo;

static void (*statusCallback)(int);
static int (*touchCallback)(TouchInfo);
static int (*keyPressCallback)(int);

static const char *InputFile(void)
{
    const char *path = getenv("SIGN_PAD_INPUT");
    return path != NULL && access(path, R_OK) == 0 ? path : NULL;
}

int GetErrorMessage(int errorCode, char *errorMsg)
{
    strcpy(errorMsg, errorCode == 0 ? "成功" : errorCode == 1 ? "签字板未连接" : "未知错误");
    return 0;
}

int GetDeviceStatus(void)
{
    return InputFile() != NULL;
}

int GetDeviceInfo(DeviceInfo *info)
{
    if (InputFile() == NULL)
    {
        return 1;
    }
    memset(info, 0, sizeof(DeviceInfo));
    strcpy(info->VendorName, "Stand-in");
    strcpy(info->ProductName, "Stand-in signature pad");
    return 0;
}

static void *Play(void *path)
{
    char line[80];
    int a, b, c, d;
    FILE *file = fopen(path, "r");
    while (file != NULL && fgets(line, sizeof(line), file) != NULL)
    {
        usleep(50000);
        if (sscanf(line, "touch %d %d %d %d", &a, &b, &c, &d) == 4 && touchCallback != NULL)
        {
            TouchInfo info = { a, b, c, d };
            touchCallback(info);
        }
        else if (sscanf(line, "key %d", &a) == 1 && keyPressCallback != NULL)
        {
            keyPressCallback(a);
        }
        else if (sscanf(line, "status %d", &a) == 1 && statusCallback != NULL)
        {
            statusCallback(a);
        }
    }
    if (file != NULL)
    {
        fclose(file);
    }
    free(path);
    return NULL;
}

int RegisterTouchInfoCallBack(int (*callback)(TouchInfo))
{
    pthread_t thread;
    const char *path = InputFile();
    touchCallback = callback;
    if (path != NULL && pthread_create(&thread, NULL, Play, strdup(path)) == 0)
    {
        pthread_detach(thread);
    }
    return 0;
}

int UnregisterTouchInfoCallBack(void *callback)
{
    touchCallback = NULL;
    return 0;
}

int RegisterKeyPressCallback(int (*callback)(int))
{
    keyPressCallback = callback;
    return 0;
}

int UnregisterKeyPressCallback(void *callback)
{
    keyPressCallback = NULL;
    return 0;
}

int RegisterDeviceStatusCallBack(void (*callback)(int))
{
    statusCallback = callback;
    return 0;
}

int UnregisterDeviceStatusCallBack(void *callback)
{
    statusCallback = NULL;
    return 0;
}
