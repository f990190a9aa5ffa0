/*
 * Checks the component's Capacitor_Switching calls on a synthetic 100-sample recording taken at
 * 5000 Hz with a setting of 0.2. The single-result form returns the switch time, and the
 * three-result form adds direction and peak. The ref form fills an array the caller supplies. Each
 * test builds and disposes its own component with using.
 */
using System;
using System.Linq;
using MathWorks.MATLAB.NET.Arrays;
using Xunit;

public class CapacitorSwitchingTests
{
  const double Fs = 5000;
  /// <summary>
  /// Every test expects a switch time of SwitchSample / Fs = 25 / 5000 = 0.005 s.
  /// </summary>
  const int SwitchSample = 25; // the bank is switched between samples 25 and 26 (counted from 1)

  // One cycle of a 50 Hz recording. With a switching, the voltage steps toward zero and rings; the
  // current downstream carries the bank's inrush, upstream it follows the voltage.
  static (double[] Voltage, double[] Current) Recording(bool switched, bool downstream = true)
  {
    double[] voltage = new double[100], current = new double[100];
    for (int n = 0; n < 100; n++)
    {
      // t is -0.5 at index 24 and 0.5 at index 25, so ring first appears at index 25, starting
      // near 0.975 and decaying by a factor of e every 20 samples; without switching it stays 0.
      double t = n - (SwitchSample - 0.5), ring = switched && t > 0 ? Math.Exp(-t / 20) : 0;
      // A 10-sample period at 5000 Hz makes the ringing 500 Hz.
      voltage[n] = Math.Sin(2 * Math.PI * n / 100) - ring * Math.Cos(2 * Math.PI * t / 10);
      current[n] = downstream ? 0.4 * Math.Sin(2 * Math.PI * n / 100 - 0.5) + 3 * ring * Math.Sin(2 * Math.PI * t / 10)
                              : 0.5 * voltage[n];
    }
    return (voltage, current);
  }

  static MWArray[] Inputs((double[] Voltage, double[] Current) recording) =>
    new[] { new MWArray(recording.Voltage), new MWArray(recording.Current), new MWArray(Fs), new MWArray(0.2) };

  [Fact]
  public void SingleResultIsTheSwitchTime()
  {
    using var component = new Capacitor_Switching.capacitor_switching();
    MWArray[] inputs = Inputs(Recording(true));

    MWArray result = component.Capacitor_Switching(inputs[0], inputs[1], inputs[2], inputs[3]);

    Assert.Equal(new[] { SwitchSample / Fs }, result.Values);
  }

  [Theory]
  [InlineData(true, 1)]
  [InlineData(false, -1)]
  public void ThreeResultsAreTimeDirectionAndPeak(bool downstream, double direction)
  {
    using var component = new Capacitor_Switching.capacitor_switching();
    var recording = Recording(true, downstream);
    MWArray[] inputs = Inputs(recording);

    MWArray[] results = component.Capacitor_Switching(3, inputs[0], inputs[1], inputs[2], inputs[3]);

    // The expected peak is the largest absolute voltage from index 25 on, divided by the largest
    // before it; it is compared to 12 decimal places.
    double peak = recording.Voltage.Skip(SwitchSample).Max(Math.Abs) / recording.Voltage.Take(SwitchSample).Max(Math.Abs);
    Assert.Equal(SwitchSample / Fs, results[0].Values.Single());
    Assert.Equal(direction, results[1].Values.Single());
    Assert.Equal(peak, results[2].Values.Single(), 12);
  }

  [Fact]
  public void ArgsOutFormFillsArgsOut()
  {
    using var component = new Capacitor_Switching.capacitor_switching();
    MWArray[] argsOut = new MWArray[2];

    component.Capacitor_Switching(2, ref argsOut, Inputs(Recording(true)));

    Assert.Equal(new[] { SwitchSample / Fs }, argsOut[0].Values);
    // The recording is downstream by default, so its direction is 1.
    Assert.Equal(new[] { 1.0 }, argsOut[1].Values);
  }

  [Fact]
  public void ErrorPaths()
  {
    using var component = new Capacitor_Switching.capacitor_switching();
    MWArray[] inputs = Inputs(Recording(false));

    // A recording with no switching gives three empty results.
    MWArray[] results = component.Capacitor_Switching(3, inputs[0], inputs[1], inputs[2], inputs[3]);
    Assert.All(results, result => Assert.Empty(result.Values));

    // Without a Setting the M-function fails, and its error reaches the caller.
    Exception error = Assert.ThrowsAny<Exception>(() => component.Capacitor_Switching(3, inputs[0], inputs[1], inputs[2]));
    Assert.Contains("Setting", error.Message);
  }
}
