/*
 * Tests the add-in's ribbon callbacks by calling them through a freshly loaded TestOutlook host,
 * as Outlook would. They cover four things: the startup wiring, checkbox and edit box values saved
 * to Settings.Default, the defaults shown for unknown controls, and the enable rules for three
 * context menu buttons. Values are written through the onAction or onChange callbacks, then
 * Settings.Default.Reload() discards the values held in memory. A later getPressed or getText read
 * can therefore only match if the write was saved at once.
 */
using System.Linq;
using System.Xml.Linq;
using SoldaNia.Properties;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SoldaNia.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void StartKeepsTheNamespaceAndEveryCallbackOfTheRibbonXmlExists()
        {
            TestOutlook outlook = new TestOutlook();

            // The add-in's ns field must hold the very namespace object the application returns
            // for "MAPI", not a second one.
            Assert.Same(outlook.Application.GetNamespace("MAPI"), ((ThisAddIn)outlook.Host.AddIn).ns);
            Assert.Same(outlook.Host.AddIn, Globals.ThisAddIn);
            XElement root = outlook.Host.CustomUI.Root;
            Assert.Equal("Ribbon_Load", (string)root.Attribute("onLoad"));
            // Gathers every attribute whose name starts with "on" or "get", on the root as well as
            // below it, so the root's onLoad is counted too.
            string[] callbacks = root.DescendantsAndSelf().Attributes()
                .Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get")).Select(a => a.Value).ToArray();
            // Adding or removing a callback in the ribbon XML changes this count; each name must
            // also resolve to a public method of backstage_ribbon.
            Assert.Equal(22, callbacks.Length);
            foreach (string callback in callbacks) Assert.NotNull(typeof(backstage_ribbon).GetMethod(callback));
        }

        [Theory]
        [InlineData("chk_Tracking_ConversationTopic")]
        [InlineData("chk_CanChange_ConversationTopic")]
        [InlineData("chk_NoteOnConversation")]
        [InlineData("chk_CleanOutbox")]
        public void CheckBoxIsSavedAtOnceAndReadAgain(string id)
        {
            TestOutlook outlook = new TestOutlook();
            // Writing true and then false keeps a default value from passing both rounds.
            foreach (bool value in new[] { true, false })
            {
                outlook.Setting(id, value);
                Settings.Default.Reload();
                Assert.Equal(value, outlook.Invoke(id, "getPressed", null));
            }
            // Only the two onAction calls may invalidate the control; getPressed must not add
            // entries.
            Assert.Equal(new[] { id, id }, outlook.Invalidated);
        }

        [Theory]
        [InlineData("txt_inFilter")]
        [InlineData("txt_outFilter")]
        [InlineData("txt_OutboxCleaninFilter")]
        public void EditBoxIsSavedAtOnce(string id)
        {
            TestOutlook outlook = new TestOutlook();
            outlook.Invoke(id, "onChange", null, "Wert " + id);
            Settings.Default.Reload();
            Assert.Equal("Wert " + id, outlook.Invoke(id, "getText", null));
        }

        [Fact]
        public void UnknownControlsShowUncheckedAndEmpty()
        {
            // Calls the ribbon methods directly with a control whose id matches no setting and
            // whose Context is null.
            backstage_ribbon ribbon = (backstage_ribbon)new TestOutlook().Host.AddIn.GetRibbonExtensibility();
            TestControl unknown = new TestControl("chk_Unbekannt");
            Assert.False(ribbon.GetCheckboxState(unknown));
            Assert.Equal("", ribbon.GetEditBoxText(unknown));
        }

        [Fact]
        public void MenuEntriesAreEnabledAsTheRulesSay()
        {
            TestOutlook outlook = new TestOutlook();
            Outlook.OutlookItem offer = outlook.Add("Angebot 12"), reply = outlook.Add("AW: Angebot 12"), other = outlook.Add("Lieferung");
            Outlook.OutlookItem note = outlook.Add("Angebot 12", "IPM.Post");
            outlook.Setting("chk_CanChange_ConversationTopic", true);
            outlook.Setting("chk_NoteOnConversation", true);

            // Results come in the order btn_ChangeConversation, btn_ChangeSubject, btn_Notiz. Here
            // two mails whose subjects differ only by "AW: " enable all three.
            Assert.Equal(new object[] { true, true, true }, Enabled(outlook, outlook.Select(offer, reply)));
            // With unrelated subjects only btn_ChangeSubject stays enabled.
            Assert.Equal(new object[] { false, true, false }, Enabled(outlook, outlook.Select(offer, other)));
            // An IPM.Post item in the selection disables btn_ChangeSubject.
            Assert.Equal(new object[] { true, false, true }, Enabled(outlook, outlook.Select(note, offer)));

            outlook.Setting("chk_CanChange_ConversationTopic", false);
            // With chk_CanChange_ConversationTopic off, a single mail enables only btn_Notiz,
            // which then follows chk_NoteOnConversation.
            Assert.Equal(new object[] { false, false, true }, Enabled(outlook, outlook.Select(offer)));
            outlook.Setting("chk_NoteOnConversation", false);
            Assert.Equal(new object[] { false, false, false }, Enabled(outlook, outlook.Select(offer)));
        }

        /// <summary>
        /// Passes the selection as the callback context, the way a context menu hands it over.
        /// </summary>
        private static object[] Enabled(TestOutlook outlook, Outlook.Selection selection)
        {
            return new[] { "btn_ChangeConversation", "btn_ChangeSubject", "btn_Notiz" }
                .Select(id => outlook.Invoke(id, "getEnabled", selection)).ToArray();
        }

        /// <summary>
        /// Implements only Id; Context is never set, so it stays null.
        /// </summary>
        private class TestControl : Microsoft.Office.Core.IRibbonControl
        {
            public TestControl(string id)
            {
                Id = id;
            }

            public string Id { get; private set; }
            public object Context { get; private set; }
        }
    }
}
