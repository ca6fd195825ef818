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
    public static void Main() 
    {
      Application.Run( new Newton3GEN() );
    }// Main
  }// class Program
}// namespace
