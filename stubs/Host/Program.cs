// The CAD host example's start: one host call for each line of standard input, its result and
// the application's call log printed, and the manager disposed at the end of input.
using System;

namespace Syrofen.Idaho.AutoCAD.Host
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            using (CadHost host = new CadHost())
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0)
                        continue;
                    try
                    {
                        Console.WriteLine("= " + Syrofen.Framework.Application.CallLog.Format(host.Run(line)));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
                    }
                }
            }
        }
    }
}
