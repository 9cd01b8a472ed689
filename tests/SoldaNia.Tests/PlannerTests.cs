/*
 * Tests the Schichtplan form of the add-in without showing it. Each test builds the form and calls
 * its private handlers by name through TestOutlook.Call. A Redemption session bound to the same
 * store then checks what landed in Drafts and in the calendar. Message boxes get canned answers
 * from TestOutlook.AnswerMessage, whose list records their texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Redemption;
using SoldaNia.Forms;
using SoldaNia.Properties;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SoldaNia.Tests
{
    // The planner's view control cannot be hosted by Mono (README), so its Load stops there and
    // these tests call the form's handlers as its controls would.
    public class PlannerTests
    {
        private readonly TestOutlook outlook = new TestOutlook();
        private readonly RDOSession session = RedemptionLoader.new_RDOSession();

        public PlannerTests()
        {
            session.MAPIOBJECT = outlook.Application.Session.MAPIOBJECT;
        }

        /// <summary>
        /// Runs the form's Load handler, which is expected to throw InvalidActiveXStateException on
        /// reaching the view control. What Load did before that point is what the tests observe.
        /// </summary>
        private static Schichtplan Load()
        {
            Schichtplan form = new Schichtplan();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => TestOutlook.Call(form, "Schichtplan_Load", form, EventArgs.Empty));
            return form;
        }

        /// <summary>
        /// Searches the whole control tree by name; Single fails the test if the name is missing or
        /// repeated.
        /// </summary>
        private static Control Control(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Reads the default calendar anew on each call, so counts reflect every addition and
        /// deletion made since.
        /// </summary>
        private List<RDOMail> Calendar()
        {
            return session.GetDefaultFolder(rdoDefaultFolders.olFolderCalendar).Items.Cast<RDOMail>().ToList();
        }

        /// <summary>
        /// Adds and saves an appointment whose Mileage holds the shift code, or the SHIFTENTRY
        /// marker in the removal test.
        /// </summary>
        private RDOMail Entry(RDOFolder folder, string mileage, string subject)
        {
            RDOMail entry = folder.Items.Add("IPM.Appointment");
            entry.Mileage = mileage;
            entry.Subject = subject;
            entry.Save();
            return entry;
        }

        [Fact]
        public void LoadMakesTheTemplateFolderOnceAndRestoresThePatternSavedOnClose()
        {
            Schichtplan first = Load();
            Assert.StartsWith("Schichtplaner", Control(first, "richTextBox1").Text);
            Control(first, "tBMuster").Text = "FR,,SP";
            // The closing handler persists the typed pattern. Reload then rereads the saved
            // settings, so the second form sees only what was written.
            TestOutlook.Call(first, "Schichtplan_FormClosing", first, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Settings.Default.Reload();

            Schichtplan second = Load();

            Assert.Equal("FR,,SP", Control(second, "tBMuster").Text);
            Outlook.MAPIFolder drafts = outlook.Folder(Outlook.OlDefaultFolders.olFolderDrafts);
            // Single shows that the second Load did not create a second template folder under
            // Drafts.
            Outlook.MAPIFolder templates = drafts.Folders.Single();
            Assert.Equal(drafts.FolderPath + @"\Schichtvorlagen", templates.FolderPath);
            Assert.Equal("SoldaNia - Schichtvorlagen", templates.Description);
        }

        [Fact]
        public void NewTemplateGetsAPlaceholderCode()
        {
            Schichtplan form = Load();
            TestOutlook.Call(form, "btnCreateShift_Click", form, EventArgs.Empty);

            Outlook.MAPIFolder templates = outlook.Folder(Outlook.OlDefaultFolders.olFolderDrafts).Folders.Single();
            // The placeholder template is an all-day appointment of class IPM.Appointment.Shift
            // with code "Sx".
            RDOAppointmentItem template = (RDOAppointmentItem)session.GetFolderFromID(templates.EntryID, templates.StoreID).Items.Cast<RDOMail>().Single();
            Assert.Equal(new object[] { "Sx", "Schichtbezeichnung x", "IPM.Appointment.Shift", true },
                new object[] { template.Mileage, template.Subject, template.MessageClass, template.AllDayEvent });
        }

        [Fact]
        public void GeneratorPlacesATemplatesShiftAndStopsAtAnUnknownCodeOrTheEndDate()
        {
            Schichtplan form = Load();
            Outlook.MAPIFolder templates = outlook.Folder(Outlook.OlDefaultFolders.olFolderDrafts).Folders.Single();
            RDOAppointmentItem early = (RDOAppointmentItem)Entry(session.GetFolderFromID(templates.EntryID, templates.StoreID), "FR", "Frühschicht");
            // Only the template's time of day and length carry over: the generated entry runs from
            // start plus 6.5 hours to start plus 14.5 hours.
            early.Start = new DateTime(2036, 5, 5, 6, 30, 0);
            early.End = early.Start.AddHours(8);
            early.Save();
            DateTime start = new DateTime(2026, 3, 2);

            List<string> said = TestOutlook.AnswerMessage(DialogResult.OK);
            // "XX" names no template, so the run reports that and adds nothing.
            TestOutlook.Call(form, "RunShiftGeneratorAsTask", new bgworkerargs { schichtmuster = "XX", start = start, end = start.AddDays(7) });
            Assert.Equal(new[] { "Die Vorlage zum Kürzel XX konnte nicht gefunden werden" }, said);
            Assert.Empty(Calendar());

            // An empty item on the end date ends the run there.
            TestOutlook.Call(form, "RunShiftGeneratorAsTask", new bgworkerargs { schichtmuster = ",,FR", start = start, end = start.AddDays(1) });
            // Here the first two days are empty and the second one is the end date, so the FR on
            // the third day is never placed.
            Assert.Empty(Calendar());

            // Marshal.ReleaseComObject refuses the managed stand-in after the first saved entry (README).
            Assert.Throws<ArgumentException>(() => TestOutlook.Call(form, "RunShiftGeneratorAsTask",
                new bgworkerargs { schichtmuster = "FR\r\n", start = start, end = start.AddDays(7) }));
            // Only the first day's entry exists. It is marked SHIFTENTRY in Mileage, has class
            // IPM.Appointment and takes the template's subject.
            RDOAppointmentItem entry = (RDOAppointmentItem)Calendar().Single();
            Assert.Equal(new object[] { "SHIFTENTRY", "IPM.Appointment", "Frühschicht", start.AddHours(6.5), start.AddHours(14.5) },
                new object[] { entry.Mileage, entry.MessageClass, entry.Subject, entry.Start, entry.End });
        }

        [Fact]
        public void RemovalDeletesOnlyMarkedEntriesAndOnlyAfterYes()
        {
            RDOFolder calendar = session.GetDefaultFolder(rdoDefaultFolders.olFolderCalendar);
            Entry(calendar, "SHIFTENTRY", "Frühschicht");
            Entry(calendar, "SHIFTENTRY", "Spätschicht");
            Entry(calendar, "", "Zahnarzt");
            // The form is built without Load, since the removal handler only needs the calendar.
            Schichtplan form = new Schichtplan();

            // Answering No leaves all three entries in place.
            TestOutlook.AnswerMessage(DialogResult.No);
            TestOutlook.Call(form, "button1_Click", form, EventArgs.Empty);
            Assert.Equal(3, Calendar().Count);

            // After Yes the prompt has been shown once, and only the entries marked SHIFTENTRY are
            // gone.
            List<string> said = TestOutlook.AnswerMessage(DialogResult.Yes);
            TestOutlook.Call(form, "button1_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "Möchten Sie alle Schichteinträge im Kalender löschen?" }, said);
            Assert.Equal(new[] { "Zahnarzt" }, Calendar().Select(e => e.Subject));
        }
    }
}
