namespace MainApp_Acc
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    internal class Program
    {
        private static Process[] processes;

        [STAThread]
        private static void Main(string[] args)
        {
            // The name match counts this process too, so two or more entries means another copy is
            // already running.
            processes = Process.GetProcessesByName("MainApp_Acc");
            Process currentProcess = Process.GetCurrentProcess();
            if (processes.Length >= 2)
            {
                foreach (Process process in Process.GetProcesses())
                {
                    // Matching is by name prefix, so any process whose name begins with this text
                    // is also closed, while this one is spared by its Id. A process that ends on
                    // the way, or that this user may not end, is passed over.
                    try
                    {
                        if (process.ProcessName.StartsWith("MainApp_Acc") && (process.Id != currentProcess.Id))
                        {
                            process.Kill();
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only the first argument is used; an empty string stands for no argument.
            if (args.Length > 0)
            {
                Application.Run(new Main_Form(args[0]));
            }
            else
            {
                Application.Run(new Main_Form(""));
            }
        }
    }
}
