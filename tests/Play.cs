using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// Plays the game through the text-mode player, as a person at the keyboard would: one process a
// launch, in a folder of its own that keeps PlayerPrefs.txt between launches.
sealed class Play
{
    public readonly string Folder = Directory.CreateTempSubdirectory("program-tests-").FullName;
    public string Language = "ja_JP.UTF-8";

    string PrefsFile
    {
        get { return Path.Combine(Folder, "PlayerPrefs.txt"); }
    }

    // Saved progress to start from, as "key=value" lines.
    public Play Saved(params string[] prefs)
    {
        File.WriteAllLines(PrefsFile, prefs);
        return this;
    }

    public Dictionary<string, int> Prefs()
    {
        return File.ReadAllLines(PrefsFile).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
    }

    // One launch with these commands; what it printed. A script's exception fails the test.
    public string Run(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
        {
            WorkingDirectory = Folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.Environment["LANG"] = Language;
        start.Environment["LC_ALL"] = Language;
        using var process = Process.Start(start);
        var output = process.StandardOutput.ReadToEndAsync();
        foreach (var command in commands)
        {
            process.StandardInput.WriteLine(command);
        }
        process.StandardInput.Close();
        Assert.True(process.WaitForExit(120000), "the player did not finish");
        var text = output.Result;
        Assert.DoesNotContain("Exception:", text);
        return text;
    }

    // One launch that continues the saved game from the title.
    public string Game(params string[] commands)
    {
        return Run(new[] { "tap ButtonContinue" }.Concat(commands).ToArray());
    }

    // The output after the last command that starts with this text.
    public static string After(string output, string command)
    {
        return output.Substring(output.LastIndexOf("> " + command, StringComparison.Ordinal));
    }

    // What each "look" printed, in order.
    public static List<string> Looks(string output)
    {
        return output.Split("> ").Where(part => part.StartsWith("look\n")).ToList();
    }

    // The room shown in a look.
    public static string Room(string look)
    {
        var at = look.IndexOf("(Clone)", look.IndexOf("\nRoom\n", StringComparison.Ordinal), StringComparison.Ordinal);
        return look.Substring(look.LastIndexOf(' ', at) + 1, at - look.LastIndexOf(' ', at) - 1);
    }
}
