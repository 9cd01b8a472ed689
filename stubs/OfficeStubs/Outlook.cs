// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook): the members the add-in
// and the host call, working on the in-memory MapiStore.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OfficeStubs;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0, olPostItem = 6 }
    public enum OlSelectionContents { olConversation = 1 }
    public enum OlDefaultFolders { olFolderInbox = 6, olFolderCalendar = 9, olFolderDrafts = 16 }
    public enum OlViewType { olIconView = 3 }
    public enum OlViewSaveOption { olViewSaveOptionThisFolderOnlyMe = 1 }
    public enum OlIconViewType { olIconViewSmall = 1 }
    public enum OlIconViewPlacement { olIconAutoArrange = 2 }

    public class Application
    {
        private readonly NameSpace session = new NameSpace(new MapiStore());
        private readonly Explorer explorer = new Explorer();

        public NameSpace Session
        {
            get { return session; }
        }

        /// <summary>
        /// The Type argument is ignored in this stub, which returns its one session for any string;
        /// Outlook accepts only "MAPI".
        /// </summary>
        public NameSpace GetNamespace(string Type)
        {
            return session;
        }

        public Explorer ActiveExplorer()
        {
            return explorer;
        }

        // A new, unsaved item; saving puts it into the explorer's current folder.
        public object CreateItem(OlItemType ItemType)
        {
            // Outlook saves a mail made by CreateItem to the Drafts folder whatever folder is
            // open; this stub uses the explorer's current folder and falls back to Drafts only
            // when none is set.
            MAPIFolder folder = explorer.CurrentFolder ?? session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
            string messageClass = ItemType == OlItemType.olPostItem ? "IPM.Post" : "IPM.Note";
            return OutlookItem.Wrap(new StoreMessage(folder, messageClass));
        }
    }

    public class NameSpace
    {
        private readonly MapiStore store;

        internal NameSpace(MapiStore store)
        {
            this.store = store;
        }

        public object MAPIOBJECT
        {
            get { return store; }
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            return store.GetDefaultFolder(FolderType);
        }
    }

    public class Explorer
    {
        public Selection Selection { get; set; }
        public MAPIFolder CurrentFolder { get; set; }
    }

    public class Selection : ItemCollection
    {
        public Selection(IEnumerable<object> items) : base(items)
        {
        }

        public object this[int Index]
        {
            get { return items[Index - 1]; }
        }

        // olConversation: one ConversationHeader for each conversation of the selected items.
        public Selection GetSelection(OlSelectionContents SelectionContents)
        {
            // This stub counts items with the same ConversationTopic as one conversation, whereas
            // Outlook groups items by their conversation ID.
            return new Selection(items.OfType<OutlookItem>()
                .GroupBy(item => item.ConversationTopic)
                .Select(conversation => (object)new ConversationHeader(conversation.First().Message.Store, conversation.Key)));
        }
    }

    // A conversation: the mails and posts of the store that share its topic.
    public class ConversationHeader
    {
        private readonly MapiStore store;
        private readonly string topic;

        internal ConversationHeader(MapiStore store, string topic)
        {
            this.store = store;
            this.topic = topic;
        }

        public SimpleItems GetItems()
        {
            return new SimpleItems(store.Messages
                .Where(m => !m.IsAppointment && (string)m.Get("ConversationTopic") == topic)
                .Select(OutlookItem.Wrap));
        }
    }

    public class SimpleItems : ItemCollection
    {
        internal SimpleItems(IEnumerable<object> items) : base(items)
        {
        }
    }

    public abstract class ItemCollection : IEnumerable
    {
        protected readonly List<object> items;

        protected ItemCollection(IEnumerable<object> items)
        {
            this.items = items.ToList();
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class MAPIFolder
    {
        private readonly MapiStore store;
        private readonly MAPIFolder parent;
        private readonly List<MAPIFolder> children = new List<MAPIFolder>();
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal MAPIFolder(MapiStore store, MAPIFolder parent, string name, string entryId)
        {
            this.store = store;
            this.parent = parent;
            Name = name;
            EntryID = entryId;
            if (parent != null) parent.children.Add(this);
            Views = new Views();
            PropertyAccessor = new PropertyAccessor(properties);
        }

        public string Name { get; private set; }
        public string EntryID { get; private set; }
        public string Description { get; set; }
        public bool CustomViewsOnly { get; set; }
        public Views Views { get; private set; }
        public PropertyAccessor PropertyAccessor { get; private set; }

        public string StoreID
        {
            get { return store.StoreID; }
        }

        public string FolderPath
        {
            // The root is always "\\Postfach" in this stub, while Outlook starts the path with the
            // display name of the store.
            get { return (parent == null ? @"\\Postfach" : parent.FolderPath) + @"\" + Name; }
        }

        public Folders Folders
        {
            get { return new Folders(this); }
        }

        public Items Items
        {
            get { return new Items(this); }
        }

        internal MapiStore Store
        {
            get { return store; }
        }

        internal IEnumerable<MAPIFolder> Children
        {
            get { return children; }
        }

        internal IEnumerable<StoreMessage> Messages
        {
            get { return store.Messages.Where(m => m.Folder == this).ToList(); }
        }
    }

    public class Folders : IEnumerable<MAPIFolder>
    {
        private readonly MAPIFolder folder;

        internal Folders(MAPIFolder folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// Type is ignored in this stub; Outlook uses it to set the kind of items the new folder
        /// holds.
        /// </summary>
        public MAPIFolder Add(string Name, OlDefaultFolders Type)
        {
            return folder.Store.AddFolder(folder, Name);
        }

        public IEnumerator<MAPIFolder> GetEnumerator()
        {
            return folder.Children.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Items : IEnumerable
    {
        private readonly MAPIFolder folder;

        internal Items(MAPIFolder folder)
        {
            this.folder = folder;
        }

        // A new item of the given class in this folder; it is among the folder's items once saved.
        public object Add(object Type)
        {
            return OutlookItem.Wrap(new StoreMessage(folder, (string)Type));
        }

        public IEnumerator GetEnumerator()
        {
            return folder.Messages.Select(OutlookItem.Wrap).GetEnumerator();
        }
    }

    public class PropertyAccessor
    {
        private readonly Dictionary<string, object> properties;

        internal PropertyAccessor(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public void SetProperty(string SchemaName, object Value)
        {
            properties[SchemaName] = Value;
        }
    }

    public class Views : IEnumerable
    {
        private readonly List<View> views = new List<View>();

        /// <summary>
        /// SaveOption is ignored in this stub, and the view lives only in this collection.
        /// </summary>
        public View Add(string Name, OlViewType ViewType, OlViewSaveOption SaveOption)
        {
            View view = ViewType == OlViewType.olIconView ? new IconView() : new View();
            view.Name = Name;
            views.Add(view);
            return view;
        }

        public IEnumerator GetEnumerator()
        {
            return views.GetEnumerator();
        }
    }

    public class View
    {
        public string Name { get; internal set; }
        public string XML { get; set; }

        // Views are kept in memory only; there is nothing more to write.
        public void Save()
        {
        }
    }

    public class IconView : View
    {
        public OlIconViewType IconViewType { get; set; }
        public OlIconViewPlacement IconPlacement { get; set; }
    }

    // The items of Outlook's object model, by message class.
    public abstract class OutlookItem
    {
        internal readonly StoreMessage Message;

        internal OutlookItem(StoreMessage message)
        {
            Message = message;
        }

        internal static object Wrap(StoreMessage message)
        {
            string messageClass = (string)message.Get("MessageClass");
            if (message.IsAppointment) return new AppointmentItem(message);
            if (messageClass.StartsWith("IPM.Post")) return new PostItem(message);
            return new MailItem(message);
        }

        public string Subject
        {
            // An unset subject or body gives null in this stub, where Outlook gives an empty
            // string.
            get { return (string)Message.Get("Subject"); }
            set { Message.Set("Subject", value); }
        }

        public string ConversationTopic
        {
            get { return (string)Message.Get("ConversationTopic"); }
        }

        public string Body
        {
            get { return (string)Message.Get("Body"); }
            set { Message.Set("Body", value); }
        }

        public string EntryID
        {
            get { return Message.EntryID; }
        }

        public object Parent
        {
            get { return Message.Folder; }
        }

        public void Save()
        {
            Message.Save();
        }

        public void Display()
        {
            Message.Store.OnDisplayed(this);
        }
    }

    public class MailItem : OutlookItem
    {
        internal MailItem(StoreMessage message) : base(message)
        {
        }
    }

    public class PostItem : OutlookItem
    {
        internal PostItem(StoreMessage message) : base(message)
        {
        }
    }

    public class AppointmentItem : OutlookItem
    {
        internal AppointmentItem(StoreMessage message) : base(message)
        {
        }

        public DateTime Start
        {
            get { return Message.Start; }
            set { Message.Start = value; }
        }

        public bool AllDayEvent
        {
            get { return Message.AllDayEvent; }
            set { Message.AllDayEvent = value; }
        }

        public bool ReminderSet
        {
            get { return (bool)(Message.Get("ReminderSet") ?? true); }
            set { Message.Set("ReminderSet", value); }
        }

        public string Mileage
        {
            get { return (string)Message.Get("Mileage"); }
            set { Message.Set("Mileage", value); }
        }

        public string Categories
        {
            get { return (string)Message.Get("Categories"); }
            set { Message.Set("Categories", value); }
        }
    }
}
