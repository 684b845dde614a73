// The example: starts the game's race, the rewards SDK or the device SDK on the stand-ins.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		switch (args.Length > 0 ? args[0] : "")
		{
			case "race" when args.Length == 4:
				return Race.Run(args[1], int.Parse(args[2]), args[3], Console.WriteLine);
		}
		Console.Error.WriteLine("usage: race TRACK CAR TIME | rewards POINTS EMAIL | device");
		return 2;
	}
}
