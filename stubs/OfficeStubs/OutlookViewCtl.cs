// Stand-in for the type library of Outlook's view control (Microsoft.Office.Interop.OutlookViewCtl):
// declarations only. The control behind IViewCtl is Outlook's ActiveX control, which Mono cannot host,
// so nothing here implements it; AxViewCtl's ocx stays null on this platform.
namespace Microsoft.Office.Interop.OutlookViewCtl
{
    public interface IViewCtl
    {
        string View { get; set; }
        string Folder { get; set; }
        string Namespace { get; set; }
        object ActiveFolder { get; }
        object OutlookApplication { get; }
        string Restriction { get; set; }
        bool DeferUpdate { get; set; }
        bool Dirty { get; set; }
        string Filter { get; set; }
        string FilterAppend { get; set; }
        int ItemCount { get; }
        bool EnableRowPersistance { get; set; }
        object Selection { get; }
        string ViewXML { get; set; }
        System.DateTime SelectedDate { get; }
        void RefreshFieldRegistry(FR_REFRESHOPTIONS fro);
        void ExplorerActivate();
        void ExplorerSelectionChange();
        void ExplorerViewSwitch();
        void ExplorerBeforeViewSwitch(string bStrNewView, ref bool pVarCancel);
        void NewPost();
        void NewAppointment();
        void NewMeetingRequest();
        void NewTask();
        void NewTaskRequest();
        void NewContact();
        void NewJournalEntry();
        void CustomizeView();
        void Sort();
        void GroupBy();
        void ShowFields();
        void CollapseAllGroups();
        void ExpandAllGroups();
        void CollapseGroup();
        void ExpandGroup();
        void AddToPFFavorites();
        void SynchFolder();
        void SendAndReceive();
        void MarkAsRead();
        void MarkAsUnread();
        void OpenSharedDefaultFolder(string bstrRecipient, OlxDefaultFolders folderType);
        void NewNote();
        void NewDistributionList();
        void AddressMessage(object pdispContainer);
        void AddressMeeting(object pdispContainer);
        void SaveView(string viewName);
        void SetDesignMode();
        void GoToDate(string newDate);
        void Open();
        void Reply();
        void ReplyAll();
        void Forward();
        void ReplyInFolder();
        void NewDefaultItem();
        void NewOfficeDocument();
        void SaveAs();
        void PrintItem();
        void FlagItem();
        void ForceUpdate();
        void Categories();
        void MarkAllAsRead();
        void GoToToday();
        void Delete();
        void AdvancedFind();
        void AddressBook();
        void MoveItem();
        void NewForm();
        void NewMessage();
    }

    public interface ViewCtlEvents
    {
        void BeforeViewSwitch(string newView, ref bool cancel);
        void ViewSwitch();
        void Activate();
        void SelectionChange();
    }

    public enum FR_REFRESHOPTIONS
    {
        frRefreshAll = 0
    }

    /// <summary>
    /// This stub declares only two values, while the view control's type library defines this enum
    /// with further default folders.
    /// </summary>
    public enum OlxDefaultFolders
    {
        olxFolderInbox = 6,
        olxFolderCalendar = 9
    }
}
