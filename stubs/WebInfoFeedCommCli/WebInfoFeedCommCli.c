/*
 * Stands in for WebInfoFeedCommCli.dll, the Windows communication client through which the terminal (046 BriroDor,
 * CCommCliDll.cs) reaches its feed server; the DLL is not here. Built as libWebInfoFeedCommCli.so (BriroDor.csproj)
 * with plain export names; BriroDor.exe.config maps each of the DLL's names (_CommCli@16 ...) to them.
 *
 * What it does, as the callers in 046 use it (CMDITerminalApp.CommCliInterfaceConnection.cs, CMDITerminalApp.CommCliMessagesAndVisualSettings.cs, CMDITerminalApp.ReconnectionAndEventTracker.cs):
 * - InitialiseCommCliExtParameters takes the window handle and the parameter string that GetRegistryValues builds
 *   ("|IPC_DATA_CLI_REMOTE=host:port:0|IPC_PROXY_REMOTE=...|"); the link connects to IPC_DATA_CLI_REMOTE's host and
 *   port (the proxy keys are not used: the link connects directly).
 * - CommCli(OPEN_CONNECTION) starts the connection on a thread and returns 1 (open pending); the caller polls
 *   IsConnectionOpen / IsAnyConnectionOpenPending. CommCli(SEND_INFO) sends what it is given as one frame;
 *   CommCli(CALL_SEND) finds nothing left to send; CommCli(CLOSE_CONNECTION) closes the connection and keeps what
 *   was received for the caller to drain; CommCli(DISCONNECT_COMM_CLI) also forgets it and the initialisation;
 *   CommCli(InitialiseEvent) closes and forgets what was received, keeping the initialisation.
 *   CommCli(CELERITAS_EVENT_ANY) returns 2 while a received frame waits, 0 while the link is open or opening with
 *   nothing waiting, and -1 when the link is closed or dropped (IsConnectionOpen and IsAnyConnectionOpenPending
 *   then give 0).
 * - The receive thread queues each whole frame and posts window message 1125 to the handle for each event (link
 *   opened or failed to open, frame arrived, link dropped); the window's WndProc then polls CommCli and
 *   GetAppMessage hands over one frame (its bytes and length; the category is the application id given at
 *   initialise).
 * Framing, both ways: a 4-byte big-endian length, then that many bytes. To the server go exactly the bytes that
 * SEND_INFO is given; what comes back is handed up unchanged (the caller uncompresses it).
 *
 * Posting 1125 from the receive thread: through Mono's own message queue, with the embedding API of the running
 * `mono` binary (its mono_* symbols; this library is not linked against libmono): the thread enters the root domain
 * with mono_threads_attach_coop, calls System.Windows.Forms.XplatUI.PostMessage(IntPtr, Msg, IntPtr, IntPtr), then
 * the driver's WakeupMain(), and leaves it with mono_threads_detach_coop. The coop calls register the thread once, as
 * a background thread (it does not hold up the program's exit), that a garbage collection suspends like any other:
 * a thread left detached by mono_thread_detach stays known to the runtime in a state it can no longer suspend, and
 * the next collection waits for it for ever. Outside Mono nothing is posted (the mono_* symbols are weak).
 */
#include <errno.h>
#include <fcntl.h>
#include <netdb.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

/* Mono's embedding API: the few calls used, declared here so that no Mono headers are needed. */
typedef struct _MonoDomain MonoDomain;
typedef struct _MonoImage MonoImage;
typedef struct _MonoClass MonoClass;
typedef struct _MonoMethod MonoMethod;
typedef struct _MonoObject MonoObject;
typedef struct _MonoClassField MonoClassField;
typedef struct _MonoVTable MonoVTable;
extern MonoDomain *mono_get_root_domain(void) __attribute__((weak));
extern void *mono_threads_attach_coop(MonoDomain *domain, void **dummy) __attribute__((weak));
extern void mono_threads_detach_coop(void *cookie, void **dummy) __attribute__((weak));
extern MonoImage *mono_image_loaded(const char *name) __attribute__((weak));
extern MonoClass *mono_class_from_name(MonoImage *image, const char *name_space, const char *name) __attribute__((weak));
extern MonoMethod *mono_class_get_method_from_name(MonoClass *klass, const char *name, int param_count) __attribute__((weak));
extern MonoClassField *mono_class_get_field_from_name(MonoClass *klass, const char *name) __attribute__((weak));
extern MonoVTable *mono_class_vtable(MonoDomain *domain, MonoClass *klass) __attribute__((weak));
extern void mono_field_static_get_value(MonoVTable *vt, MonoClassField *field, void *value) __attribute__((weak));
extern MonoClass *mono_object_get_class(MonoObject *obj) __attribute__((weak));
extern MonoObject *mono_runtime_invoke(MonoMethod *method, void *obj, void **params, MonoObject **exc) __attribute__((weak));

