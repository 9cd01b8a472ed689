/*
 * Ribbon callbacks for Outlook that serve the ribbon XML, keep checkboxes and edit boxes in sync
 * with the user settings, and run actions on the current selection. Office calls GetCustomUI first
 * and then Ribbon_Load, which stores the ribbon that EnableChecked later uses to refresh
 * checkboxes. The enabling callbacks decide from settings and selection whether the buttons for
 * changing a topic, changing a subject and opening a note can be used. The change handlers open
 * the selected mail through a Redemption RDO session that shares Outlook's MAPI session. They
 * build subject suggestions from the mail's folder, ask the user through FormChangeSubject, and
 * save the chosen text back to the message.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

using Microsoft.Office.Core;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;
using Redemption;
using System.Collections.Generic;
using SoldaNia.Forms;
using SoldaNia.Properties;


namespace SoldaNia
{
    /// <summary>
    /// Office reaches these callbacks through COM, so the class has to be COM-visible.
    /// </summary>
    [ComVisible(true)]
    public class backstage_ribbon : Office.IRibbonExtensibility
    {
        /// <summary>
        /// Stays null until Ribbon_Load runs. EnableChecked relies on it being set.
        /// </summary>
        private Office.IRibbonUI ribbon;
        
        public backstage_ribbon()
        {
            
            
        }

        #region IRibbonExtensibility implementation

        /// <summary>
        /// Every ribbonID gets the same markup, read from the embedded resource. The result is null
        /// if no resource has that name.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("SoldaNia.backstage_ribbon.xml");
        }

        //Handler onLoadevent
        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
            {
                // Kept so later handlers can make Office re-query single controls.
                this.ribbon = ribbonUI;
            }
       
        //Checkboxen im Ribbon an die Einstellungen des Users anbinden
        public bool GetCheckboxState(Office.IRibbonControl control)
        {
            // These Ids must match the control ids in the ribbon XML. Any other id falls through
            // to false.
            if (control.Id == "chk_Tracking_ConversationTopic")
            {
                return global::SoldaNia.Properties.Settings.Default.tracking_conversationtopic;
            }
            else if (control.Id == "chk_CanChange_ConversationTopic")
            {
                return global::SoldaNia.Properties.Settings.Default.CanChange_ConversationTopic;
            }
            else if (control.Id == "chk_NoteOnConversation")
            {
                return global::SoldaNia.Properties.Settings.Default.noteOnConversation;
            }
            else if (control.Id == "chk_CleanOutbox")
            {
                return global::SoldaNia.Properties.Settings.Default.CleanOutboxEnabled;
            }
            return false;
        }

        /// <summary>
        /// Works only when exactly one conversation is selected. It asks for the new topic once, on
        /// the first mail, then writes that topic to each mail item of the conversation whose
        /// current topic differs. Non-mail items are skipped. Errors are logged per item, so one
        /// failing mail does not stop the rest.
        /// </summary>
        public void ChangeConversation(Office.IRibbonControl control)
        {
            try
            {
                //wir gehen davon aus, dass der User nur eine Unterhaltung auswählen kann.
                Outlook.Selection _selection = control.Context as Outlook.Selection;
                // Converts the selection into conversation headers, so Count counts conversations
                // rather than single mails.
                _selection = _selection.GetSelection(Outlook.OlSelectionContents.olConversation);
                

                // With zero or several conversations nothing happens, and the user gets no
                // message.
                if (_selection.Count == 1)
                {
                    Outlook.ConversationHeader _oConverstaion = _selection[1] as Outlook.ConversationHeader;
                    Outlook.SimpleItems _colsimpleItems = _oConverstaion.GetItems();


                    // Limits the dialog to one showing. Later items reuse the text already held in
                    // result.
                    bool bFirst = true;
                    
                    List<string> listofSubjects;
                    string result = "";

                    
                    

                    // Attaching Outlook's own MAPI object lets the RDO session open messages by
                    // EntryID without a second logon.
                    object olapp = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
                    RDOSession rdoSess = RedemptionLoader.new_RDOSession();
                    rdoSess.AuthKey = "YOUR_REDEMPTION_AUTH_KEY";
                    rdoSess.MAPIOBJECT = olapp;


                    foreach(var _oItem in _colsimpleItems)
                        {
                            // alle Items durchlaufen
                            if (_oItem is Outlook.MailItem)
                            {
                                Outlook.MailItem _oMailItem;
                                string oldConversationTopic;
                                _oMailItem = _oItem as Outlook.MailItem;
                                // Taken per mail, so a mail that already carries the chosen topic
                                // is not saved again.
                                oldConversationTopic = _oMailItem.ConversationTopic;
                                try
                                {
                                    RDOMail oMessage;
                                    oMessage = rdoSess.GetMessageFromID(_oMailItem.EntryID);
                                    // bFirst is cleared only after the message has been opened. If
                                    // opening the first mail throws, the next mail item shows the
                                    // dialog instead.
                                    if (bFirst == true)
                                    {
                                        FillListOfSubjects(out listofSubjects, oMessage);
                                        FormChangeSubject formChangeSubject = new FormChangeSubject(oldConversationTopic, listofSubjects);
                                        formChangeSubject.ShowDialog();
                                        result = formChangeSubject.Result;
                                        formChangeSubject.Dispose();
                                    }
                                    bFirst = false;
                                    // If the user keeps the old topic, the mails that already have
                                    // it are left untouched.
                                    if (result != oldConversationTopic)
                                    {
                                        try
                                        {
                                            // Only the conversation topic is written here. The
                                            // subject stays as it is, unlike in ChangeSubject.
                                            oMessage.ConversationTopic = result;
                                            oMessage.Save();
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.append("ChangeOneConversation:" + ex.Message, Logger.ALL);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.append("ChangeConversation1:" + ex.Message, Logger.ALL);
                                }
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                Logger.append("ChangeConversation:" + ex.Message, Logger.ALL);
            }
        }
        


        /// <summary>
        /// Uses the first selected item of the active explorer rather than the ribbon context, and
        /// acts only when that item is a mail. If the dialog returns a different text, both the
        /// conversation topic and the subject are rewritten, and a short subject prefix is kept.
        /// </summary>
        public void ChangeSubject(Office.IRibbonControl control)
        {
          
                string oldSubject = string.Empty;

                Outlook.Explorer explorer = Globals.ThisAddIn.Application.ActiveExplorer();
                if (explorer != null && explorer.Selection != null && explorer.Selection.Count > 0)
                {
                    // Outlook collections start at 1, so this is the first selected item. Any
                    // further selection is ignored.
                    object selObject = explorer.Selection[1];
                    if (selObject is Outlook.MailItem)
                    {
                        Outlook.MailItem oMailItem = selObject as Outlook.MailItem;
                        oldSubject = oMailItem.Subject;
                        try
                        {

                            List<string> listofSubjects;

                            object olapp = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
                            RDOSession rdoSess = RedemptionLoader.new_RDOSession();
                            
                            rdoSess.AuthKey = "YOUR_REDEMPTION_AUTH_KEY";
                            rdoSess.MAPIOBJECT = olapp;
                            // The message is opened through RDO so that its topic, subject and
                            // fields can be written and saved directly.
                            RDOMail oMessage = rdoSess.GetMessageFromID(oMailItem.EntryID);
                            FillListOfSubjects(out listofSubjects, oMessage);
                            FormChangeSubject formChangeSubject = new FormChangeSubject(oldSubject, listofSubjects);
                            formChangeSubject.ShowDialog();
                            // If the text is unchanged, nothing is written and the form is only
                            // disposed.
                            if (formChangeSubject.Result != oldSubject)
                            {
                                try
                                {
                                    oMessage.ConversationTopic = formChangeSubject.Result;
                                    // Reads the prefix value through its DASL property tag, which
                                    // RDO Fields accepts as a name.
                                    string extraChar = oMessage.Fields["http://schemas.microsoft.com/mapi/proptag/0x003D001F"].ToString();

                                    //sicherstellen das Reply oder Forward erhalten bleiben
                                    if (extraChar != null && extraChar.Length <= 4 && !formChangeSubject.Result.Contains(extraChar))
                                    {
                                        // A prefix is prepended only when it is at most 4
                                        // characters long and the new text does not already
                                        // contain it. For example, with prefix "RE: " and result
                                        // "Offer", the subject becomes "RE: Offer". With result
                                        // "RE: Offer", the subject is stored as typed.
                                        oMessage.Subject = extraChar + formChangeSubject.Result;
                                    }
                                    else
                                    {
                                        oMessage.Subject = formChangeSubject.Result;
                                    }

                                    oMessage.Save();
                                }
                                catch (Exception ex)
                                {
                                    Logger.append("ChangeSubject1:" + ex.Message, Logger.ALL);
                                }
                            }
                            formChangeSubject.Dispose();
                        }
                        catch(Exception ex)
                        {
                            Logger.append("ChangeSubject:" + ex.Message, Logger.ALL);
                        }
                    }
                }

        }
        //wird in Change Subject und change Conversation aufgerufen. 
        private void FillListOfSubjects(out List<string> listofSubjects, RDOMail mail)
            {
            

                // The list is always created, so callers get an empty list when the parent is not
                // a folder. If the query fails, the list keeps whatever was added before the
                // exception.
                listofSubjects = new List<string>();

                if (mail.Parent is RDOFolder)
                {
                    try
                    {
                        RDOFolder folder;
                
                        folder = (RDOFolder)mail.Parent;


                        // Each word of the subject becomes one LIKE term in the query below.
                        // Consecutive spaces produce empty words.
                        string[] searchTerms = mail.Subject.Split(' ');
                        // Single quotes are doubled so the subject can sit inside the SQL string
                        // literal.
                        string search = "SELECT Subject, ConversationTopic,LastModificationTime from Folder " + " where Subject = '" + mail.Subject.Replace("'", "''") + "' ";


                        // For the subject "AW: Offer May", "AW:" is skipped because it contains a
                        // colon. The query becomes: Subject = 'AW: Offer May' or Subject like
                        // '%Offer%' or Subject like '%May%', ordered by LastModificationTime desc.
                        foreach (string s in searchTerms)
                        {
                            if (!s.Contains(":") && s != "")
                            {
                                search += " or Subject like '%" + s.Replace("'", "''") + "%' ";
                            }

                        }

                        // Newest items come first, so the most recently modified subjects head the
                        // suggestion list.
                        search += " ORDER BY LastModificationTime desc";

                        RDOItems Items = folder.Items.Restrict(search);
                    
                        foreach (RDOMail Item in Items)
                        {
                            // FindLast returns null when no entry matches, which marks the subject
                            // as new. An item's topic is only considered when its subject was new.
                            // So a second item with the same subject but a different topic adds
                            // nothing.
                            if (listofSubjects.FindLast(s => s == Item.Subject) == null)
                            {
                                listofSubjects.Add(Item.Subject);
                                
                                if (listofSubjects.FindLast(s => s == Item.ConversationTopic) == null)
                                {
                                    listofSubjects.Add(Item.ConversationTopic);
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {

                        Logger.append("ListOfSubjects:" + ex.Message, Logger.ALL);
                    }
                }
            }

        
        /// <summary>
        /// For exactly one selected conversation, shows the post item found in it. If there is
        /// none, it creates a new post whose subject is the conversation topic of a mail in the
        /// conversation. A new post is only displayed here, not saved.
        /// </summary>
        public void NotizOeffnen(Office.IRibbonControl control)
        {
            Outlook.Selection _selection = control.Context as Outlook.Selection;
            _selection = _selection.GetSelection(Outlook.OlSelectionContents.olConversation);
            if (_selection.Count == 1)
            {
                Outlook.ConversationHeader _oConverstaion = _selection[1] as Outlook.ConversationHeader;
                Outlook.SimpleItems _colsimpleItems = _oConverstaion.GetItems();
                bool bPostItem = false;
                string conversationTopic = "";
                Outlook.PostItem post = null;
                // The loop stops at the first mail that follows a post. The post kept is the last
                // one seen before that mail, and the topic comes from that mail.
                foreach(object _oItem in _colsimpleItems)
                {
                    if (_oItem is Outlook.PostItem)
                        {
                        bPostItem = true;
                        post = (Outlook.PostItem)_oItem;
                    }
                    else if (_oItem is Outlook.MailItem)
                    {
                        conversationTopic = ((Outlook.MailItem)_oItem).ConversationTopic;
                        Outlook.MAPIFolder _oFolder = ((Outlook.MailItem)_oItem).Parent as Outlook.MAPIFolder;
                        if(bPostItem == true)
                        {
                            break;
                        }
                    }
                    
                }
                if(bPostItem == true)
                {
                    post.Display();
                 }
                else
                {
                    // With no post item, the topic is taken from the last mail iterated. If the
                    // conversation held no mail, the subject stays "".
                    post = (Outlook.PostItem)Globals.ThisAddIn.Application.CreateItem(Outlook.OlItemType.olPostItem);
                    post.Subject = conversationTopic;
                    post.Display();
                }

            }
            else
            {
                // Shown for zero as well as for several selected conversations.
                MessageBox.Show("Sie dürfen nur eine Unterhaltung wählen");
            }

        }

        //nur wenn der User dieses Feature freigeschaltet hat. Im Ribbon wird dann abgefragt ob dieses Feature verfügbar ist.
        public bool canChangeConversation(Office.IRibbonControl control)
        {
            // Shares the CanChange_ConversationTopic setting with canChangeSubject, so one
            // checkbox enables both buttons.
            if (global::SoldaNia.Properties.Settings.Default.CanChange_ConversationTopic)
            {
                Outlook.Selection _selection = control.Context as Outlook.Selection;
                _selection = _selection.GetSelection(Outlook.OlSelectionContents.olConversation);
                // Requires the same single-conversation count that ChangeConversation checks
                // before it does anything.
                if (_selection.Count == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Enabled only when the first selected item in the active explorer is a mail, the same
        /// test ChangeSubject applies.
        /// </summary>
        public bool canChangeSubject(Office.IRibbonControl control)
        {
            if (global::SoldaNia.Properties.Settings.Default.CanChange_ConversationTopic)
            {
                Outlook.Explorer explorer = Globals.ThisAddIn.Application.ActiveExplorer();
                if (explorer != null && explorer.Selection != null && explorer.Selection.Count > 0)
                {
                    object selObject = explorer.Selection[1];
                    if (selObject is Outlook.MailItem)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Enabled only when the note setting is on and exactly one conversation is selected,
        /// matching what NotizOeffnen requires.
        /// </summary>
        public bool canEnableNotiz(Office.IRibbonControl control)
        {
            if (global::SoldaNia.Properties.Settings.Default.noteOnConversation)
            {
                Outlook.Selection _selection = control.Context as Outlook.Selection;
                _selection = _selection.GetSelection(Outlook.OlSelectionContents.olConversation);
                return _selection.Count == 1;
            }
            else
            {
                return false;
            }
        }

        public void btn_ShiftPlanGenClick(Office.IRibbonControl control)
        {
            Schichtplan form = new Schichtplan();
            // Opens the form modally, so the ribbon handler returns only after it closes.
            form.ShowDialog();
        }


        /// <summary>
        /// Each branch stores the value, saves the settings at once, and invalidates the control so
        /// Office calls GetCheckboxState again. Ids not listed here are ignored.
        /// </summary>
        public void EnableChecked(Office.IRibbonControl control, bool value)
        {
            if (control.Id == "chk_Tracking_ConversationTopic")
            {
                global::SoldaNia.Properties.Settings.Default.tracking_conversationtopic = value;
                global::SoldaNia.Properties.Settings.Default.Save();
                ribbon.InvalidateControl("chk_Tracking_ConversationTopic");

            }
            else if (control.Id == "chk_CanChange_ConversationTopic")
            {
                global::SoldaNia.Properties.Settings.Default.CanChange_ConversationTopic = value;
                global::SoldaNia.Properties.Settings.Default.Save();
                ribbon.InvalidateControl("chk_CanChange_ConversationTopic");
            }
            else if (control.Id == "chk_NoteOnConversation")
            {
                global::SoldaNia.Properties.Settings.Default.noteOnConversation = value;
                global::SoldaNia.Properties.Settings.Default.Save();
                ribbon.InvalidateControl("chk_NoteOnConversation");
            }
            else if(control.Id == "chk_CleanOutbox")
            {
                global::SoldaNia.Properties.Settings.Default.CleanOutboxEnabled = value;
                global::SoldaNia.Properties.Settings.Default.Save();
                ribbon.InvalidateControl("chk_CleanOutbox");
            }
        }

        /// <summary>
        /// Feeds the edit boxes from the stored filter settings. An unknown id gets an empty
        /// string.
        /// </summary>
        public string GetEditBoxText(Office.IRibbonControl control)
        {
            if (control.Id == "txt_inFilter")
            {
                return global::SoldaNia.Properties.Settings.Default.trackingid_filter_in;
            }
            else if (control.Id == "txt_outFilter")
            {
                return global::SoldaNia.Properties.Settings.Default.trackingid_filter_out;
            }
            else if (control.Id == "txt_OutboxCleaninFilter")
            {
                return global::SoldaNia.Properties.Settings.Default.CleanOutboxFileTypes;
            }
            return "";
        }
        /// <summary>
        /// Every change is saved right away without any validation. Ids not listed here are
        /// ignored.
        /// </summary>
        public void EditChanged(Office.IRibbonControl control, string value)
        {
            if (control.Id == "txt_inFilter")
            {
                global::SoldaNia.Properties.Settings.Default.trackingid_filter_in = value;
                global::SoldaNia.Properties.Settings.Default.Save();
            }
            else if (control.Id == "txt_outFilter")
            {
                global::SoldaNia.Properties.Settings.Default.trackingid_filter_out = value;
                global::SoldaNia.Properties.Settings.Default.Save();
            }
            else if (control.Id == "txt_OutboxCleaninFilter")
            {
                global::SoldaNia.Properties.Settings.Default.CleanOutboxFileTypes = value;
                global::SoldaNia.Properties.Settings.Default.Save();
            }
        }

     

        #endregion
        #region Hilfsfunktionen für die Handler

       

        //Inhalt einer eingebetteten Ressource auslesen. Wird benötigt um die xml aus dieser dll bereitzustellen
        private static string GetResourceText(string resourceName)
        {
            // Scans all manifest resource names and compares them case-insensitively. The text of
            // the first match is returned in full.
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            // Reached when no resource name matches.
            return null;
        }

        #endregion
       
    }

   


}
