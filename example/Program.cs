/*
 * Starts the menu scene and reads the host's commands from standard input until quit or its end,
 * printing the log and a state line after each.
 */
using System;

public static class Program
{
	public static void Main()
	{
		SceneBuilder.Load();
		Console.WriteLine(Host.State());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.WriteLine("> " + line);
			try
			{
				Host.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("Exception: " + e.Message);
			}
			Console.WriteLine(Host.State());
		}
	}
}