/* CCommonConstants.EventTypes (043) */
#define INITIALISE_EVENT 1
#define DISCONNECT_COMM_CLI 2
#define OPEN_CONNECTION 3
#define SEND_INFO 4
#define CALL_SEND 5
#define CLOSE_CONNECTION 6
#define CELERITAS_EVENT_ANY 7

/* the window message that WndProc (CMDITerminalApp.CommCliMessagesAndVisualSettings.cs) answers with GetMessageFromCommCliInterface */
#define WM_COMMCLI_EVENT 1125
/* the callers' text buffers (error and output texts) are 512 bytes */
#define TEXT_BUFFER_LEN 512
#define CONNECT_TIMEOUT_MS 60000
/* a frame longer than this is taken for a broken stream */
#define MAX_FRAME_LEN (64 * 1024 * 1024)

typedef struct tagFrame
{
    struct tagFrame *m_pNext;
    int m_nLen;
    unsigned char m_btData[];
} Frame;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;      /* the state below */
static pthread_mutex_t g_sendLock = PTHREAD_MUTEX_INITIALIZER;  /* one frame at a time on the socket */
static pthread_mutex_t g_postLock = PTHREAD_MUTEX_INITIALIZER;  /* the cached Mono lookups */
static int g_nInitialised;
static intptr_t g_hWnd;
static int g_nAppId;
static char g_strHost[256];
static char g_strPort[32];
static int g_nSocket = -1;
static int g_nOpen;
static int g_nOpenPending;
static int g_nStop;
static int g_nThreadStarted;
static pthread_t g_objThread;
static Frame *g_pFirstFrame;
static Frame *g_pLastFrame;

static void SetText(unsigned char *f_btText, const char *f_strText)
{
    if (f_btText != NULL)
    {
        snprintf((char *)f_btText, TEXT_BUFFER_LEN, "%s", f_strText);
    }
}

/* Posts 1125 to the window through Mono's queue, then wakes the UI thread's X11 loop. */
static void PostEvent(void)
{
    static MonoMethod *s_pPostMessage;
    static MonoClassField *s_pDriverField;
    static MonoClass *s_pXplatUI;
    static MonoMethod *s_pWakeupMain;
    if (mono_get_root_domain == NULL || mono_threads_attach_coop == NULL || mono_runtime_invoke == NULL)
    {
        return;
    }
    MonoDomain *pDomain = mono_get_root_domain();
    if (pDomain == NULL)
    {
        return;
    }
    pthread_mutex_lock(&g_postLock);
    void *pDummy = NULL;
    void *pCookie = mono_threads_attach_coop(pDomain, &pDummy);
    if (s_pXplatUI == NULL)
    {
        MonoImage *pImage = mono_image_loaded("System.Windows.Forms");
        if (pImage != NULL)
        {
            s_pXplatUI = mono_class_from_name(pImage, "System.Windows.Forms", "XplatUI");
        }
        if (s_pXplatUI != NULL)
        {
            s_pPostMessage = mono_class_get_method_from_name(s_pXplatUI, "PostMessage", 4);
            s_pDriverField = mono_class_get_field_from_name(s_pXplatUI, "driver");
        }
    }
    if (s_pPostMessage != NULL)
    {
        pthread_mutex_lock(&g_lock);
        intptr_t hWnd = g_hWnd;
        pthread_mutex_unlock(&g_lock);
        intptr_t wParam = 0;
        intptr_t lParam = 0;
        int32_t nMsg = WM_COMMCLI_EVENT;
        void *arrArgs[4] = { &hWnd, &nMsg, &wParam, &lParam };
        MonoObject *pException = NULL;
        mono_runtime_invoke(s_pPostMessage, NULL, arrArgs, &pException);
        MonoObject *pDriver = NULL;
        if (s_pDriverField != NULL)
        {
            mono_field_static_get_value(mono_class_vtable(pDomain, s_pXplatUI), s_pDriverField, &pDriver);
        }
        if (pDriver != NULL)
        {
            if (s_pWakeupMain == NULL)
            {
                s_pWakeupMain = mono_class_get_method_from_name(mono_object_get_class(pDriver), "WakeupMain", 0);
            }
            if (s_pWakeupMain != NULL)
            {
                mono_runtime_invoke(s_pWakeupMain, pDriver, NULL, &pException);
            }
        }
    }
    if (mono_threads_detach_coop != NULL)
    {
        mono_threads_detach_coop(pCookie, &pDummy);
    }
    pthread_mutex_unlock(&g_postLock);
}

