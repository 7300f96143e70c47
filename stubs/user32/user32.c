/*
 * Stand-in for Windows' keyboard-hook API (user32), for running clipclear21 under Mono on X11.
 * Only the four functions that src/Core/KeyboardHook.cs imports. Key presses come from the
 * running X display through the X RECORD extension, on a thread of the hook's own.
 */
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/record.h>
#include <poll.h>
#include <pthread.h>
#include <semaphore.h>

#define HC_ACTION 0
#define WM_KEYDOWN 0x0100
#define VK_CONTROL 17

typedef struct { int vkCode, scanCode, flags, time, extraInfo; } KeyboardHookStruct;
typedef int (*HookProcedure)(int code, int wParam, KeyboardHookStruct *lParam);

static HookProcedure hookProcedure;
static pthread_t hookThread;
static sem_t started;
static volatile int running, stopping, keyHeld[256];
static Display *control, *dataDisplay;

/* Windows の仮想キーコード: 英字は大文字の ASCII、Ctrl は 17。
   記録中の dataDisplay はロックされているので、control で引く */
static int VirtualKey(int keycode)
{
	KeySym sym = XkbKeycodeToKeysym(control, keycode, 0, 0);
	if (sym >= XK_a && sym <= XK_z) return (int)(sym - XK_a + 'A');
	if (sym == XK_Control_L || sym == XK_Control_R) return VK_CONTROL;
	return 0;
}

static void OnRecord(XPointer closure, XRecordInterceptData *data)
{
	if (data->category == XRecordStartOfData) {
		running = 1;
		sem_post(&started);
	}
	if (data->category == XRecordFromServer) {
		int type = data->data[0] & 0x7f, vk = VirtualKey(data->data[1]);
		KeyboardHookStruct msg = { vk, data->data[1], 0, (int)data->server_time, 0 };
		keyHeld[vk] = type == KeyPress;
		if (type == KeyPress && hookProcedure)
			hookProcedure(HC_ACTION, WM_KEYDOWN, &msg);
	}
	XRecordFreeData(data);
}

static void *Watch(void *unused)
{
	XRecordRange *range = XRecordAllocRange();
	XRecordClientSpec clients = XRecordAllClients;
	XRecordContext context = 0;
	control = XOpenDisplay(NULL);
	dataDisplay = XOpenDisplay(NULL);
	if (control && dataDisplay && range) {
		range->device_events.first = KeyPress;
		range->device_events.last = KeyRelease;
		context = XRecordCreateContext(control, 0, &clients, 1, &range, 1);
		XSync(control, False);
	}
	/* 記録が始まったら (XRecordStartOfData、ふつうは XRecordEnableContextAsync の中で届く) SetWindowsHookEx に戻る */
	if (!context || !XRecordEnableContextAsync(dataDisplay, context, OnRecord, NULL)) {
		stopping = 1;
		sem_post(&started);
	}
	while (!stopping) {
		struct pollfd fd = { ConnectionNumber(dataDisplay), POLLIN, 0 };
		poll(&fd, 1, 50);
		XRecordProcessReplies(dataDisplay);
	}
	if (context) {
		XRecordDisableContext(control, context);
		XRecordFreeContext(control, context);
		XSync(control, False);
	}
	if (range) XFree(range);
	if (dataDisplay) XCloseDisplay(dataDisplay);
	if (control) XCloseDisplay(control);
	control = dataDisplay = NULL;
	return NULL;
}

int UnhookWindowsHookEx(int hook)
{
	if (!hookThread)
		return 0;
	stopping = 1;
	pthread_join(hookThread, NULL);
	hookThread = 0;
	running = 0;
	return 1;
}

/* 監視スレッドは一つだけ: 二度目の呼び出しはプロシージャを差し替えて同じハンドルを返す */
int SetWindowsHookEx(int idHook, HookProcedure procedure, int module, int threadId)
{
	hookProcedure = procedure;
	if (hookThread)
		return 1;
	stopping = 0;
	sem_init(&started, 0, 0);
	if (pthread_create(&hookThread, NULL, Watch, NULL) != 0)
		return hookThread = 0;
	sem_wait(&started);
	if (!running)
		UnhookWindowsHookEx(1);
	return running;
}

short GetAsyncKeyState(int vk)
{
	return vk >= 0 && vk < 256 && keyHeld[vk] ? (short)0x8000 : 0;
}

int CallNextHookEx(int hook, int code, int wParam, KeyboardHookStruct *lParam)
{
	return 0;
}
