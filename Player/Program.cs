// The start: `dotnet run --project Player [--save DIR] [--log]` opens the first scene, then reads one command per line.
using System;
using UnityEngine;

string saveDir = null;
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--save" && i + 1 < args.Length) saveDir = args[++i];
    if (args[i] == "--log") EngineHost.LogSink = Console.Error.WriteLine;
}
PlayerHost.Start(saveDir);
string line;
while ((line = Console.ReadLine()) != null)
{
    try { Console.Write(PlayerHost.Run(line)); }
    catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) { Console.WriteLine("bad command: " + line); }
    if (line.Trim() == "quit") return;
    if (EngineHost.QuitRequested) { Console.WriteLine("Application.Quit"); PlayerHost.Run("quit"); return; }
}
PlayerHost.Run("quit");