/* Reads exactly f_nLen bytes; 0 when done, -1 when the stream ended or failed. */
static int ReadFull(int f_nSocket, unsigned char *f_btBuffer, int f_nLen)
{
    int nRead = 0;
    while (nRead < f_nLen)
    {
        ssize_t nGot = recv(f_nSocket, f_btBuffer + nRead, (size_t)(f_nLen - nRead), 0);
        if (nGot < 0 && errno == EINTR)
        {
            continue;
        }
        if (nGot <= 0)
        {
            return -1;
        }
        nRead += (int)nGot;
    }
    return 0;
}

static int SendFull(int f_nSocket, const unsigned char *f_btBuffer, int f_nLen)
{
    int nSent = 0;
    while (nSent < f_nLen)
    {
        ssize_t nPut = send(f_nSocket, f_btBuffer + nSent, (size_t)(f_nLen - nSent), MSG_NOSIGNAL);
        if (nPut < 0 && errno == EINTR)
        {
            continue;
        }
        if (nPut <= 0)
        {
            return -1;
        }
        nSent += (int)nPut;
    }
    return 0;
}

static int StopRequested(void)
{
    pthread_mutex_lock(&g_lock);
    int nStop = g_nStop;
    pthread_mutex_unlock(&g_lock);
    return nStop;
}

/* Connects to one address without blocking the stop request for long; the socket, or -1. */
static int ConnectTo(const struct addrinfo *f_pAddress)
{
    int nSocket = socket(f_pAddress->ai_family, f_pAddress->ai_socktype, f_pAddress->ai_protocol);
    if (nSocket < 0)
    {
        return -1;
    }
    int nFlags = fcntl(nSocket, F_GETFL, 0);
    fcntl(nSocket, F_SETFL, nFlags | O_NONBLOCK);
    if (connect(nSocket, f_pAddress->ai_addr, f_pAddress->ai_addrlen) < 0)
    {
        if (errno != EINPROGRESS)
        {
            close(nSocket);
            return -1;
        }
        int nWaited = 0;
        for (;;)
        {
            struct pollfd objPoll = { nSocket, POLLOUT, 0 };
            int nReady = poll(&objPoll, 1, 200);
            if (nReady < 0 && errno != EINTR)
            {
                close(nSocket);
                return -1;
            }
            if (nReady > 0)
            {
                break;
            }
            nWaited += 200;
            if (nWaited >= CONNECT_TIMEOUT_MS || StopRequested())
            {
                close(nSocket);
                return -1;
            }
        }
        int nError = 0;
        socklen_t nErrorLen = sizeof(nError);
        if (getsockopt(nSocket, SOL_SOCKET, SO_ERROR, &nError, &nErrorLen) < 0 || nError != 0)
        {
            close(nSocket);
            return -1;
        }
    }
    fcntl(nSocket, F_SETFL, nFlags & ~O_NONBLOCK);
    return nSocket;
}

