// Stand-in for the client host's part: opens a session on the server stand-in's data file (the first
// argument, else CostData.xml beside the program), starts the launch and runs its window.
using System;
using System.IO;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CostData.xml");
        Ice.Lib.App.Launch launch = new Ice.Lib.App.Launch { Session = new Ice.Core.Session(dataFile) };
        launch.Start();
        Application.Run(launch.lForm);
    }
}
