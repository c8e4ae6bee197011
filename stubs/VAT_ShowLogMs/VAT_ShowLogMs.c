/* Stand-in for VAT_ShowLogMs.dll, the library through which the print manager (LogManager.cs)
 * feeds the log viewer (Form_Log). Each SendLogMessage(head, text) goes over TCP to the viewer on
 * 127.0.0.1 port 23455 as head + "XQMapleLark" + text + "HTTonEnd". Without a viewer the message
 * is dropped, and the next message tries to connect again. Built as libVAT_ShowLogMs.so next to
 * the program. */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int sock = -1;

/* connects when not connected; call with the lock held */
static void connectViewer(void)
{
    struct sockaddr_in addr;
    if (sock >= 0)
        return;
    sock = socket(AF_INET, SOCK_STREAM, 0);
    if (sock < 0)
        return;
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(23455);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (connect(sock, (struct sockaddr *)&addr, sizeof addr) != 0) {
        close(sock);
        sock = -1;
    }
}

static int sendAll(const char *s)
{
    size_t n = strlen(s);
    while (n > 0) {
        ssize_t k = send(sock, s, n, MSG_NOSIGNAL);
        if (k <= 0)
            return -1;
        s += k;
        n -= (size_t)k;
    }
    return 0;
}

void Init_ShowLog(void)
{
    pthread_mutex_lock(&lock);
    connectViewer();
    pthread_mutex_unlock(&lock);
}

void SendLogMessage(const char *head, const char *msg)
{
    pthread_mutex_lock(&lock);
    connectViewer();
    if (sock >= 0 && (sendAll(head ? head : "") || sendAll("XQMapleLark") || sendAll(msg ? msg : "") || sendAll("HTTonEnd"))) {
        close(sock);
        sock = -1;
    }
    pthread_mutex_unlock(&lock);
}

void Release_ShowLog(void)
{
    pthread_mutex_lock(&lock);
    if (sock >= 0)
        close(sock);
    sock = -1;
    pthread_mutex_unlock(&lock);
}
