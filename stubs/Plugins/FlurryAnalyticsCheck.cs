// Stand-in for the Flurry analytics wrapper: it prints the sessions it is told of and sends nothing.
using System;

public class FlurryAnalyticsCheck
{
	public static void StartFlurry (string name) { Console.WriteLine("flurry: start " + name); }
	public static void EndSessionFlurry () { Console.WriteLine("flurry: end session"); }
}
