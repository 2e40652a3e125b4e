using System;
using System.Windows.Forms;

namespace BusinessPlatformTool
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the main thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new ConfigureTools());
        }
    }
}
