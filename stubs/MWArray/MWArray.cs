// Stand-in for the MATLAB Runtime's MWArray type: a matrix of doubles, stored column by column,
// which carries the arguments and results of the component's M-functions.
namespace MathWorks.MATLAB.NET.Arrays
{
  public class MWArray
  {
    /// <summary>A 1 x 1 matrix holding value.</summary>
    public MWArray(double value) : this(new[] { 1, 1 }, new[] { value }) { }

    /// <summary>A row: a 1 x n matrix holding values.</summary>
    public MWArray(double[] values) : this(new[] { 1, values.Length }, values) { }

    internal MWArray(int[] dimensions, double[] values)
    {
      Dimensions = dimensions;
      Values = values;
    }

    /// <summary>The number of rows, of columns and so on.</summary>
    public int[] Dimensions { get; }

    /// <summary>The elements, column by column.</summary>
    public double[] Values { get; }

    public override string ToString()
    {
      if (Values.Length == 0)
        return "[]";
      return string.Join(" ", System.Array.ConvertAll(Values, value => value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)));
    }
  }
}