/* The link's thread: connects, then queues each frame that arrives, posting 1125 for each event. */
static void *LinkThread(void *f_pArg)
{
    (void)f_pArg;
    struct addrinfo objHints;
    struct addrinfo *pAddresses = NULL;
    int nSocket = -1;
    memset(&objHints, 0, sizeof(objHints));
    objHints.ai_family = AF_UNSPEC;
    objHints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(g_strHost, g_strPort, &objHints, &pAddresses) == 0)
    {
        for (struct addrinfo *pAddress = pAddresses; pAddress != NULL && nSocket < 0 && !StopRequested(); pAddress = pAddress->ai_next)
        {
            nSocket = ConnectTo(pAddress);
        }
        freeaddrinfo(pAddresses);
    }

    pthread_mutex_lock(&g_lock);
    g_nOpenPending = 0;
    if (g_nStop)
    {
        pthread_mutex_unlock(&g_lock);
        if (nSocket >= 0)
        {
            close(nSocket);
        }
        return NULL;
    }
    g_nSocket = nSocket;
    g_nOpen = nSocket >= 0;
    pthread_mutex_unlock(&g_lock);
    PostEvent();
    if (nSocket < 0)
    {
        return NULL;
    }

    for (;;)
    {
        unsigned char btLength[4];
        if (ReadFull(nSocket, btLength, 4) < 0)
        {
            break;
        }
        uint32_t nLen = ((uint32_t)btLength[0] << 24) | ((uint32_t)btLength[1] << 16) | ((uint32_t)btLength[2] << 8) | btLength[3];
        if (nLen > MAX_FRAME_LEN)
        {
            break;
        }
        Frame *pFrame = malloc(sizeof(Frame) + nLen);
        if (pFrame == NULL)
        {
            break;
        }
        pFrame->m_pNext = NULL;
        pFrame->m_nLen = (int)nLen;
        if (ReadFull(nSocket, pFrame->m_btData, (int)nLen) < 0)
        {
            free(pFrame);
            break;
        }
        pthread_mutex_lock(&g_lock);
        if (g_pLastFrame != NULL)
        {
            g_pLastFrame->m_pNext = pFrame;
        }
        else
        {
            g_pFirstFrame = pFrame;
        }
        g_pLastFrame = pFrame;
        pthread_mutex_unlock(&g_lock);
        PostEvent();
    }

    pthread_mutex_lock(&g_lock);
    int nStopped = g_nStop;
    g_nOpen = 0;
    pthread_mutex_unlock(&g_lock);
    if (!nStopped)
    {
        /* dropped by the server or the network */
        PostEvent();
    }
    return NULL;
}

/* Closes the link and waits for its thread; what was received stays queued. Runs on the caller's thread. */
static void CloseLink(void)
{
    pthread_mutex_lock(&g_lock);
    g_nStop = 1;
    if (g_nSocket >= 0)
    {
        shutdown(g_nSocket, SHUT_RDWR);
    }
    int nStarted = g_nThreadStarted;
    g_nThreadStarted = 0;
    pthread_mutex_unlock(&g_lock);
    if (nStarted)
    {
        pthread_join(g_objThread, NULL);
    }
    pthread_mutex_lock(&g_lock);
    if (g_nSocket >= 0)
    {
        close(g_nSocket);
    }
    g_nSocket = -1;
    g_nOpen = 0;
    g_nOpenPending = 0;
    pthread_mutex_unlock(&g_lock);
}

static void ClearFrames(void)
{
    pthread_mutex_lock(&g_lock);
    while (g_pFirstFrame != NULL)
    {
        Frame *pNext = g_pFirstFrame->m_pNext;
        free(g_pFirstFrame);
        g_pFirstFrame = pNext;
    }
    g_pLastFrame = NULL;
    pthread_mutex_unlock(&g_lock);
}

short IsRASVersion(void)
{
    /* a TCP link, not a dial-up (RAS) one */
    return 0;
}

short IsUDPVersion(void)
{
    /* TCP, not UDP */
    return 0;
}

short IsConnectionOpen(void)
{
    pthread_mutex_lock(&g_lock);
    short nOpen = (short)(g_nOpen ? 1 : 0);
    pthread_mutex_unlock(&g_lock);
    return nOpen;
}

short IsAnyConnectionOpenPending(void)
{
    pthread_mutex_lock(&g_lock);
    short nPending = (short)(g_nOpenPending ? 1 : 0);
    pthread_mutex_unlock(&g_lock);
    return nPending;
}

short IsAnyMessagePending(void)
{
    pthread_mutex_lock(&g_lock);
    short nPending = (short)(g_pFirstFrame != NULL ? 1 : 0);
    pthread_mutex_unlock(&g_lock);
    return nPending;
}

