// Part of the stand-ins for Outlook and Redemption: the one in-memory MAPI store behind both.
// NameSpace.MAPIOBJECT hands it out and RDOSession.MAPIOBJECT takes it, so both sides work on the
// same folders and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;

namespace OfficeStubs
{
    public class MapiStore
    {
        public readonly string StoreID;
        private readonly List<MAPIFolder> folders = new List<MAPIFolder>();
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> defaultFolders = new Dictionary<OlDefaultFolders, MAPIFolder>();
        // Saved messages of all folders, in the order they were first saved.
        internal readonly List<StoreMessage> Messages = new List<StoreMessage>();
        private long lastId;
        private DateTime lastModification = DateTime.MinValue;

        // Raised by Display(); the host shows the item in its inspector window.
        public event Action<object> Displayed;

        public MapiStore()
        {
            StoreID = NewId();
            defaultFolders[OlDefaultFolders.olFolderInbox] = AddFolder(null, "Posteingang");
            defaultFolders[OlDefaultFolders.olFolderDrafts] = AddFolder(null, "Entwürfe");
            defaultFolders[OlDefaultFolders.olFolderCalendar] = AddFolder(null, "Kalender");
        }

        public IEnumerable<MAPIFolder> Folders
        {
            get { return folders; }
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            return defaultFolders[folder];
        }

        internal MAPIFolder AddFolder(MAPIFolder parent, string name)
        {
            MAPIFolder folder = new MAPIFolder(this, parent, name, NewId());
            if (parent == null) folders.Add(folder);
            return folder;
        }

        internal MAPIFolder FindFolder(string entryId)
        {
            return AllFolders(folders).FirstOrDefault(f => f.EntryID == entryId);
        }

        private static IEnumerable<MAPIFolder> AllFolders(IEnumerable<MAPIFolder> level)
        {
            return level.SelectMany(f => new[] { f }.Concat(AllFolders(f.Folders)));
        }

        internal StoreMessage FindMessage(string entryId)
        {
            return Messages.FirstOrDefault(m => m.EntryID == entryId);
        }

        internal string NewId()
        {
            return (++lastId).ToString("X16");
        }

        // Every save gets a later time than the one before, so "newest first" stays well defined.
        internal DateTime NextModificationTime()
        {
            DateTime now = DateTime.Now;
            lastModification = now > lastModification ? now : lastModification.AddTicks(1);
            return lastModification;
        }

        internal void OnDisplayed(object item)
        {
            if (Displayed != null) Displayed(item);
        }
    }

    // One message: its folder and its properties by name. Outlook's and Redemption's item classes
    // are views on it.
    public class StoreMessage
    {
        internal const string SubjectPrefixTag = "http://schemas.microsoft.com/mapi/proptag/0x003D001F";
        private static readonly Regex prefixPattern = new Regex(@"^\p{L}{1,3}: ");
        internal readonly MAPIFolder Folder;
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal StoreMessage(MAPIFolder folder, string messageClass)
        {
            Folder = folder;
            properties["MessageClass"] = messageClass;
        }

        internal MapiStore Store
        {
            get { return Folder.Store; }
        }

        internal string EntryID { get; private set; }

        internal bool IsAppointment
        {
            get { return ((string)Get("MessageClass")).StartsWith("IPM.Appointment"); }
        }

        internal object Get(string name)
        {
            object value;
            if (name == "ConversationTopic" && !properties.ContainsKey(name))
            {
                string subject = (string)Get("Subject") ?? "";
                return subject.Substring(SubjectPrefix(subject).Length);
            }
            if (name == SubjectPrefixTag) return SubjectPrefix((string)Get("Subject") ?? "");
            return properties.TryGetValue(name, out value) ? value : null;
        }

        internal void Set(string name, object value)
        {
            properties[name] = value;
        }

        private static string SubjectPrefix(string subject)
        {
            return prefixPattern.Match(subject).Value;
        }

        internal void CopyTo(StoreMessage target)
        {
            foreach (KeyValuePair<string, object> property in properties) target.properties[property.Key] = property.Value;
        }

        // The first save gives the message its EntryID, puts it in its folder and fixes its topic.
        internal void Save()
        {
            if (EntryID == null)
            {
                EntryID = Store.NewId();
                properties["ConversationTopic"] = Get("ConversationTopic");
                Store.Messages.Add(this);
            }
            properties["LastModificationTime"] = Store.NextModificationTime();
        }

        internal void Delete()
        {
            Store.Messages.Remove(this);
        }

        // Appointments keep Start and End; Duration is the minutes between them.
        internal DateTime Start
        {
            get { return (DateTime)(Get("Start") ?? DateTime.MinValue); }
            set { int duration = Duration; Set("Start", value); Set("End", value.AddMinutes(duration)); }
        }

        internal DateTime End
        {
            get { return (DateTime)(Get("End") ?? Start.AddMinutes(30)); }
            set { Set("End", value); }
        }

        internal int Duration
        {
            get { return (int)(End - Start).TotalMinutes; }
        }

        // An all-day event runs from midnight over whole days.
        internal bool AllDayEvent
        {
            get { return (bool)(Get("AllDayEvent") ?? false); }
            set
            {
                Set("AllDayEvent", value);
                if (value)
                {
                    DateTime end = End;
                    Set("Start", Start.Date);
                    End = Start.AddDays(Math.Max(1, Math.Ceiling((end - Start).TotalDays)));
                }
            }
        }
    }
}
