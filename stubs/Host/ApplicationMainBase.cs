// Stand-in for the analyzer platform: the start of a mode program and its remote interface.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Agilent.Sa.SystemBase
{
    /// <summary>
    /// Runs the form; the first argument names the measurement to start in. SCPI commands are read
    /// from standard input, one a line, and each query's answer is printed; the end of input closes
    /// the program.
    /// </summary>
    public class ApplicationMainBase
    {
        public static string MeasName { get; private set; }

        public static void DoMain<TMain, TForm>(string[] args) where TForm : ApplicationFormBase, new()
        {
            MeasName = args.Length > 0 ? args[0] : null;
            TForm form = new TForm();
            form.Shown += (sender, e) => new Thread(() => ReadCommands(form)) { IsBackground = true }.Start();
            Application.Run(form);
        }

        private static void ReadCommands(ApplicationFormBase form)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string answer = (string)form.Invoke(new Func<string>(() => form.Execute(line)));
                if (answer != null)
                {
                    Console.WriteLine(answer);
                }
            }
            form.BeginInvoke(new Action(form.Close));
        }
    }
}
