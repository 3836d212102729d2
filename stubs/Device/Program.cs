// The start: plays the phone. It starts the app's launcher activity on the stand-in device
// (stubs/Android/Device.cs), reads one command a line from standard input and prints the screen
// after the start and after each command; it ends when the app closes or the input ends.
using System;
using System.Reflection;

var device = new Android.Device(Assembly.Load("StressAppTest"));
Console.Write(device.Start());
string line;
while (!device.Closed && (line = Console.ReadLine()) != null)
    Console.Write(device.Run(line));
return device.ExitCode;
