// The library's example: finds where a capacitor bank was switched in a recording.
// Usage: Example RECORDING.csv FS SETTING, where the CSV file holds one sample a line: voltage,current.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;

string[] lines = File.ReadAllLines(args[0]);
double[] Column(int index) =>
  lines.Select(line => double.Parse(line.Split(',')[index], CultureInfo.InvariantCulture)).ToArray();

using (var component = new Capacitor_Switching.capacitor_switching())
{
  MWArray[] results = component.Capacitor_Switching(3, new MWArray(Column(0)), new MWArray(Column(1)),
    new MWArray(double.Parse(args[1], CultureInfo.InvariantCulture)),
    new MWArray(double.Parse(args[2], CultureInfo.InvariantCulture)));
  Console.WriteLine($"SwitchTime: {results[0]} s");
  Console.WriteLine($"Direction: {results[1]}");
  Console.WriteLine($"PeakVoltage: {results[2]} pu");
}
