using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Runs MapEditor's Startup.Main as its start does, answers its message boxes with OK, and prints every 100 ms the
// forms that are open and whether the data folder exists. Every answer to the registration dialog ends the process,
// so the test that starts this one ends it by its id.
static class Program
{
    static void Main()
    {
        Type startup = typeof(MapEditor.MainForm).Assembly.GetType("MapEditor.Startup");
        var main = new Thread(() => startup.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] })) { IsBackground = true };
        main.SetApartmentState(ApartmentState.STA);
        main.Start();
        while (main.IsAlive)
        {
            Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            foreach (Form f in open.Where(f => f.GetType().Name == "MessageBoxForm" && f.Tag == null))
            {
                f.Tag = "answered";
                f.BeginInvoke((MethodInvoker)(() => f.DialogResult = DialogResult.OK));
            }
            string names = string.Join(",", open.Select(f => f.GetType().Name));
            // Startup's fields are read once the dialog is up: its type initializer shows a message box on the reading thread.
            Console.WriteLine(names.Contains("UpdateForm") ? names + ";" + Directory.Exists((string)startup.GetField("DataFolder").GetValue(null)) : names);
            Thread.Sleep(100);
        }
    }
}
