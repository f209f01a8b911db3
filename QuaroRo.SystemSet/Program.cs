/*
 * Runs the WinForms message loop with frmdbclaer as the main window.
 */
using System;
using System.Windows.Forms;

namespace QuaroRo.SystemSet
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmdbclaer());
        }
    }
}
