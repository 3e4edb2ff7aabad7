// Stand-in for the phone's share sheet: prints what would be shared.
using System;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Console.WriteLine("[share] " + title + " " + url); }
}
