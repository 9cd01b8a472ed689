// Part of the host that stands in for Outlook: the explorer window. It shows the folders and the
// items of the chosen folder, renders the add-in's backstage controls behind "Datei" and its
// context menu on the item list, and asks the controls' state when they are shown or invalidated.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using OfficeStubs;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class ExplorerForm : Form
    {
        private readonly AddInHost host;
        private readonly Outlook.Explorer explorer;
        private readonly MapiStore store;
        private readonly TreeView folders = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly ListView items = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly FlowLayoutPanel backstage = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Visible = false, AutoScroll = true };
        private readonly Dictionary<string, Action> refreshers = new Dictionary<string, Action>();
        private readonly List<string> menuIds = new List<string>();
        // An edit box's change is handed on when it loses the focus or the backstage is left.
        private readonly List<Action> editCommits = new List<Action>();
        private bool refreshing;

        public ExplorerForm(AddInHost host)
        {
            this.host = host;
            explorer = host.Application.ActiveExplorer();
            store = (MapiStore)host.Application.Session.MAPIOBJECT;
            Text = "Posteingang - Outlook-Ersatz";
            Size = new Size(900, 560);

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(folders);
            split.Panel2.Controls.Add(items);
            items.Columns.Add("Art", 60);
            items.Columns.Add("Betreff", 300);
            items.Columns.Add("Unterhaltung", 260);
            items.Columns.Add("Beginn", 140);
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton file = new ToolStripButton("Datei") { CheckOnClick = true };
            file.CheckedChanged += (s, e) => ShowBackstage(file.Checked);
            toolStrip.Items.Add(file);
            Controls.Add(split);
            Controls.Add(backstage);
            Controls.Add(toolStrip);
            split.SplitterDistance = 200;

            folders.AfterSelect += (s, e) => { explorer.CurrentFolder = (Outlook.MAPIFolder)e.Node.Tag; FillItems(); };
            items.SelectedIndexChanged += (s, e) => SelectionChanged();
            store.Displayed += item =>
            {
                InspectorForm inspector = new InspectorForm((Outlook.OutlookItem)item);
                inspector.FormClosed += (s, e) => FillItems();
                inspector.Show(this);
            };

            BuildBackstage();
            BuildContextMenu();
            host.ControlInvalidated += id => { if (refreshers.ContainsKey(id)) refreshers[id](); };
            FillFolders();
        }

        // Refills the folder tree (the planner adds a folder) and selects the current folder again.
        private void FillFolders()
        {
            Outlook.MAPIFolder current = explorer.CurrentFolder;
            folders.Nodes.Clear();
            AddFolders(folders.Nodes, store.Folders, current);
            if (folders.SelectedNode == null) folders.SelectedNode = folders.Nodes[0];
            folders.ExpandAll();
        }

        private void AddFolders(TreeNodeCollection nodes, IEnumerable<Outlook.MAPIFolder> level, Outlook.MAPIFolder current)
        {
            foreach (Outlook.MAPIFolder folder in level)
            {
                TreeNode node = nodes.Add(folder.Name);
                node.Tag = folder;
                if (folder == current) folders.SelectedNode = node;
                AddFolders(node.Nodes, folder.Folders, current);
            }
        }

        // Refills the list from the current folder, keeping the selection.
        private void FillItems()
        {
            if (explorer.CurrentFolder == null) return;
            HashSet<string> selected = new HashSet<string>(items.SelectedItems.Cast<ListViewItem>().Select(i => ((Outlook.OutlookItem)i.Tag).EntryID));
            items.BeginUpdate();
            items.Items.Clear();
            foreach (Outlook.OutlookItem item in explorer.CurrentFolder.Items)
            {
                Outlook.AppointmentItem appointment = item as Outlook.AppointmentItem;
                string kind = item is Outlook.PostItem ? "Beitrag" : appointment == null ? "Mail" : "Termin";
                ListViewItem row = new ListViewItem(new[] { kind, item.Subject, item.ConversationTopic, appointment == null ? "" : appointment.Start.ToString("g") });
                row.Tag = item;
                items.Items.Add(row);
                row.Selected = selected.Contains(item.EntryID);
            }
            items.EndUpdate();
            SelectionChanged();
        }

        // The selected rows' items are the explorer's selection.
        private void SelectionChanged()
        {
            explorer.Selection = new Outlook.Selection(items.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag));
        }

        private void ShowBackstage(bool show)
        {
            if (show) foreach (string id in refreshers.Keys.Except(menuIds)) refreshers[id]();
            else
            {
                editCommits.ForEach(commit => commit());
                FillFolders();
            }
            backstage.Visible = show;
            backstage.BringToFront();
        }

        private void BuildBackstage()
        {
            // All groups of all backstage tabs flow into one panel, and only their checkBox,
            // editBox and button elements become controls. Office shows each backstage tab on its
            // own and also renders other control types such as labelControl or dropDown.
            foreach (XElement group in host.CustomUI.Descendants(AddInHost.CustomUINamespace + "backstage").Descendants(AddInHost.CustomUINamespace + "group"))
            {
                backstage.Controls.Add(new Label { Text = (string)group.Attribute("label"), AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 12, 3, 3) });
                foreach (XElement element in group.Descendants())
                {
                    string id = (string)element.Attribute("id");
                    string label = (string)element.Attribute("label");
                    switch (element.Name.LocalName)
                    {
                        case "checkBox":
                            CheckBox checkBox = new CheckBox { Text = label, AutoSize = true };
                            refreshers[id] = () => Refresh(() => checkBox.Checked = (bool)host.Invoke(id, "getPressed", explorer));
                            checkBox.CheckedChanged += (s, e) => { if (!refreshing) host.Invoke(id, "onAction", explorer, checkBox.Checked); };
                            backstage.Controls.Add(checkBox);
                            break;
                        case "editBox":
                            TextBox textBox = new TextBox { Width = 300 };
                            refreshers[id] = () => Refresh(() => textBox.Text = (string)host.Invoke(id, "getText", explorer));
                            Action commit = () => host.Invoke(id, "onChange", explorer, textBox.Text);
                            editCommits.Add(commit);
                            textBox.Validated += (s, e) => commit();
                            backstage.Controls.Add(new Label { Text = label, AutoSize = true });
                            backstage.Controls.Add(textBox);
                            break;
                        case "button":
                            Button button = new Button { Text = label, AutoSize = true };
                            button.Click += (s, e) => host.Invoke(id, "onAction", explorer);
                            backstage.Controls.Add(button);
                            break;
                    }
                }
            }
        }

        private void Refresh(Action update)
        {
            refreshing = true;
            try { update(); }
            finally { refreshing = false; }
        }

        private void BuildContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // The direct button children of every contextMenu element, whatever its idMso, land in
            // the single menu of the item list. Office attaches each contextMenu to the built-in
            // menu its idMso names and also shows nested menus and other control types.
            foreach (XElement button in host.CustomUI.Descendants(AddInHost.CustomUINamespace + "contextMenu").Elements(AddInHost.CustomUINamespace + "button"))
            {
                string id = (string)button.Attribute("id");
                menuIds.Add(id);
                ToolStripMenuItem entry = new ToolStripMenuItem((string)button.Attribute("label"));
                refreshers[id] = () => entry.Enabled = !false.Equals(host.Invoke(id, "getEnabled", explorer.Selection));
                entry.Click += (s, e) => { host.Invoke(id, "onAction", explorer.Selection); FillItems(); };
                menu.Items.Add(entry);
            }
            menu.Opening += (s, e) =>
            {
                e.Cancel = items.SelectedItems.Count == 0;
                if (!e.Cancel) foreach (string id in menuIds) refreshers[id]();
            };
            items.ContextMenuStrip = menu;
        }
    }
}
