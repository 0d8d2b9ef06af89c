// Stand-in for the maker's separate updater (防盗编程器Upgrade.exe): it updates nothing. It shows the
// arguments the program started it with (name, code string, version, language) in a small window
// and writes them as one line to upgrade-args.txt beside itself.
using System;
using System.IO;
using System.Windows.Forms;

namespace 防盗编程器Upgrade
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upgrade-args.txt"), string.Join(" ", args) + Environment.NewLine);
            string[] names = { "Name", "Code", "Version", "Language" };
            string text = "";
            for (int i = 0; i < names.Length; i++)
            {
                text += names[i] + ": " + (i < args.Length ? args[i] : "") + "\r\n";
            }
            Form form = new Form { Text = "Upgrade", ClientSize = new System.Drawing.Size(360, 120), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(10) });
            Application.Run(form);
        }
    }
}
