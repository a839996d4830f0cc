using System;
using System.Windows.Forms;

namespace QuareTo.My
{
    // The VB project's My namespace: My.Computer and the program's start.
    internal static class MyProject
    {
        internal static readonly Microsoft.VisualBasic.Devices.Computer Computer = new Microsoft.VisualBasic.Devices.Computer();

        [STAThread]
        internal static void Main()
        {
            Application.Run(new QUATELIXDesktop());
        }
    }
}
