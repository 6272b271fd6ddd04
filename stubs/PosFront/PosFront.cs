// Stand-in for the POS front-end, a host program that is not rebuilt here. It is laid into the
// tool's folder under an edition's name (MILELOR.Cloud.POS.exe, MILELOR.Cloud.POS.Farm.exe, ...).
// When started it appends "started <file name>" to PosFront.log beside it and shows a window
// until it is closed or killed, so that the tool sees it running.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

static class PosFront
{
    [STAThread]
    static void Main()
    {
        string exe = Assembly.GetEntryAssembly().Location;
        string name = Path.GetFileName(exe);
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "PosFront.log"),
            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " started " + name + Environment.NewLine);
        Form form = new Form { Text = name + " (stand-in front-end)", Width = 400, Height = 120 };
        form.Controls.Add(new Label { Text = "前台已启动: " + name, Dock = DockStyle.Fill });
        Application.Run(form);
    }
}
