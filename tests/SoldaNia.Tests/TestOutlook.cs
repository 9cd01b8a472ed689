using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeStubs;
using OutlookHost;
using Redemption;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoldaNia.Tests
{
    // The add-in loaded by the host on a fresh Outlook stand-in, as Outlook would load it.
    internal sealed class TestOutlook
    {
        public readonly Outlook.Application Application = new Outlook.Application();
        public readonly AddInHost Host;
        public readonly List<string> Invalidated = new List<string>();
        public readonly List<object> Displayed = new List<object>();

        private static readonly List<Timer> answering = new List<Timer>();

        public TestOutlook()
        {
            // A dialog a test expected but never saw is not answered in the next test.
            answering.ForEach(t => t.Dispose());
            answering.Clear();
            Host = new AddInHost(Application, typeof(ThisAddIn).Assembly);
            Host.ControlInvalidated += Invalidated.Add;
            ((MapiStore)Application.Session.MAPIOBJECT).Displayed += Displayed.Add;
        }

        public Outlook.MAPIFolder Folder(Outlook.OlDefaultFolders folder)
        {
            return Application.Session.GetDefaultFolder(folder);
        }

        public Outlook.OutlookItem Add(string subject, string messageClass = "IPM.Note", Outlook.MAPIFolder folder = null)
        {
            Outlook.OutlookItem item = (Outlook.OutlookItem)(folder ?? Folder(Outlook.OlDefaultFolders.olFolderInbox)).Items.Add(messageClass);
            item.Subject = subject;
            item.Save();
            return item;
        }

        public RDOMail Rdo(Outlook.OutlookItem item)
        {
            RDOSession session = RedemptionLoader.new_RDOSession();
            session.MAPIOBJECT = Application.Session.MAPIOBJECT;
            return session.GetMessageFromID(item.EntryID);
        }

        // The explorer's selection, handed to context menu callbacks as their Context.
        public Outlook.Selection Select(params object[] items)
        {
            return Application.ActiveExplorer().Selection = new Outlook.Selection(items);
        }

        public object Invoke(string id, string attribute, object context, params object[] values)
        {
            return Host.Invoke(id, attribute, context, values);
        }

        public void Setting(string checkBoxId, bool value)
        {
            Invoke(checkBoxId, "onAction", null, value);
        }

        // Answers the next modal dialog of type T (found by its type name) from a timer.
        public static void Answer(string formType, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            answering.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible);
                if (form == null) return;
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        // Answers the next FormChangeSubject: the suggestions it showed go into the list, then OK with the text.
        public static List<string> AnswerSubject(string text)
        {
            List<string> shown = new List<string>();
            Answer("FormChangeSubject", form =>
            {
                ComboBox box = form.Controls.OfType<ComboBox>().Single();
                shown.Add(box.Text);
                shown.AddRange(box.Items.Cast<string>());
                box.Text = text;
                ((Button)(text == null ? form.CancelButton : form.AcceptButton)).PerformClick();
            });
            return shown;
        }

        // Answers the next message box with the given button and returns what it said.
        public static List<string> AnswerMessage(DialogResult result)
        {
            List<string> said = new List<string>();
            Answer("MessageBoxForm", form =>
            {
                said.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                form.DialogResult = result;
            });
            return said;
        }

        // Calls a form's event handler, as its control would.
        public static void Call(object target, string method, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
