/*
 * Sets visual styles and text rendering before any window exists, then runs ITspForm's message
 * loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace TSP_Testing
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ITspForm());
        }
    }
}
