// The start, in place of Unity's player: loads BootScene as Unity loads the first scene, runs the
// stand-in's frames, then reads commands from standard input, one a line: tap NAME, wait SECONDS,
// pause, look, quit. PlayerPrefs live in PlayerPrefs.txt in the current folder.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

static class Player
{
    const string PrefsFile = "PlayerPrefs.txt";
    // After a command: a second of game time, then on while anything is pending, 60 s at most.
    const double SettleTime = 1;
    const double MaxSettleTime = 60;

    static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        PlayerPrefs.Load(PrefsFile);
        Engine.LoadScene("BootScene");
        RunWhilePending();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line);
            var parts = line.Split(' ', 2);
            var argument = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            switch (parts[0])
            {
                case "tap":
                    Engine.Tap(argument);
                    break;
                case "wait":
                    RunFor(double.Parse(argument, CultureInfo.InvariantCulture));
                    break;
                case "pause":
                    Engine.Pause(true);
                    Engine.Pause(false);
                    break;
                case "look":
                    Engine.Look();
                    break;
                case "quit":
                    PlayerPrefs.Save(PrefsFile);
                    return;
                default:
                    Console.WriteLine("commands: tap NAME, wait SECONDS, pause, look, quit");
                    break;
            }
            RunFor(SettleTime);
            RunWhilePending();
        }
        PlayerPrefs.Save(PrefsFile);
    }

    static void RunFor(double seconds)
    {
        var end = Engine.now + seconds;
        while (!Engine.Due(end))
        {
            Engine.Frame();
        }
    }

    static void RunWhilePending()
    {
        var start = Engine.now;
        while (Engine.Pending && Engine.now - start < MaxSettleTime)
        {
            Engine.Frame();
        }
    }
}
