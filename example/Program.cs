// The example: starts the game's race, the rewards SDK or the device SDK on the stand-ins.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		switch (args.Length > 0 ? args[0] : "")
		{
			case "race" when args.Length == 4 && int.TryParse(args[2], out int car) && car >= 0 && car <= 4:
				return Race.Run(args[1], car, args[3], Console.WriteLine);
			case "rewards" when args.Length == 3:
				return Rewards.Run(args[1], args[2], Console.WriteLine);
			case "device":
				return Device.Run(Console.WriteLine);
		}
		Console.Error.WriteLine("usage: race TRACK CAR TIME | rewards POINTS EMAIL | device");
		return 2;
	}
}
