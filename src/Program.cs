/*
 * Connects the global mouse hook to the window's AddPosition, runs the window, and removes the
 * hook once it closes.
 */
using System;
using System.Windows.Forms;
using Mousometro.SystemHooks;

namespace Mousometro
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			MainForm form = new MainForm();
			MouseHook hook = new MouseHook();
			hook.MouseMove += form.AddPosition;
			hook.Install();
			Application.Run(form);
			hook.Uninstall();
		}
	}
}
