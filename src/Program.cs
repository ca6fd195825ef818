using System;
using System.Windows.Forms;

namespace FractalExplorer 
{
  static class Program 
  {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    public static int Main(string[] args) 
    {
      // Starts the fractal named by the argument (case ignored), Newton3GEN when there is none.
      Type[] fractals = Array.FindAll(typeof(Program).Assembly.GetTypes(), t => t.IsSubclassOf(typeof(FractalForm)));
      Type fractal = args.Length == 0 ? typeof(Newton3GEN)
        : Array.Find(fractals, t => String.Equals(t.Name, args[0], StringComparison.OrdinalIgnoreCase));
      if (fractal == null)
      {
        Console.Error.WriteLine("Unknown fractal " + args[0] + "; the fractals are: " + String.Join(", ", Array.ConvertAll(fractals, t => t.Name)));
        return 1;
      }
      Application.Run( (Form) Activator.CreateInstance(fractal) );
      return 0;
    }// Main
  }// class Program
}// namespace
