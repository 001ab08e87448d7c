// Stand-in for the share/exit SDK, which can't be had here: it prints what was asked and keeps the
// last call, so that a run or a test can read it.
using System;

public static class EasySDK
{
	public static string lastCall;

	public static void CallShare(string text)
	{
		lastCall = "share: " + text;
		Console.WriteLine("EasySDK " + lastCall);
	}

	public static void CallExit()
	{
		lastCall = "exit";
		Console.WriteLine("EasySDK " + lastCall);
	}
}
