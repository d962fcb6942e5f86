using System;

public static partial class Scenes
{
	static void Makeup () { Console.WriteLine("scene SMS_Makeup is not built yet"); }
}
