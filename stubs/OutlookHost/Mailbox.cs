// Part of the host that stands in for Outlook: fills the in-memory store from a mailbox file.
// Each line: folder | Mail or Post | subject | body; lines starting with # are comments.
using System;
using System.IO;
using System.Linq;
using System.Text;
using OfficeStubs;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Mailbox
    {
        public static void Load(Outlook.Application application, string path)
        {
            MapiStore store = (MapiStore)application.Session.MAPIOBJECT;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim() == "" || line.StartsWith("#")) continue;
                string[] fields = line.Split('|').Select(f => f.Trim()).ToArray();
                if (fields.Length < 3) throw new FormatException("Zeile ohne Ordner, Typ und Betreff: " + line);
                Outlook.MAPIFolder folder = store.Folders.FirstOrDefault(f => f.Name == fields[0]);
                if (folder == null) throw new FormatException("Unbekannter Ordner: " + fields[0]);
                Outlook.OutlookItem item = (Outlook.OutlookItem)folder.Items.Add(fields[1] == "Post" ? "IPM.Post" : "IPM.Note");
                item.Subject = fields[2];
                item.Body = fields.Length > 3 ? fields[3] : "";
                item.Save();
            }
        }
    }
}
