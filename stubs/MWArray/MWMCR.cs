// Stand-in for the MATLAB Runtime's MWMCR class: unpacks the component's CTF archive (a zip of its
// M-files) into a temporary folder and runs each call in a new octave-cli process there.
// It runs without a display and opens no figure window.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
  public class MWMCR
  {
    /// <summary>True when octave-cli, which runs the M-code, is on the PATH.</summary>
    public static bool MCRAppInitialized =>
      (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
        .Any(folder => folder.Length > 0 && File.Exists(Path.Combine(folder, "octave-cli")));

    private readonly string folder;

    public MWMCR(string componentId, string componentPath, Stream ctfStream, bool isLibrary)
    {
      ArgumentNullException.ThrowIfNull(ctfStream);
      folder = Directory.CreateTempSubdirectory(componentId).FullName;
      AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(folder, true);
      ZipFile.ExtractToDirectory(ctfStream, folder);
    }

    public MWArray EvaluateFunction(string functionName, params MWArray[] args)
    {
      return EvaluateFunction(1, functionName, args)[0];
    }

    public void EvaluateFunction(string functionName, int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      argsOut = EvaluateFunction(numArgsOut, functionName, argsIn);
    }

    public MWArray[] EvaluateFunction(int numArgsOut, string functionName, params MWArray[] args)
    {
      // The archive's M-file may name the function in other case than the caller does.
      string file = Directory.GetFiles(folder, "*.m").FirstOrDefault(path =>
        string.Equals(Path.GetFileNameWithoutExtension(path), functionName, StringComparison.OrdinalIgnoreCase));
      string name = file == null ? functionName : Path.GetFileNameWithoutExtension(file);

      string[] outs = Enumerable.Range(1, numArgsOut).Select(i => "out" + i).ToArray();
      var script = new StringBuilder();
      if (outs.Length > 0)
        script.Append("[" + string.Join(",", outs) + "] = ");
      script.AppendLine(name + "(" + string.Join(", ", args.Select(Literal)) + ");");
      foreach (string o in outs)
        script.AppendLine($"fprintf('%d ', size({o})); fprintf('\\n'); fprintf('%.17g ', double({o})); fprintf('\\n');");

      var start = new ProcessStartInfo("octave-cli", "--norc --quiet --no-history")
      {
        WorkingDirectory = folder,
        RedirectStandardInput = true,
        RedirectStandardOutput = true,
        RedirectStandardError = true,
      };
      using Process octave = Process.Start(start);
      octave.StandardInput.Write(script.ToString());
      octave.StandardInput.Close();
      var error = octave.StandardError.ReadToEndAsync();
      string[] lines = octave.StandardOutput.ReadToEnd().Split('\n');
      octave.WaitForExit();
      if (octave.ExitCode != 0)
        throw new Exception(error.Result.Trim());

      return outs.Select((o, i) => new MWArray(Numbers(lines[2 * i]).Select(d => (int)d).ToArray(),
                                                Numbers(lines[2 * i + 1]))).ToArray();
    }

    private static string Literal(MWArray array)
    {
      return $"reshape([{array}], [{string.Join(" ", array.Dimensions)}])";
    }

    private static double[] Numbers(string line)
    {
      return line.Split(' ', StringSplitOptions.RemoveEmptyEntries)
        .Select(word => double.Parse(word, CultureInfo.InvariantCulture)).ToArray();
    }

    /// <summary>
    /// Returns at once in this stub, unlike the MATLAB Runtime's MWMCR, whose call blocks until
    /// every figure window the component opened has been closed.
    /// </summary>
    public void WaitForFiguresToDie()
    {
    }
  }
}
