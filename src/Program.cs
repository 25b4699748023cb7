using System;
using System.Windows.Forms;

namespace Mousometro
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
