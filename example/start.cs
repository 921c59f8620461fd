using System;
using UnityEngine;

/// <summary>
/// The start: `dotnet run --project example -- N` plays level N (1 when not given) from typed commands,
/// until the input ends or the game quits.
/// </summary>
public static class start
{
    public static void Main(string[] args)
    {
        var game = new player(true);
        game.Load(args.Length > 0 ? int.Parse(args[0]) : 1);
        Console.WriteLine(player.commands);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            game.Run(line);
        }
    }
}
