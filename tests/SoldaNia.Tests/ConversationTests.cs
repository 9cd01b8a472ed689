/*
 * Drives the add-in's conversation buttons through the test host. Each test adds items with
 * TestOutlook, sets the answer the subject dialog or a message box will give, and keeps the list
 * that collects what was shown. It then invokes a button's onAction with a selection made of the
 * chosen items. Finally it checks subjects, conversation topics, save times and the items the
 * add-in displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Redemption;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SoldaNia.Tests
{
    public class ConversationTests
    {
        private readonly TestOutlook outlook = new TestOutlook();

        /// <summary>
        /// Calls the onAction callback of the named button with an explorer selection built from
        /// the given items, as a click in the item list's context menu would.
        /// </summary>
        private void Change(string id, params object[] selected)
        {
            outlook.Invoke(id, "onAction", outlook.Select(selected));
        }

        [Fact]
        public void ChangeConversationRewritesTheMailsOfTheConversationButNotItsPost()
        {
            Outlook.OutlookItem offer = outlook.Add("Angebot 12"), reply = outlook.Add("AW: Angebot 12");
            Outlook.OutlookItem note = outlook.Add("Angebot 12", "IPM.Post"), other = outlook.Add("Lieferung 12");
            // The post shares the offer's subject but is expected to keep both its topic and its
            // LastModificationTime, so the change must skip posts without saving them.
            DateTime noteSaved = (DateTime)outlook.Rdo(note).Fields["LastModificationTime"];

            List<string> shown = TestOutlook.AnswerSubject("Projekt Berger");
            Change("btn_ChangeConversation", reply);

            // The dialog is expected to propose "Angebot 12", the reply's subject without its AW:
            // prefix. Only the topics of the two mails change, and the reply's subject stays.
            Assert.Equal("Angebot 12", shown[0]);
            Assert.Equal(new[] { "Projekt Berger", "Projekt Berger", "Angebot 12", "Lieferung 12" },
                new[] { offer, reply, note, other }.Select(i => outlook.Rdo(i).ConversationTopic));
            Assert.Equal("AW: Angebot 12", reply.Subject);
            Assert.Equal(noteSaved, outlook.Rdo(note).Fields["LastModificationTime"]);
        }

        [Fact]
        public void ChangeConversationSavesNothingWhenTheTopicStaysAndNeedsOneConversation()
        {
            Outlook.OutlookItem offer = outlook.Add("Angebot 12"), other = outlook.Add("Lieferung 12");
            DateTime saved = (DateTime)outlook.Rdo(offer).Fields["LastModificationTime"];

            // With a null answer the topic stays, and the unchanged LastModificationTime shows
            // that no save happened.
            TestOutlook.AnswerSubject(null);
            Change("btn_ChangeConversation", offer);
            Assert.Equal(saved, outlook.Rdo(offer).Fields["LastModificationTime"]);

            // The two selected items belong to different conversations, so the dialog is never
            // shown and the topic stays, even though an answer is ready.
            List<string> shown = TestOutlook.AnswerSubject("Neu");
            Change("btn_ChangeConversation", offer, other);
            Assert.Empty(shown);
            Assert.Equal("Angebot 12", offer.ConversationTopic);
        }

        /// <summary>
        /// The text replaces the part after a short prefix: "AW: Angebot 12" with "Angebot 13"
        /// gives "AW: Angebot 13". A text that already holds a prefix is used as it is. "WGX:"
        /// counts as no prefix, so that subject becomes just the text. In every case the topic
        /// becomes the text.
        /// </summary>
        [Theory]
        [InlineData("AW: Angebot 12", "Angebot 13", "AW: Angebot 13")]
        [InlineData("AW: Angebot 12", "AW: Angebot 14", "AW: Angebot 14")]
        [InlineData("Angebot 12", "Angebot 15", "Angebot 15")]
        [InlineData("WGX: Angebot 12", "Angebot 16", "Angebot 16")]
        public void ChangeSubjectKeepsAShortPrefixUnlessTheTextHoldsIt(string subject, string text, string expected)
        {
            Outlook.OutlookItem mail = outlook.Add(subject);
            TestOutlook.AnswerSubject(text);
            Change("btn_ChangeSubject", mail);
            Assert.Equal(expected, mail.Subject);
            Assert.Equal(text, mail.ConversationTopic);
        }

        [Fact]
        public void ChangeSubjectConfirmedUnchangedKeepsTheTopic()
        {
            Outlook.OutlookItem reply = outlook.Add("AW: Angebot 12");
            // Confirming the subject unchanged keeps the prefix-free topic "Angebot 12" instead of
            // setting the topic to the whole text.
            TestOutlook.AnswerSubject("AW: Angebot 12");
            Change("btn_ChangeSubject", reply);
            Assert.Equal("Angebot 12", reply.ConversationTopic);
        }

        [Fact]
        public void SuggestionsAreUniqueNewestFirstAndMatchTheWordsOfTheSubject()
        {
            Outlook.OutlookItem selected = outlook.Add("AW: Müller's  Angebot");
            Topic(outlook.Add("Angebot Berger"), "Altes Projekt");
            Topic(outlook.Add("Angebot Berger"), "Projekt Berger");
            outlook.Add("AW: Sonstiges");
            outlook.Add("Müller's Rechnung");
            outlook.Add("Termin", "IPM.Note", outlook.Folder(Outlook.OlDefaultFolders.olFolderDrafts)).Subject = "Angebot";

            List<string> shown = TestOutlook.AnswerSubject(null);
            Change("btn_ChangeSubject", selected);

            // The list opens with the selected subject. "AW: Sonstiges" shares no word and does
            // not appear, nor do the draft and the older "Altes Projekt" topic. "Angebot Berger"
            // appears once. The last two entries are the selected subject with and without its AW:
            // prefix, with the double space kept.
            Assert.Equal(new[] { "AW: Müller's  Angebot", "Müller's Rechnung", "Angebot Berger", "Projekt Berger", "AW: Müller's  Angebot", "Müller's  Angebot" }, shown);
        }

        /// <summary>
        /// Sets and saves a topic through Redemption so that the item's topic differs from its
        /// subject.
        /// </summary>
        private void Topic(Outlook.OutlookItem item, string topic)
        {
            RDOMail rdo = outlook.Rdo(item);
            rdo.ConversationTopic = topic;
            rdo.Save();
        }

        [Fact]
        public void NoteOpensTheConversationsPostOrANewOneTitledWithTheTopic()
        {
            Outlook.OutlookItem firstNote = outlook.Add("Angebot 12", "IPM.Post"), offer = outlook.Add("AW: Angebot 12");
            outlook.Add("Angebot 12", "IPM.Post");
            Outlook.OutlookItem other = outlook.Add("WG: Lieferung 12");

            Change("btn_Notiz", offer);
            Change("btn_Notiz", other);

            // Two posts share the offer's topic, and the first one added is the one opened. "WG:
            // Lieferung 12" has no post, so a new post titled with the prefix-free topic is shown;
            // its null EntryID shows it is unsaved.
            Assert.Equal(firstNote.EntryID, ((Outlook.OutlookItem)outlook.Displayed[0]).EntryID);
            Outlook.PostItem created = Assert.IsType<Outlook.PostItem>(outlook.Displayed[1]);
            Assert.Equal("Lieferung 12", created.Subject);
            Assert.Null(created.EntryID);
        }

        [Fact]
        public void NoteNeedsExactlyOneConversation()
        {
            Outlook.OutlookItem offer = outlook.Add("Angebot 12"), other = outlook.Add("Lieferung 12");
            // With two conversations selected, the add-in only shows this warning (answered OK)
            // and displays nothing.
            List<string> said = TestOutlook.AnswerMessage(DialogResult.OK);
            Change("btn_Notiz", offer, other);
            Assert.Equal(new[] { "Sie dürfen nur eine Unterhaltung wählen" }, said);
            Assert.Empty(outlook.Displayed);
        }
    }
}