short IsAnySendPending(void)
{
    /* SEND_INFO sends the whole frame before it returns */
    return 0;
}

/* Windows reads these parameters from a registry key; there is no registry here: the caller is told to use
   InitialiseCommCliExtParameters, which takes them as a string (046 calls only that one). */
short InitialiseCommCli(intptr_t f_hWnd, const char *f_strRegistryKey, int f_nAppId, unsigned char *f_btErrMsg)
{
    (void)f_hWnd;
    (void)f_strRegistryKey;
    (void)f_nAppId;
    SetText(f_btErrMsg, "No registry to read the parameters from: use InitialiseCommCliExtParameters");
    return -1;
}

short InitialiseCommCliExtParameters(intptr_t f_hWnd, const char *f_strParameters, const char *f_strAppPath,
                                     const char *f_strReserved, int f_nAppId, unsigned char *f_btErrMsg)
{
    (void)f_strAppPath;
    (void)f_strReserved;
    static const char s_strKey[] = "IPC_DATA_CLI_REMOTE=";
    const char *pValue = f_strParameters != NULL ? strstr(f_strParameters, s_strKey) : NULL;
    if (pValue == NULL)
    {
        SetText(f_btErrMsg, "IPC_DATA_CLI_REMOTE missing from the parameters");
        return -1;
    }
    pValue += sizeof(s_strKey) - 1;
    /* the value runs to the next '|'; of a list of addresses the first is taken */
    size_t nLen = strcspn(pValue, "|,; ");
    char strRemote[sizeof(g_strHost) + sizeof(g_strPort)];
    if (nLen == 0 || nLen >= sizeof(strRemote))
    {
        SetText(f_btErrMsg, "IPC_DATA_CLI_REMOTE is not host:port");
        return -1;
    }
    memcpy(strRemote, pValue, nLen);
    strRemote[nLen] = '\0';
    /* host:port, or host:port:flag as the network settings (ClientConfiguration.xml) write the addresses */
    char *pColon = strchr(strRemote, ':');
    if (pColon != NULL)
    {
        pColon[strcspn(pColon + 1, ":") + 1] = '\0';
    }
    if (pColon == NULL || pColon == strRemote || pColon[1] == '\0' || (size_t)(pColon - strRemote) >= sizeof(g_strHost)
        || strlen(pColon + 1) >= sizeof(g_strPort))
    {
        SetText(f_btErrMsg, "IPC_DATA_CLI_REMOTE is not host:port");
        return -1;
    }
    *pColon = '\0';

    CloseLink();
    ClearFrames();
    pthread_mutex_lock(&g_lock);
    memcpy(g_strHost, strRemote, (size_t)(pColon - strRemote) + 1);
    memcpy(g_strPort, pColon + 1, strlen(pColon + 1) + 1);
    g_hWnd = f_hWnd;
    g_nAppId = f_nAppId;
    g_nInitialised = 1;
    pthread_mutex_unlock(&g_lock);
    SetText(f_btErrMsg, "");
    return 0;
}

