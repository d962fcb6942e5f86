// Starts the game at build index 0 and plays it by the commands on standard input, or in the file named.
using System;
using System.IO;

public static class Program
{
	public static void Main (string[] args)
	{
		Host.Start();
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		for (string line; (line = input.ReadLine()) != null; ) Host.Run(line);
	}
}
