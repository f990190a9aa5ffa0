namespace Capacitor_Switching {

  /// <summary>
  /// The Capacitor_Switching class provides a CLS compliant MATLAB interface to the M-functions contained in the
  /// files:
  /// <newpara></newpara>
  /// <c>capacitor_switching.m</c> (no help available)
  /// <newpara></newpara>
  /// </summary>
  /// <remarks>
  /// The Capacitor_Switching class wraps all of the exported MATLAB functions in the library as methods of the
  /// class. The no argument class constructor (Capacitor_Switching) creates a Capacitor_Switching object using the
  /// file name provided when the library was generated.
  /// </remarks>
  public class capacitor_switching : System.IDisposable
  {

    // Internal implementation

    static capacitor_switching()
    {
      // The static constructor runs once, before the class is first used. Failures are stored in
      // ex_ instead of thrown, because an exception escaping a static constructor would surface as
      // TypeInitializationException and leave the type unusable.
      if (MathWorks.MATLAB.NET.Utility.MWMCR.MCRAppInitialized)
      {
        try
        {
          System.Reflection.Assembly assembly= System.Reflection.Assembly.GetExecutingAssembly();

          string ctfFilePath= assembly.Location;

          // This takes the directory holding the assembly. A forward slash is tried first, then a
          // backslash.
          int lastDelimiter= ctfFilePath.LastIndexOf(@"/");

          if (-1 == lastDelimiter)
            lastDelimiter= ctfFilePath.LastIndexOf(@"\");
          
          // Remove cuts from the separator to the end, so the trailing separator goes too:
          // "C:\app\lib.dll" becomes "C:\app". If neither separator is found, lastDelimiter stays
          // -1 and Remove throws, which is caught below and stored in ex_.
          ctfFilePath= ctfFilePath.Remove(lastDelimiter, ctfFilePath.Length - lastDelimiter);

          string ctfFileName = "Capacitor_Switching.ctf";

          System.IO.Stream embeddedCtfStream= null;

          System.String[] resourceStrings = assembly.GetManifestResourceNames();

          // Matching is by substring, so a resource name carrying a prefix before the file name
          // still matches. Only the first match is used.
          foreach (string resourceString in resourceStrings)
          {
            if (resourceString.Contains(ctfFileName))
            {
              embeddedCtfStream = assembly.GetManifestResourceStream(resourceString);
              break;
            }
          }
          // If no resource matched, embeddedCtfStream is still null when passed here. mcr is
          // assigned only when every earlier step succeeded.
          mcr = new MathWorks.MATLAB.NET.Utility.MWMCR("",
                                                       ctfFilePath, embeddedCtfStream, true);
        }
        catch (System.Exception ex)
        {
          // The original failure is kept as the inner exception so its details reach the caller
          // when the constructor rethrows.
          ex_ = new System.Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        // Without an initialized runtime, mcr stays null; the instance constructor then refuses to
        // build an object.
        ex_ = new System.ApplicationException("MWArray assembly could not be initialized");
      }
    }


    /// <summary>
    /// Constructs a new instance of the Capacitor_Switching class.
    /// </summary>
    public capacitor_switching()
    {
      // Every construction rethrows the same stored exception object, so no instance exists while
      // mcr is unusable.
      if(ex_ != null)
      {
        throw ex_;
      }
    }


    /// <summary>
    /// Finalizes an instance of the Capacitor_Switching class.
    /// </summary>
    ~capacitor_switching()
    {
      // The finalizer passes false because other managed objects may already be finalized at this
      // point.
      Dispose(false);
    } // capacitor_switching


    /// <summary> 
    /// Marks this object as disposed and suppresses finalization
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // The finalizer has nothing left to do after an explicit Dispose, so it is skipped.
      System.GC.SuppressFinalize(this);
    } // Dispose

    /// <summary> 
    /// Internal Dispose method
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // This only sets the flag. The static mcr is shared by all instances and is not released
      // here, and the wrapper methods do not check the flag.
      if(!disposed)
      {
        disposed= true;
      }
    }


    // Wrapper methods

    /// <summary>
    /// Provides a single output, 0-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <returns>A MATLAB object.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray Capacitor_Switching()
    {
      // An empty argument array calls the function with no inputs. The single-output overloads
      // return one result, while the numArgsOut overloads return an array.
      return mcr.EvaluateFunction("Capacitor_Switching", new MathWorks.MATLAB.NET.Arrays.MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="Voltage">Input argument #1</param>
    /// <returns>A MATLAB object.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray Capacitor_Switching(MathWorks.MATLAB.NET.Arrays.MWArray Voltage)
    {
      return mcr.EvaluateFunction("Capacitor_Switching", Voltage);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="Voltage">Input argument #1</param>
    /// <param name="Current">Input argument #2</param>
    /// <returns>A MATLAB object.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray Capacitor_Switching(MathWorks.MATLAB.NET.Arrays.MWArray Voltage, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray Current)
    {
      return mcr.EvaluateFunction("Capacitor_Switching", Voltage, Current);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="Voltage">Input argument #1</param>
    /// <param name="Current">Input argument #2</param>
    /// <param name="Fs">Input argument #3</param>
    /// <returns>A MATLAB object.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray Capacitor_Switching(MathWorks.MATLAB.NET.Arrays.MWArray Voltage, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray Current, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray Fs)
    {
      return mcr.EvaluateFunction("Capacitor_Switching", Voltage, Current, Fs);
    }


    /// <summary>
    /// Provides a single output, 4-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="Voltage">Input argument #1</param>
    /// <param name="Current">Input argument #2</param>
    /// <param name="Fs">Input argument #3</param>
    /// <param name="Setting">Input argument #4</param>
    /// <returns>A MATLAB object.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray Capacitor_Switching(MathWorks.MATLAB.NET.Arrays.MWArray Voltage, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray Current, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray Fs, 
                                                                   MathWorks.MATLAB.NET.Arrays.MWArray Setting)
    {
      return mcr.EvaluateFunction("Capacitor_Switching", Voltage, Current, Fs, Setting);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MATLAB objects.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] Capacitor_Switching(int numArgsOut)
    {
      // numArgsOut sets how many results the function is asked for and the length of the returned
      // array.
      return mcr.EvaluateFunction(numArgsOut, "Capacitor_Switching", new MathWorks.MATLAB.NET.Arrays.MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Voltage">Input argument #1</param>
    /// <returns>Array of MATLAB objects.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] Capacitor_Switching(int numArgsOut, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Voltage)
    {
      return mcr.EvaluateFunction(numArgsOut, "Capacitor_Switching", Voltage);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Voltage">Input argument #1</param>
    /// <param name="Current">Input argument #2</param>
    /// <returns>Array of MATLAB objects.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] Capacitor_Switching(int numArgsOut, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Voltage, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Current)
    {
      return mcr.EvaluateFunction(numArgsOut, "Capacitor_Switching", Voltage, Current);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Voltage">Input argument #1</param>
    /// <param name="Current">Input argument #2</param>
    /// <param name="Fs">Input argument #3</param>
    /// <returns>Array of MATLAB objects.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] Capacitor_Switching(int numArgsOut, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Voltage, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Current, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Fs)
    {
      return mcr.EvaluateFunction(numArgsOut, "Capacitor_Switching", Voltage, Current, Fs);
    }


    /// <summary>
    /// Provides the standard 4-input interface to the Capacitor_Switching M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="Voltage">Input argument #1</param>
    /// <param name="Current">Input argument #2</param>
    /// <param name="Fs">Input argument #3</param>
    /// <param name="Setting">Input argument #4</param>
    /// <returns>Array of MATLAB objects.</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] Capacitor_Switching(int numArgsOut, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Voltage, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Current, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Fs, 
                                                                     MathWorks.MATLAB.NET.Arrays.MWArray Setting)
    {
      return mcr.EvaluateFunction(numArgsOut, "Capacitor_Switching", Voltage, Current, Fs, Setting);
    }


    /// <summary>
    /// Provides an interface for the Capacitor_Switching function in which the input and output
    /// arguments are specified as an array of MATLAB objects.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MATLAB objects corresponding to the output from the M-function</param>
    /// <param name="argsIn">Array of MATLAB objects corresponding to the input arguments to the M-function</param>
    /// <remarks>This function allows you to specify input and output arguments as type-safe
    /// arrays of MATLAB objects. However, this interface is not type safe with respect to the actual M-function.
    /// Misspecifying the nature of the output arguments (i.e. specifying an argument of the wrong type) will generate
    /// a runtime error.</remarks>
    public void Capacitor_Switching(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, 
                                    MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // argsOut is passed by ref and receives the results. The caller chooses both counts: the
      // number of outputs and the length of argsIn.
      mcr.EvaluateFunction("Capacitor_Switching", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    /// <remarks>
    /// An example of when this method is needed is when a function in this library
    /// contains a call to the MATLAB drawnow function.  Calling this method will cause 
    /// additional event processing to occur which will cause the figures to be rendered.
    /// </remarks>
    public void WaitForFiguresToDie()
    {
      // This blocks the calling thread until every figure window opened by this component is
      // closed.
      mcr.WaitForFiguresToDie();
    }


    //
    // Private data members
    //
    private bool disposed;

    /// <summary>
    /// One runtime instance is shared by every object of this class. It stays null when
    /// initialization failed.
    /// </summary>
    private static MathWorks.MATLAB.NET.Utility.MWMCR mcr = null;

    /// <summary>
    /// This is set only by the static constructor and is non-null exactly when initialization
    /// failed.
    /// </summary>
    private static System.Exception ex_ = null;
  }
}
