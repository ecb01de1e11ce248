// The start command: runs the app on the phone stand-in and reads commands from standard
// input (tap N, type N text, focus N, pick N i, back, quit).
using System;
using System.IO;
using com.tornetec.tornetec;
using DeviceStandIn;

for (var i = 0; i < args.Length - 1; i++)
    if (args[i] == "--server")
        GlobalSettings.BaseEndpoint = args[i + 1];

var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "tornetec");
using var phone = Phone.Start(folder);
Console.WriteLine(phone.Screen());
string line;
while (!phone.Closed && (line = Console.ReadLine()) != null && line.Trim() != "quit")
    Console.WriteLine(phone.Do(line));
