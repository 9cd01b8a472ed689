/*
 * Builds a calendar shift plan in Outlook from a comma-separated pattern of short codes, using
 * appointment templates kept in a "Schichtvorlagen" subfolder of the Drafts folder. On load the
 * form finds or creates that folder and its "SchichtView" view, and shows the folder in the
 * embedded view control. Each template's Mileage field holds its short code; the generator looks
 * templates up by that code and copies them into the default calendar day by day, marking every
 * copy with Mileage "SHIFTENTRY". The delete button finds and removes entries by that marker, and
 * the pattern text round-trips through the application settings between Load and FormClosing.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Collections;

namespace SoldaNia.Forms
{
    public partial class Schichtplan : Form
    {
        /// <summary>
        /// Template folder found or created in Schichtplan_Load; every other handler reads it, so
        /// they depend on Load having run first.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.MAPIFolder shiftdrafts;

        public Schichtplan()
        {
            InitializeComponent();
        }

        private void Schichtplan_Load(object sender, EventArgs e)
        {
            // Restores the pattern saved by Schichtplan_FormClosing.
            tBMuster.Text = Properties.Settings.Default.Schichtmuster;

            Microsoft.Office.Interop.Outlook.MAPIFolder schichtfolder = Globals.ThisAddIn.ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderDrafts);

            bool Schichtvorlagenexisting = false;
            string Schichtvorlagenpath = "";

            // The loop does not break, so if several subfolders share the name, the last one
            // enumerated becomes the template folder.
            foreach (Microsoft.Office.Interop.Outlook.MAPIFolder xfolder in schichtfolder.Folders)
            {
                if (xfolder.Name == "Schichtvorlagen")
                {
                    Schichtvorlagenpath = xfolder.FolderPath;
                    Schichtvorlagenexisting = true;
                    shiftdrafts = xfolder;
                }
            }

            if (!Schichtvorlagenexisting)
            {
                // Created as a calendar folder so the templates are appointment items.
                shiftdrafts = schichtfolder.Folders.Add("Schichtvorlagen", Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
                shiftdrafts.Description = "SoldaNia - Schichtvorlagen";
                // Writes the shift message class to the MAPI property given by this proptag, so
                // new items in the folder use that class.
                shiftdrafts.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x36E5001E", "IPM.Appointment.Shift");

                Redemption.RDOSession rdoSess = null;
                Redemption.RDOFolder rdoshiftfolder;

                // Any Redemption failure here is swallowed, so the folder path below is still read
                // and the form keeps loading.
                try
                {
                    object mapiobject = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
                    rdoSess = Redemption.RedemptionLoader.new_RDOSession();
                    rdoSess.AuthKey = "YOUR-REDEMPTION-AUTH-KEY";
                    rdoSess.MAPIOBJECT = mapiobject;
                    rdoshiftfolder = rdoSess.GetFolderFromID(shiftdrafts.EntryID, shiftdrafts.StoreID);
                }
                catch { }
                Schichtvorlagenpath = shiftdrafts.FolderPath;
            }

            axViewCtl1.Folder = Schichtvorlagenpath;

            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The view definition is an embedded resource; a mismatch between this name and the
            // assembly's resource name would leave the stream null.
            Stream stream = assembly.GetManifestResourceStream(@"SoldaNia.Forms.SchichtVorlagenView.xml");

            using (TextReader tr = new StreamReader(stream))
            {
                string ViewFilestring;
                bool viewexisting;

                ViewFilestring = tr.ReadToEnd();

                viewexisting = false;

                // The Views collection is cast to IEnumerable so foreach can iterate the COM
                // collection.
                foreach (Microsoft.Office.Interop.Outlook.View xview in (System.Collections.IEnumerable)shiftdrafts.Views)
                {
                    if (xview.Name == "SchichtView")
                    {
                        viewexisting = true;
                        break;
                    }
                }

                // Runs only the first time, when the view is missing; the example templates below
                // are therefore created only together with a new view.
                if (!viewexisting)
                {
                    Microsoft.Office.Interop.Outlook.View myView = shiftdrafts.Views.Add("SchichtView",
                        Microsoft.Office.Interop.Outlook.OlViewType.olIconView,
                        Microsoft.Office.Interop.Outlook.OlViewSaveOption.olViewSaveOptionThisFolderOnlyMe);
                    myView.XML = ViewFilestring;

                    try
                    {
                        var myView2 = (Microsoft.Office.Interop.Outlook.IconView)myView;
                        myView2.IconViewType = Microsoft.Office.Interop.Outlook.OlIconViewType.olIconViewSmall;
                        myView2.IconPlacement = Microsoft.Office.Interop.Outlook.OlIconViewPlacement.olIconAutoArrange;
                        // Each example is dated ten years ahead, all-day and without a reminder;
                        // its Mileage ("FR", "SP", "NA") is the code a pattern must contain to use
                        // it. Errors are swallowed so the view is still saved.
                        Microsoft.Office.Interop.Outlook.AppointmentItem test = (Microsoft.Office.Interop.Outlook.AppointmentItem)shiftdrafts.Items.Add("IPM.Appointment.Shift");
                        test.Start = DateTime.Now.AddYears(10);
                        test.ReminderSet = false;
                        test.AllDayEvent = true;
                        test.Mileage = "FR";
                        test.Categories = "FR";
                        test.Subject = "Frühschicht (Beispiel)";
                        test.Save();
                        test = (Microsoft.Office.Interop.Outlook.AppointmentItem)shiftdrafts.Items.Add("IPM.Appointment.Shift");
                        test.Start = DateTime.Now.AddYears(10);
                        test.ReminderSet = false;
                        test.AllDayEvent = true;
                        test.Categories = "SP";
                        test.Mileage = "SP";
                        test.Subject = "Spätschicht (Beispiel)";
                        test.Save();
                        test = (Microsoft.Office.Interop.Outlook.AppointmentItem)shiftdrafts.Items.Add("IPM.Appointment.Shift");
                        test.Start = DateTime.Now.AddYears(10);
                        test.ReminderSet = false;
                        test.AllDayEvent = true;
                        test.Mileage = "NA";
                        test.Categories = "NA";
                        test.Subject = "Nachtschicht (Beispiel)";
                        test.Save();
                    }
                    catch { }

                    myView.Save();

                    // Hides the standard views so the folder opens only in the custom view.
                    shiftdrafts.CustomViewsOnly = true;
                }
                axViewCtl1.View = "SchichtView";
                axViewCtl1.Width = 200;

            }

            // Defaults the range to the whole current year.
            dTPickStart.Value = new DateTime(DateTime.Now.Year, 1, 1);
            dTPickEnd.Value = new DateTime(DateTime.Now.Year, 12, 31);
        }

        private void btnCreateShift_Click(object sender, EventArgs e)
        {
            // New template with the placeholder code "Sx" and a placeholder subject, dated ten
            // years ahead like the examples; the user edits both in Outlook before using it in a
            // pattern.
            Microsoft.Office.Interop.Outlook.AppointmentItem nschicht =
                (Microsoft.Office.Interop.Outlook.AppointmentItem)shiftdrafts.Items.Add("IPM.Appointment.Shift");

            nschicht.Start = DateTime.Now.AddYears(10);
            nschicht.AllDayEvent = true;
            nschicht.Mileage = "Sx";
            nschicht.Subject = "Schichtbezeichnung x";

            try
            {
                nschicht.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            ControlsEnabled(false);

            // The wait cursor and disabled buttons are reset in
            // backgroundWorker_RunWorkerCompleted.
            Cursor = Cursors.WaitCursor;

            // Whole days between the pickers; for 1 Jan to 31 Dec of a non-leap year that is 364,
            // matching the number of single-day advances the generator reports.
            progressBar.Maximum = (int)(dTPickEnd.Value - dTPickStart.Value).TotalDays;

            // Pattern and range are captured into bgworkerargs before the worker starts.
            backgroundWorker.RunWorkerAsync(
                new bgworkerargs()
                {
                    schichtmuster = tBMuster.Text,
                    start = dTPickStart.Value,
                    end = dTPickEnd.Value,
                }
                );
        }

        /// <summary>
        /// Toggles only the two create buttons; the delete button is not affected.
        /// </summary>
        private void ControlsEnabled(bool enabled)
        {
            btnCreateShift.Enabled = btnCreate.Enabled = enabled;  
        }

        /// <summary>
        /// Runs on the worker thread and opens its own Redemption session on Outlook's MAPI object,
        /// then resolves the template folder by its entry and store IDs.
        /// </summary>
        private void RunShiftGeneratorAsTask(bgworkerargs schichtconfig)
        {
            Redemption.RDOSession rdosess;
            object mapiobject = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
            rdosess = Redemption.RedemptionLoader.new_RDOSession();
            rdosess.AuthKey = "YOUR-REDEMPTION-AUTH-KEY";
            rdosess.MAPIOBJECT = mapiobject;
            Redemption.RDOFolder defcalendar = rdosess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderCalendar);
            Redemption.RDOFolder rdoschichtvorlagen = rdosess.GetFolderFromID(shiftdrafts.EntryID, shiftdrafts.StoreID);

            DateTime cstart = schichtconfig.start;
            DateTime cend = schichtconfig.end;

            bool endreached, parsingerrors;

            endreached = false;
            parsingerrors = false;

            // The pattern is replayed from its first code until the end date is passed, an end
            // flag is set, or a code has no template.
            do
            {
                string schichtmuster = schichtconfig.schichtmuster;
                string s;

                foreach (string z in schichtmuster.Split(','))
                {
                    // Removes trailing line breaks from each code, so "FR\r\n" matches "FR"; only
                    // trailing characters are trimmed.
                    s = z.TrimEnd('\n'); s = s.TrimEnd('\r');

                    if (s != "")
                    {
                        // Each non-empty code becomes one entry on the current day cstart.
                        Redemption.RDOAppointmentItem vorlage = GetMessageFromKuerzel(s, rdoschichtvorlagen);
                        if (vorlage != null)
                        {
                            Redemption.RDOAppointmentItem ltermin = (Redemption.RDOAppointmentItem)defcalendar.Items.Add("IPM.Appointment");
                            // Copies the template's fields into the new calendar item; start, end,
                            // class and marker are then overwritten.
                            vorlage.CopyTo(ltermin);
                            if (ltermin.AllDayEvent)
                            {
                                // All-day templates start at cstart itself and last the template's
                                // Duration in minutes.
                                ltermin.Start = cstart;
                                ltermin.End = ltermin.Start.AddMinutes(vorlage.Duration);
                            }
                            else
                            {
                                // Timed templates keep their own hour and minute on cstart's date;
                                // a 06:00 template for 3 March gives 3 March 06:00, ending
                                // Duration minutes later.
                                ltermin.Start = new DateTime(cstart.Year, cstart.Month, cstart.Day, vorlage.Start.Hour, vorlage.Start.Minute, 0);
                                ltermin.End = ltermin.Start.AddMinutes(vorlage.Duration);
                            }
                            // The copy is turned back into a plain appointment and tagged
                            // "SHIFTENTRY", which is what button1_Click searches for.
                            ltermin.MessageClass = "IPM.Appointment";
                            ltermin.Mileage = "SHIFTENTRY";
                            ltermin.Save();
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(ltermin);
                        }
                        else
                        {
                            // An unknown code stops the whole run; entries already saved remain in
                            // the calendar.
                            MessageBox.Show(string.Format("Die Vorlage zum Kürzel {0} konnte nicht gefunden werden", z));
                            parsingerrors = true;
                            break;
                        }
                        if (vorlage != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(vorlage);
                        // The end date is inclusive: the entry on cend is written, then the run
                        // stops.
                        if (cstart >= cend)
                        {
                            endreached = true; break;
                        }
                        else
                        {
                            cstart = cstart.AddDays(1);
                            // ReportProgress's percentage is ignored; each call makes
                            // backgroundWorker_ProgressChanged advance the bar by one day.
                            backgroundWorker.ReportProgress(0);
                            // Days whose weekday box is unchecked are skipped without consuming a
                            // code. With pattern "FR,SP" and Saturday unchecked, FR on Friday is
                            // followed by SP on Sunday.
                            while ((cstart.DayOfWeek == DayOfWeek.Monday && !cBMo.Checked) ||
                                (cstart.DayOfWeek == DayOfWeek.Tuesday && !cBDi.Checked) ||
                                (cstart.DayOfWeek == DayOfWeek.Wednesday && !cBMi.Checked) ||
                                (cstart.DayOfWeek == DayOfWeek.Thursday && !cBDo.Checked) ||
                                (cstart.DayOfWeek == DayOfWeek.Friday && !cBFr.Checked) ||
                                (cstart.DayOfWeek == DayOfWeek.Saturday && !cBSa.Checked) ||
                                (cstart.DayOfWeek == DayOfWeek.Sunday && !cBSo.Checked))
                            {
                                if (cstart >= cend) { endreached = true; break; }
                                else
                                {
                                    cstart = cstart.AddDays(1);
                                    backgroundWorker.ReportProgress(0);
                                }
                            }
                            if (endreached) break;
                        }
                    }
                    else
                    {
                        // An empty code, as in "FR,,SP", is a day without an entry; it advances
                        // one day without skipping unchecked weekdays or reporting progress.
                        if (cstart >= cend) { endreached = true; break; }
                        cstart = cstart.AddDays(1);
                    }
                }
            } while (cstart <= cend && !endreached && !parsingerrors);

        }

        /// <summary>
        /// Returns the first item in the template folder whose Mileage equals the code exactly, or
        /// null when none matches.
        /// </summary>
        private Redemption.RDOAppointmentItem GetMessageFromKuerzel(string z , Redemption.RDOFolder rdoschichtvorlagen)
        {
            Redemption.RDOAppointmentItem ret = null;

            foreach (Redemption.RDOMail vorlagenmail in rdoschichtvorlagen.Items)
            {
                if (vorlagenmail.Mileage == z)
                {
                    ret = (Redemption.RDOAppointmentItem)vorlagenmail;
                    break;
                }
            }
            return ret;
        }

        private void dTPickStart_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end date at least one day after the start.
            dTPickEnd.MinDate = dTPickStart.Value.AddDays(1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Möchten Sie alle Schichteinträge im Kalender löschen?","Schichtplaner",MessageBoxButtons.YesNo) == DialogResult.Yes)
            { 
            ControlsEnabled(false);
            Redemption.RDOSession rdosess;
            object mapiobject = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
            rdosess = Redemption.RedemptionLoader.new_RDOSession();
            rdosess.AuthKey = "YOUR-REDEMPTION-AUTH-KEY";
            rdosess.MAPIOBJECT = mapiobject;
            Redemption.RDOFolder defcalendar = rdosess.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderCalendar);
            Redemption.RDOMail entry;
            // Find is repeated after each delete, so the loop always looks at the current calendar
            // contents and stops once no item carries the "SHIFTENTRY" marker.
            while (true)
            {
                entry = (Redemption.RDOMail)defcalendar.Items.Find("Mileage = 'SHIFTENTRY'");
                if (entry != null) entry.Delete();
                else break;
            }
                ControlsEnabled(true);
            }

        }

        /// <summary>
        /// The worker receives the bgworkerargs passed to RunWorkerAsync in btnCreate_Click.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            RunShiftGeneratorAsTask((bgworkerargs)e.Argument);
        }

        private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // Failures while advancing the bar are swallowed so progress reporting cannot
                // interrupt generation.
                progressBar.Increment(1);
            }
            catch { }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Resets the bar and restores the cursor and buttons set in btnCreate_Click.
            progressBar.Value = 0;
            Cursor = Cursors.Default;
            ControlsEnabled(true);
        }

        private void Schichtplan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the pattern so Schichtplan_Load can restore it next time.
            Properties.Settings.Default.Schichtmuster = tBMuster.Text;
            Properties.Settings.Default.Save();
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }
    }
}
