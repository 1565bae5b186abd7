using System;
using System.Windows.Forms;

namespace SkladEvidence
{
  static class Program
  {
    /// <summary>
    /// Hlavní vstupní bod pro program.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new Main());
    }
  }
}
