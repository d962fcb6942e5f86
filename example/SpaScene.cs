using System;

public static partial class Scenes
{
	static void SpaAndMask () { Console.WriteLine("scene SMS_SpaAndMask is not built yet"); }
}
