namespace Mousometro.SystemHooks
{
	/// <summary>
	/// Hook kinds. Every value except WH_None is the matching Win32 hook-type number.
	/// </summary>
	public enum HookTypes : int
	{
		WH_None = -100,
		WH_Keyboard = 2,
		WH_Mouse = 7,
		WH_Hardware = 8,
		WH_Shell = 10,
		WH_KeyboardLL = 13,
		WH_MouseLL = 14
	}
}
