using System;
using System.Windows.Forms;

namespace Client
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Mono's HTTP client resumes its calls on the current synchronization context: a window's
            // would wait for the blocked UI thread, and the service calls would time out.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(new Form1());
        }
    }
}
