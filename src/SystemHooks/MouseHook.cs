/*
 * Installs a system-wide low-level mouse hook and raises MouseMove with screen coordinates for one
 * message value only, then passes every event on to the next hook. Install must run before events
 * arrive, and Uninstall releases the handle that Install stored.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Mousometro.SystemHooks
{
	/// <summary>
	/// Global low-level mouse hook: raises MouseMove with the pointer's screen position.
	/// </summary>
	public class MouseHook
	{
		delegate IntPtr HookProc(int code, IntPtr wParam, ref Point point);

		[DllImport("user32.dll")]
		static extern IntPtr SetWindowsHookEx(HookTypes hookType, HookProc proc, IntPtr module, uint threadId);
		[DllImport("user32.dll")]
		static extern bool UnhookWindowsHookEx(IntPtr hook);
		[DllImport("user32.dll")]
		static extern IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr wParam, ref Point point);

		HookProc m_Proc;
		IntPtr m_Hook;

		public event Action<int, int> MouseMove;

		public void Install()
		{
			// The delegate is held in a field so it stays alive while native code calls it.
			m_Proc = Proc;
			m_Hook = SetWindowsHookEx(HookTypes.WH_MouseLL, m_Proc, Marshal.GetHINSTANCE(typeof(MouseHook).Module), 0);
		}

		public void Uninstall()
		{
			UnhookWindowsHookEx(m_Hook);
		}

		IntPtr Proc(int code, IntPtr wParam, ref Point point)
		{
			if(wParam == (IntPtr)0x0200 && MouseMove != null)
			{
				MouseMove(point.X, point.Y);
			}
			return CallNextHookEx(m_Hook, code, wParam, ref point);
		}
	}
}