short CommCli(int f_nCommand, unsigned char *f_btInput, unsigned char *f_btOutput, int f_nInputLen)
{
    switch (f_nCommand)
    {
    case INITIALISE_EVENT:
        CloseLink();
        ClearFrames();
        SetText(f_btOutput, "");
        return 0;
    case DISCONNECT_COMM_CLI:
        CloseLink();
        ClearFrames();
        pthread_mutex_lock(&g_lock);
        g_nInitialised = 0;
        pthread_mutex_unlock(&g_lock);
        SetText(f_btOutput, "");
        return 0;
    case OPEN_CONNECTION:
    {
        pthread_mutex_lock(&g_lock);
        int nInitialised = g_nInitialised;
        int nOpen = g_nOpen;
        int nPending = g_nOpenPending;
        pthread_mutex_unlock(&g_lock);
        if (!nInitialised)
        {
            SetText(f_btOutput, "Not initialised (OPEN_CONNECTION)");
            return -1;
        }
        if (nOpen)
        {
            SetText(f_btOutput, "Connection open");
            return 0;
        }
        if (nPending)
        {
            SetText(f_btOutput, "Connection open pending");
            return 1;
        }
        /* a link that dropped: its thread has ended; join it and close its socket */
        CloseLink();
        pthread_mutex_lock(&g_lock);
        g_nStop = 0;
        g_nOpenPending = 1;
        int nCreated = pthread_create(&g_objThread, NULL, LinkThread, NULL);
        g_nThreadStarted = nCreated == 0;
        if (nCreated != 0)
        {
            g_nOpenPending = 0;
        }
        pthread_mutex_unlock(&g_lock);
        if (nCreated != 0)
        {
            SetText(f_btOutput, "Could not start the connection (OPEN_CONNECTION)");
            return -1;
        }
        SetText(f_btOutput, "Connection open pending");
        return 1;
    }
    case SEND_INFO:
    {
        if (f_btInput == NULL || f_nInputLen <= 0)
        {
            SetText(f_btOutput, "Nothing to send (SEND_INFO)");
            return -1;
        }
        pthread_mutex_lock(&g_lock);
        int nSocket = g_nOpen ? g_nSocket : -1;
        pthread_mutex_unlock(&g_lock);
        if (nSocket < 0)
        {
            SetText(f_btOutput, "Connection not open (SEND_INFO)");
            return -1;
        }
        unsigned char btLength[4] = { (unsigned char)(f_nInputLen >> 24), (unsigned char)(f_nInputLen >> 16),
                                      (unsigned char)(f_nInputLen >> 8), (unsigned char)f_nInputLen };
        pthread_mutex_lock(&g_sendLock);
        int nResult = SendFull(nSocket, btLength, 4) == 0 ? SendFull(nSocket, f_btInput, f_nInputLen) : -1;
        pthread_mutex_unlock(&g_sendLock);
        if (nResult < 0)
        {
            /* the link is broken: the receive thread sees it end and posts the drop */
            pthread_mutex_lock(&g_lock);
            g_nOpen = 0;
            pthread_mutex_unlock(&g_lock);
            shutdown(nSocket, SHUT_RDWR);
            SetText(f_btOutput, "Send failed, connection closed (SEND_INFO)");
            return -1;
        }
        SetText(f_btOutput, "");
        return 0;
    }
    case CALL_SEND:
        if (!IsConnectionOpen())
        {
            SetText(f_btOutput, "Connection not open (CALL_SEND)");
            return -1;
        }
        SetText(f_btOutput, "");
        return 0;
    case CLOSE_CONNECTION:
        CloseLink();
        SetText(f_btOutput, "");
        return 0;
    case CELERITAS_EVENT_ANY:
    {
        pthread_mutex_lock(&g_lock);
        short nResult = g_pFirstFrame != NULL ? 2 : (g_nOpen || g_nOpenPending) ? 0 : -1;
        pthread_mutex_unlock(&g_lock);
        SetText(f_btOutput, nResult == -1 ? "Connection not open" : "");
        return nResult;
    }
    default:
        SetText(f_btOutput, "Unknown command (CommCli)");
        return -1;
    }
}

short GetAppMessage(unsigned char *f_btMsg, int f_nMaxMsgLen, int *f_pnMsgLen, short *f_pnMsgCategory, unsigned char *f_btErrMsg)
{
    pthread_mutex_lock(&g_lock);
    Frame *pFrame = g_pFirstFrame;
    if (pFrame != NULL)
    {
        g_pFirstFrame = pFrame->m_pNext;
        if (g_pFirstFrame == NULL)
        {
            g_pLastFrame = NULL;
        }
    }
    short nAppId = (short)g_nAppId;
    pthread_mutex_unlock(&g_lock);
    if (pFrame == NULL)
    {
        SetText(f_btErrMsg, "No message pending (GetAppMessage)");
        return -1;
    }
    if (pFrame->m_nLen > f_nMaxMsgLen || f_btMsg == NULL)
    {
        /* dropped, so that the callers' drain loops move on */
        SetText(f_btErrMsg, "Message longer than the buffer, dropped (GetAppMessage)");
        free(pFrame);
        return -1;
    }
    memcpy(f_btMsg, pFrame->m_btData, (size_t)pFrame->m_nLen);
    if (f_pnMsgLen != NULL)
    {
        *f_pnMsgLen = pFrame->m_nLen;
    }
    if (f_pnMsgCategory != NULL)
    {
        *f_pnMsgCategory = nAppId;
    }
    free(pFrame);
    SetText(f_btErrMsg, "");
    return 0;
}
