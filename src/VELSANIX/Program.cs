/*
 * Starts the application by creating the main form, routing unhandled UI-thread exceptions to that
 * form's handler, and running the message loop on it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace VELSANIX
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            // The handler is subscribed before Run, so exceptions raised inside the message loop
            // reach the form.
            Application.ThreadException += new ThreadExceptionEventHandler(form.Application_ThreadException);
            Application.Run(form);
        }
    }
}
