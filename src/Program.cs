using System;
using System.Windows.Forms;

namespace Appreciative
{
    static class Program
    {
        /// <summary>
        /// The entries file is named on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args.Length > 0 ? args[0] : null));
        }
    }
}
