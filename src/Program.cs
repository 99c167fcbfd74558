using System;
using System.Windows.Forms;

namespace OblaDex.Tool.SAppli_Compile_Supporter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
