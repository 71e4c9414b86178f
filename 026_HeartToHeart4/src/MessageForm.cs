/*
 * Shows a dockable, filterable message log in a list view. The Show* methods put message text, an
 * optional byte count and a timestamp into string arrays and pass them to AddMessage. AddMessage
 * drops the message when the form is hidden or when the toolbar button for its type is unchecked.
 * Otherwise it numbers the message, trims the oldest rows down to the buffer size and appends the
 * new row. The toolbar combo box sets the buffer size, and Clear resets the numbering. Rows can be
 * saved to a comma-separated file, copied to the clipboard, deleted or selected, and are striped
 * while drawn.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Extensions.Events;
using Extensions.Collections;
#endregion

namespace HeartToHeart4
{
    public class MessageForm : DockContent
    {
        /// <summary>
        /// Row limit enforced by AddMessage. The combo box handler replaces it with the parsed item
        /// text, which first happens in the constructor.
        /// </summary>
        private int buffsize = 1000;
        /// <summary>
        /// Sequence number of the last shown row. It grows only for messages that are displayed,
        /// and only clearButton_Click resets it, so deletes and trimming leave gaps in the
        /// numbering.
        /// </summary>
        private int count = 0;

        private IContainer components;
        private ImageList imageList16;
        private ToolStrip toolStrip;
        private ToolStripButton infoButton;
        private ToolStripButton errorButton;
        private ListView messageListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ToolStripButton saveButton;
        private ToolStripButton warningButton;
        private ToolStripButton clearButton;
        private ToolStripComboBox bufferSizeSelectBox;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel buffSizeLabel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton commandButton;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem menuCopy;
        private ToolStripMenuItem menuDelete;
        private ToolStripMenuItem menuSelectAll;

        public MessageForm()
        {
            try
            {
                // The UI culture must be set before InitializeComponent, because ApplyResources
                // there loads text for the current UI culture. An invalid Language name makes
                // CultureInfo throw, and the fallback below handles that.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(MainForm.SystemEnv.Language);
            }
            catch
            {
                // Falls back to ja-JP only when the formatting culture is ja-JP, and to en-US
                // otherwise. The chosen name is written back to the setting.
                if (Thread.CurrentThread.CurrentCulture.ToString() == "ja-JP")
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
                    MainForm.SystemEnv.Language = "ja-JP";
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    MainForm.SystemEnv.Language = "en-US";
                }
            }

            InitializeComponent();
            
            this.DoubleBuffered = true;
            // Setting index 1 raises SelectedIndexChanged, which parses that item into buffsize,
            // so the 1000 field default lasts only if the parse fails.
            bufferSizeSelectBox.SelectedIndex = 1;
        }

        void MessageForm_Load(object sender, EventArgs e)
        {
            this.Font = SystemInformation.MenuFont;

            messageListView.Font = MainForm.SystemEnv.DisplayFont;
        }

        public void AddMessage(TMessageEventArgs.MessageTypes mType, params string[] msg)
        {
            // Messages sent while the form is hidden are discarded, not queued. HideOnClose means
            // closing the panel only hides it.
            if (!this.Visible)
                return;

            ListViewItem item = new ListViewItem();

            // An ImageIndex of -1 means the message is not shown. Each case sets a real icon only
            // when its filter button is checked. Info and warning start unchecked, so those types
            // are dropped until the user enables them. commandButton gates both command output and
            // command input.
            item.ImageIndex = -1;
            switch (mType)
            {
                case TMessageEventArgs.MessageTypes.Information:
                    if (infoButton.Checked)
                        item.ImageIndex = 0;
                    break;
                case TMessageEventArgs.MessageTypes.Error:
                    if (errorButton.Checked)
                        item.ImageIndex = 1;
                    break;
                case TMessageEventArgs.MessageTypes.Warning:
                    if (warningButton.Checked)
                        item.ImageIndex = 2;
                    break;
                case TMessageEventArgs.MessageTypes.CommandOutput:
                    if (commandButton.Checked)
                        item.ImageIndex = 3;
                    break;
                case TMessageEventArgs.MessageTypes.CommandInput:
                    if (commandButton.Checked)
                        item.ImageIndex = 4;
                    break;
                default:
                    item.ImageIndex = -1;
                    break;
            }

            if (item.ImageIndex >= 0)
            {
                messageListView.BeginUpdate();

                count++;
                // The d4 format pads to at least four digits, so 7 becomes "0007" and 12345 stays
                // "12345".
                item.SubItems.Add(count.ToString("d4"));
                // The item has no text of its own, so the first column holds only the icon. The
                // sequence number and then the msg strings fill the following columns.
                item.SubItems.AddRange(msg);

                // Trimming runs before the add, so the list can hold buffsize + 1 rows. With
                // buffsize 1000 and 1001 rows, one row is removed and the add brings it back to
                // 1001. After the limit is lowered from a larger value, the whole excess is
                // removed on the next message.
                if (messageListView.Items.Count > buffsize)
                {
                    int excess = messageListView.Items.Count - buffsize;
                    for (int i = 0; i < excess; i++)
                    {
                        messageListView.Items.RemoveAt(0);
                    }
                }

                messageListView.Items.Add(item);
                messageListView.EnsureVisible(messageListView.Items.Count - 1);

                messageListView.EndUpdate();
            }
        }

        public void ShowCommand(string s)
        {
            AddMessage(TMessageEventArgs.MessageTypes.CommandOutput, new string[] { s });
        }
        public void ShowCommand(params byte[] b)
        {
            ByteList bl = new ByteList();
            bl.Bytes = b;
            // Byte messages fill three columns: the comma text, an empty column and the byte
            // count.
            AddMessage(TMessageEventArgs.MessageTypes.CommandOutput, new string[] { bl.CommaText, "", bl.Count.ToString() });
        }
        public void ShowResponse(string s)
        {
            AddMessage(TMessageEventArgs.MessageTypes.CommandInput, new string[] { s });
        }
        public void ShowResponse(params byte[] b)
        {
            ByteList bl = new ByteList();
            bl.Bytes = b;
            AddMessage(TMessageEventArgs.MessageTypes.CommandInput, new string[] { bl.CommaText, "", bl.Count.ToString() });
        }

        public void ShowInfo(string s)
        {
            // With icon and number first, the timestamp lands in the sixth column, matching the
            // byte count's column position in the command rows.
            AddMessage(TMessageEventArgs.MessageTypes.Information, new string[] { s, "", "", DateTime.Now.ToString() });
        }

        public void ShowError(string s)
        {
            AddMessage(TMessageEventArgs.MessageTypes.Error, new string[] { s, "", "", DateTime.Now.ToString() });
        }

        public void ShowWarning(string s)
        {
            AddMessage(TMessageEventArgs.MessageTypes.Warning, new string[] { s, "", "", DateTime.Now.ToString() });
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            messageListView.Items.Clear();
            count = 0;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (messageListView.Items.Count < 0)
                return;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = MainForm.SystemEnv.LocalLogPath;
            sfd.Filter = Properties.Resources.FileFilterLog;
            sfd.Title = Properties.Resources.DialogTitleSaveFile;
            sfd.FileName = Properties.Resources.FileExtLog;
            sfd.OverwritePrompt = true;
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "log";
            sfd.RestoreDirectory = true;


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();

                // Each row is written as every column's text followed by a comma, including the
                // empty icon column, for example ",0003,text,,,time,".
                foreach (ListViewItem item in messageListView.Items)
                {
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        sb.Append(item.SubItems[i].Text + ",");
                    }
                    sb.Append(Environment.NewLine);
                }

                // The dialog has already asked before an existing file is replaced, and
                // StreamWriter overwrites it.
                StreamWriter sw = new StreamWriter(sfd.FileName);
                sw.WriteLine(sb.ToString());
                sw.Close();
            }
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            foreach (ListViewItem item in messageListView.SelectedItems)
            {
                for(int i=0; i<item.SubItems.Count; i++)
                {
                    sb.Append(item.SubItems[i].Text + ",");
                }
                sb.Append(Environment.NewLine);
            }
            // Passing true keeps the copied text on the clipboard after the application exits.
            Clipboard.SetDataObject(sb.ToString(), true);
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            messageListView.BeginUpdate();

            // スレッド上げ下げの隙間にItemクリアさせないようにEnumerator使用
            System.Collections.IEnumerator it = messageListView.SelectedItems.GetEnumerator();
           while(it.MoveNext())
            {
                // Rows are removed from Items directly. count is untouched, so later rows keep
                // numbering on from where it was.
                messageListView.Items.Remove((ListViewItem)it.Current);
            }

            messageListView.EndUpdate();
        }

        private void menuSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in messageListView.Items)
            {
                item.Selected = true;
            }
        }

        private void messageListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Row shading follows the current index, so rows re-stripe after deletes or trimming.
            // Set only on a change: Mono repaints an item on every BackColor set, and a set made
            // while drawing would repaint the list without end.
            Color back = e.ItemIndex % 2 == 0 ? Color.WhiteSmoke : Color.White;
            if (e.Item.BackColor != back)
                e.Item.BackColor = back;
            // DrawDefault lets the system draw the icon and sub-items with the back color chosen
            // above.
            e.DrawDefault = true;
        }

        private void messageListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // With OwnerDraw on, headers would not be drawn unless default drawing is requested
            // here.
            e.DrawDefault = true;
        }

        private void bufferSizeSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. A parse failure is swallowed and keeps
            // the previous buffsize.
            if (this.bufferSizeSelectBox.SelectedIndex != -1)
            {
                try
                {
                    this.buffsize = int.Parse(bufferSizeSelectBox.Text);
                }
                catch { }
            }
        }

        /// <summary>
        /// components owns the image list and the context menu, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image list keys 0 to 4 must stay in the order info, error, warning, command output,
        /// command input, because AddMessage uses those indices directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageForm));
            this.imageList16 = new ImageList(this.components);
            this.toolStrip = new ToolStrip();
            this.commandButton = new ToolStripButton();
            this.infoButton = new ToolStripButton();
            this.errorButton = new ToolStripButton();
            this.warningButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.buffSizeLabel = new ToolStripLabel();
            this.bufferSizeSelectBox = new ToolStripComboBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.saveButton = new ToolStripButton();
            this.clearButton = new ToolStripButton();
            this.messageListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.menuCopy = new ToolStripMenuItem();
            this.menuDelete = new ToolStripMenuItem();
            this.menuSelectAll = new ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "eventlogInfo.ico");
            this.imageList16.Images.SetKeyName(1, "eventlogError.ico");
            this.imageList16.Images.SetKeyName(2, "WarningHS.png");
            this.imageList16.Images.SetKeyName(3, "DataContainer_MoveLastHS.png");
            this.imageList16.Images.SetKeyName(4, "DataContainer_MoveFirstHS.png");
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.commandButton,
                this.infoButton,
                this.errorButton,
                this.warningButton,
                this.toolStripSeparator2,
                this.buffSizeLabel,
                this.bufferSizeSelectBox,
                this.toolStripSeparator1,
                this.saveButton,
                this.clearButton});
            this.toolStrip.Name = "toolStrip";
            // 
            // commandButton
            // 
            resources.ApplyResources(this.commandButton, "commandButton");
            this.commandButton.Checked = true;
            this.commandButton.CheckOnClick = true;
            this.commandButton.CheckState = CheckState.Checked;
            this.commandButton.Image = Properties.Resources.DataContainer_MoveLastHS;
            this.commandButton.Name = "commandButton";
            // 
            // infoButton
            // 
            resources.ApplyResources(this.infoButton, "infoButton");
            this.infoButton.CheckOnClick = true;
            this.infoButton.Image = Properties.Resources.eventlogInfo;
            this.infoButton.Name = "infoButton";
            // 
            // errorButton
            // 
            resources.ApplyResources(this.errorButton, "errorButton");
            this.errorButton.Checked = true;
            this.errorButton.CheckOnClick = true;
            this.errorButton.CheckState = CheckState.Checked;
            this.errorButton.Image = Properties.Resources.eventlogError;
            this.errorButton.Name = "errorButton";
            // 
            // warningButton
            // 
            resources.ApplyResources(this.warningButton, "warningButton");
            this.warningButton.CheckOnClick = true;
            this.warningButton.Image = Properties.Resources.eventlogWarn;
            this.warningButton.Name = "warningButton";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // buffSizeLabel
            // 
            resources.ApplyResources(this.buffSizeLabel, "buffSizeLabel");
            this.buffSizeLabel.Name = "buffSizeLabel";
            // 
            // bufferSizeSelectBox
            // 
            resources.ApplyResources(this.bufferSizeSelectBox, "bufferSizeSelectBox");
            this.bufferSizeSelectBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bufferSizeSelectBox.Items.AddRange(new object[] {
                resources.GetString("bufferSizeSelectBox.Items"),
                resources.GetString("bufferSizeSelectBox.Items1"),
                resources.GetString("bufferSizeSelectBox.Items2")});
            this.bufferSizeSelectBox.Name = "bufferSizeSelectBox";
            this.bufferSizeSelectBox.SelectedIndexChanged += new EventHandler(this.bufferSizeSelectBox_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveButton.Image = Properties.Resources.saveHS;
            this.saveButton.Name = "saveButton";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // clearButton
            // 
            resources.ApplyResources(this.clearButton, "clearButton");
            this.clearButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.clearButton.Image = Properties.Resources.DeleteHS;
            this.clearButton.Name = "clearButton";
            this.clearButton.Click += new EventHandler(this.clearButton_Click);
            // 
            // messageListView
            // 
            resources.ApplyResources(this.messageListView, "messageListView");
            this.messageListView.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6});
            this.messageListView.ContextMenuStrip = this.contextMenuStrip;
            this.messageListView.FullRowSelect = true;
            this.messageListView.GridLines = true;
            this.messageListView.Name = "messageListView";
            this.messageListView.OwnerDraw = true;
            this.messageListView.ShowItemToolTips = true;
            this.messageListView.SmallImageList = this.imageList16;
            this.messageListView.StateImageList = this.imageList16;
            this.messageListView.UseCompatibleStateImageBehavior = false;
            this.messageListView.View = View.Details;
            this.messageListView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.messageListView_DrawColumnHeader);
            this.messageListView.DrawItem += new DrawListViewItemEventHandler(this.messageListView_DrawItem);
            // 
            // columnHeader1 - columnHeader6
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.menuCopy,
                this.menuDelete,
                this.menuSelectAll});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // menuCopy
            // 
            resources.ApplyResources(this.menuCopy, "menuCopy");
            this.menuCopy.Image = Properties.Resources.CopyHS;
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.Click += new EventHandler(this.menuCopy_Click);
            // 
            // menuDelete
            // 
            resources.ApplyResources(this.menuDelete, "menuDelete");
            this.menuDelete.Image = Properties.Resources.DeleteHS;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Click += new EventHandler(this.menuDelete_Click);
            // 
            // menuSelectAll
            // 
            resources.ApplyResources(this.menuSelectAll, "menuSelectAll");
            this.menuSelectAll.Name = "menuSelectAll";
            this.menuSelectAll.Click += new EventHandler(this.menuSelectAll_Click);
            // 
            // MessageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.messageListView);
            this.Controls.Add(this.toolStrip);
            this.HideOnClose = true;
            this.Name = "MessageForm";
            this.Load += new EventHandler(this.MessageForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
