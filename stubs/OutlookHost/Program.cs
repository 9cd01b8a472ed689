// The host that stands in for Outlook: starts with a mailbox file (the sample beside it by
// default), loads the add-in and shows the explorer window.
using System;
using System.IO;
using System.Reflection;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string mailbox = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beispielpostfach.txt");
            Outlook.Application application = new Outlook.Application();
            Mailbox.Load(application, mailbox);
            System.Windows.Forms.Application.EnableVisualStyles();
            // Like Outlook, the host shows an add-in's error and goes on running.
            System.Windows.Forms.Application.ThreadException += (s, e) => new System.Windows.Forms.ThreadExceptionDialog(e.Exception).ShowDialog();
            AddInHost host = new AddInHost(application, Assembly.Load("SoldaNia"));
            System.Windows.Forms.Application.Run(new ExplorerForm(host));
        }
    }
}
