// The example: plays Unity's part for the game's scripts. It starts in the first scene and reads
// one command a line from standard input, or from the file given as its argument.
using System;
using System.IO;

public static class Program
{
	public static int Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Host.Boot();
		string line;
		while ((line = input.ReadLine()) != null)
		{
			if (line.Trim() == "" || line.TrimStart().StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			try { Host.Execute(line); }
			catch (Exception e) { Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message); }
		}
		return 0;
	}
}
