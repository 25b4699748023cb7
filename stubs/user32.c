/* Stand-in for the three user32 calls that MouseHook makes, for Linux, where Windows' hook
   service is not: a thread polls the X pointer and hands each move to the hook procedure. */
#include <X11/Xlib.h>
#include <pthread.h>
#include <unistd.h>

typedef long (*HookProc)(int code, unsigned long wParam, int *point);

static HookProc m_Proc;
static volatile int m_Running;
static pthread_t m_Thread;

static void *Poll(void *unused)
{
	Display *display = XOpenDisplay(NULL);
	Window root, child;
	int point[2], last[2] = { -1, -1 }, windowX, windowY;
	unsigned int mask;

	while(m_Running)
	{
		XQueryPointer(display, DefaultRootWindow(display), &root, &child, &point[0], &point[1], &windowX, &windowY, &mask);
		if(point[0] != last[0] || point[1] != last[1])
		{
			last[0] = point[0];
			last[1] = point[1];
			m_Proc(0, 0x0200, point);
		}
		usleep(10000);
	}
	XCloseDisplay(display);
	return NULL;
}

void *SetWindowsHookEx(int hookType, HookProc proc, void *module, unsigned int threadId)
{
	m_Proc = proc;
	m_Running = 1;
	pthread_create(&m_Thread, NULL, Poll, NULL);
	return &m_Thread;
}

int UnhookWindowsHookEx(void *hook)
{
	m_Running = 0;
	pthread_join(m_Thread, NULL);
	return 1;
}

long CallNextHookEx(void *hook, int code, unsigned long wParam, int *point)
{
	return 0;
}
