// Part of the host that stands in for Outlook: the inspector window that Display() opens, with the
// item's subject and body; "Speichern" saves the item (a new post goes into the current folder).
using System.Drawing;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class InspectorForm : Form
    {
        public InspectorForm(Outlook.OutlookItem item)
        {
            Text = (item.Subject ?? "") + " - Element";
            Size = new Size(520, 360);
            TextBox subject = new TextBox { Text = item.Subject, Dock = DockStyle.Top };
            TextBox body = new TextBox { Text = item.Body, Dock = DockStyle.Fill, Multiline = true };
            Button save = new Button { Text = "Speichern", Dock = DockStyle.Bottom };
            save.Click += (s, e) =>
            {
                item.Subject = subject.Text;
                item.Body = body.Text;
                item.Save();
                Close();
            };
            Controls.Add(body);
            Controls.Add(subject);
            Controls.Add(save);
        }
    }
}
