/*
 * Installs a system-wide low-level keyboard hook (thread id 0) that watches for the V key while
 * Control is held and records this in a flag for the form's poll timer to pick up. InstallHook
 * keeps the callback delegate in a static field and stores the returned handle. HookCallback
 * inspects each event and passes it down the hook chain. UninstallHook releases the handle only
 * when one was obtained. CtrlPressed is shared state: it is set here, then read and reset by
 * MainForm.
 */
using System;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClipClear.Core
{
	internal static class KeyboardHook
	{
		private const int HC_ACTION = 0;
		public const int VkControl = 17;
		private const int WH_KEYBOARD_LL = 13;
		/// <summary>
		/// Zero means no hook was obtained; IsHook and UninstallHook rely on this.
		/// </summary>
		public static int HookHandle;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		private static HookProcedure hookProcedure;

		[DllImport("user32", SetLastError = true)]
		public static extern int UnhookWindowsHookEx(int hhk);

		[DllImport("user32", SetLastError = true)]
 		public static extern int SetWindowsHookEx(int idHook, HookProcedure lpfn, int hMod, int dwThreadId);
		[DllImport("user32", SetLastError = true)]
 		private static extern short GetAsyncKeyState(int vKey);

		[DllImport("user32", SetLastError = true)]
 		private static extern int CallNextHookEx(int hhk, int nCode, int wParam, ref KeyboardHookStruct lParam); // CallNextHookEx はコールチェーンの次のフックプロシージャを呼び出します //
		/// <summary>
		/// Set by the hook when Ctrl+V is seen; MainForm's poll timer clears it after acting on it.
		/// </summary>
		public static bool CtrlPressed = false;

		public static bool CheckControlPaste(ref KeyboardHookStruct msg)
		{
			if (msg.VkCode == Microsoft.VisualBasic.Strings.Asc("V"))
			{
				// The high bit (32768) of GetAsyncKeyState is set while Control is down at the
				// moment the V event arrives.
				if ((GetAsyncKeyState(VkControl) & 32768) != 0)
				{
					CtrlPressed = true;
				}
			}
			// Returns false in every case, so HookCallback never swallows the key and always
			// forwards it with CallNextHookEx.
			return false;
		}

        public static int HookCallback(int Code, int wParam, ref KeyboardHookStruct lParam)
		{
			if (Code == HC_ACTION)
			{
				if (CheckControlPaste(ref lParam))
					return 1;
			}
			return CallNextHookEx(HookHandle, Code, wParam, ref lParam);
		}

        public static void InstallHook()
        {
            // フックプロシージャはデリゲートで実装する(GCで回収されないようにメンバにしておく）
            hookProcedure = new HookProcedure(HookCallback);
            // キーボードフック作成
            HookHandle = SetWindowsHookEx(WH_KEYBOARD_LL, hookProcedure, Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0]).ToInt32(), 0);
        }

		public static void UninstallHook()
		{
			if (IsHook())
			{
				UnhookWindowsHookEx(HookHandle);
			}
		}

		private static bool IsHook()
		{
			return HookHandle != 0;
		}

		public struct KeyboardHookStruct
		{
			public int VkCode;
			public int ScanCode;
			public int Flags;
			public int Time;
			public int ExtraInfo;
		}
		public delegate int HookProcedure(int Code, int wParam, ref KeyboardHookStruct lParam);
	}
}
