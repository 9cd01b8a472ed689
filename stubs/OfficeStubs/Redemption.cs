// Stand-in for Redemption's RDO library: the members the add-in calls, working on the in-memory
// MapiStore that Outlook's NameSpace.MAPIOBJECT hands out. AuthKey is kept and never checked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using OfficeStubs;

namespace Redemption
{
    public enum rdoDefaultFolders { olFolderInbox = 6, olFolderCalendar = 9, olFolderDrafts = 16 }

    public static class RedemptionLoader
    {
        public static RDOSession new_RDOSession()
        {
            return new RDOSession();
        }
    }

    public class RDOSession
    {
        private MapiStore store;

        public string AuthKey { get; set; }

        // Takes the store of a logged-on Outlook session.
        public object MAPIOBJECT
        {
            get { return store; }
            set { store = (MapiStore)value; }
        }

        public RDOMail GetMessageFromID(string EntryID)
        {
            StoreMessage message = store.FindMessage(EntryID);
            // An unknown EntryID gives an ArgumentException in this stub; Redemption raises a COM
            // error instead.
            if (message == null) throw new ArgumentException("Kein Element mit der EntryID " + EntryID);
            return RDOMail.Wrap(message);
        }

        /// <summary>
        /// StoreID is ignored in this stub, which searches every folder of its one store by
        /// EntryID, while Redemption uses it to open the store that holds the folder.
        /// </summary>
        public RDOFolder GetFolderFromID(string EntryID, object StoreID)
        {
            MAPIFolder folder = store.FindFolder(EntryID);
            if (folder == null) throw new ArgumentException("Kein Ordner mit der EntryID " + EntryID);
            return new RDOFolder(folder);
        }

        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType)
        {
            return new RDOFolder(store.GetDefaultFolder((OlDefaultFolders)FolderType));
        }
    }

    public class RDOFolder
    {
        internal readonly MAPIFolder Folder;

        internal RDOFolder(MAPIFolder folder)
        {
            Folder = folder;
        }

        public RDOItems Items
        {
            get { return new RDOItems(Folder, () => Folder.Messages); }
        }
    }

    public class RDOItems : IEnumerable
    {
        private readonly MAPIFolder folder;
        private readonly Func<IEnumerable<StoreMessage>> messages;

        internal RDOItems(MAPIFolder folder, Func<IEnumerable<StoreMessage>> messages)
        {
            this.folder = folder;
            this.messages = messages;
        }

        public RDOMail Add(object Type)
        {
            return RDOMail.Wrap(new StoreMessage(folder, (string)Type));
        }

        // The items a restriction ("SELECT ... where ... ORDER BY ...") selects, in its order.
        public RDOItems Restrict(string Filter)
        {
            List<StoreMessage> selected = Restriction.Apply(Filter, messages()).ToList();
            return new RDOItems(folder, () => selected);
        }

        // The first item that meets a condition such as "Mileage = 'SHIFTENTRY'", or null.
        public RDOMail Find(string Filter)
        {
            StoreMessage found = Restriction.Apply(Filter, messages()).FirstOrDefault();
            return found == null ? null : RDOMail.Wrap(found);
        }

        public IEnumerator GetEnumerator()
        {
            return messages().Select(RDOMail.Wrap).GetEnumerator();
        }
    }

    public class RDOMail
    {
        internal readonly StoreMessage Message;

        internal RDOMail(StoreMessage message)
        {
            Message = message;
        }

        internal static RDOMail Wrap(StoreMessage message)
        {
            return message.IsAppointment ? new RDOAppointmentItem(message) : new RDOMail(message);
        }

        public string Subject
        {
            get { return (string)Message.Get("Subject"); }
            set { Message.Set("Subject", value); }
        }

        public string ConversationTopic
        {
            get { return (string)Message.Get("ConversationTopic"); }
            set { Message.Set("ConversationTopic", value); }
        }

        public string Mileage
        {
            get { return (string)Message.Get("Mileage"); }
            set { Message.Set("Mileage", value); }
        }

        public string MessageClass
        {
            get { return (string)Message.Get("MessageClass"); }
            set { Message.Set("MessageClass", value); }
        }

        public object Parent
        {
            get { return new RDOFolder(Message.Folder); }
        }

        public RDOFields Fields
        {
            get { return new RDOFields(Message); }
        }

        public void Save()
        {
            Message.Save();
        }

        public void Delete()
        {
            Message.Delete();
        }

        // Copies this item's properties onto another item.
        public void CopyTo(object DestinationItem)
        {
            Message.CopyTo(((RDOMail)DestinationItem).Message);
        }
    }

    public class RDOAppointmentItem : RDOMail
    {
        internal RDOAppointmentItem(StoreMessage message) : base(message)
        {
        }

        public DateTime Start
        {
            get { return Message.Start; }
            set { Message.Start = value; }
        }

        public DateTime End
        {
            get { return Message.End; }
            set { Message.End = value; }
        }

        public int Duration
        {
            get { return Message.Duration; }
        }

        public bool AllDayEvent
        {
            get { return Message.AllDayEvent; }
            set { Message.AllDayEvent = value; }
        }
    }

    // Properties by name or by MAPI property tag.
    public class RDOFields
    {
        private readonly StoreMessage message;

        internal RDOFields(StoreMessage message)
        {
            this.message = message;
        }

        /// <summary>
        /// This stub can only read a field, while Redemption's Fields can also be assigned to set a
        /// property.
        /// </summary>
        public object this[string PropTag]
        {
            get { return message.Get(PropTag); }
        }
    }
}
