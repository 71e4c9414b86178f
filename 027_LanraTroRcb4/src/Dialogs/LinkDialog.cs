/*
 * Lets the user place each servo of the robot on a background picture, move it to a position, and
 * load or save those positions as a link file. Shown builds one panel per servo in Normal mode,
 * and each panel's moves go into selectedLink's items. Opening a file or picking one from the
 * drop-down moves the panels to the loaded values, while Save builds a new link from the panels.
 * The items in saved links hold each servo's position as an offset from 7500, with Position fixed
 * at 7500. The shared isSaved flag starts true, is cleared by any panel move and is set again by a
 * successful save, and closing asks to save while it is false.
 */
using System;
using Extensions.Converter;
using Flowchart;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LanraTro.Rcb4.CustomControls;

namespace LanraTro.Rcb4.Dialogs
{
	public class LinkDialog : System.Windows.Forms.Form
	{

		#region フィールド

		/// <summary>
		/// Must be set before the form loads, because Load, Shown, the file dialogs and the
		/// recent-file list all read it.
		/// </summary>
		private Rcb4 rcb4Settings;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip toolTip;
		private Extensions.Components.ShortcutKeyProvider shortcutKeyProvider;
		private System.Windows.Forms.PictureBox positionPanel;
		private System.Windows.Forms.Button CanselButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton openButton;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripComboBox linkSelectionBox;
		private System.Windows.Forms.ToolStripButton neutralButton;
		#endregion
		
		#region プロパティ

		public Rcb4 Rcb4Settings
		{
			get
			{
				return rcb4Settings;
			}
			set
			{
				rcb4Settings = value;
			}
		}

		/// <summary>
		/// Link being edited; its Link-type items keep Value as the offset from 7500 (an absolute
		/// 8000 is stored as 500). The drop-down sets it to null after a Parameter file is chosen.
		/// </summary>
		private Link  selectedLink = new Link();
		public Link  SelectedLink
		{
			get
			{
				return selectedLink;
			}
			set
			{
				selectedLink = value;
			}
		}
		/// <summary>
		/// Cleared by servoPanel_PositionChange and set by saveButton_Click; FormClosing checks it
		/// to decide whether to ask.
		/// </summary>
		private bool  isSaved = true;
		#endregion

		#region コンストラクタ
		
		public LinkDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Double buffering keeps the many servo panels over the picture from flickering when
			// they are redrawn.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		#endregion

		/// <summary>
		/// Yes saves first and keeps the form open if the user then cancels the save dialog or the
		/// save fails, because isSaved stays false. No closes without saving, and Cancel keeps the
		/// form open.
		/// </summary>
		private void LinkDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(!isSaved)
			{
				DialogResult result = MessageBox.Show(Properties.Resources.ConfirmLinkDoesNotSaved, Properties.Resources.DialogTitleConfirm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if(result == DialogResult.Yes)
				{
					this.saveButton_Click(this, new EventArgs());
					e.Cancel = !isSaved;
				}
				else if(result == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}
		
		#region 関数・イベントハンドラ

		/// <summary>
		/// Places a fixed panel for one servo at its stored location, then finds the servo's item
		/// in selectedLink by name. A servo with no item gets a new one at neutral, Position 7500
		/// and Value 0. An item in offset form is shown at Value + 7500, so Value −200 puts the
		/// panel at 7300. If any of these assignments throws, the panel stays on positionPanel but
		/// may lack its Tag and PositionChange handler.
		/// </summary>
		private void GenerateServoPanel(ServoItem sitem)
		{
            ServoConfigPanel panel = new ServoConfigPanel();
            panel.InfoText = sitem.Name;
            this.positionPanel.Controls.Add(panel);
            panel.Parent = this.positionPanel;
            panel.Left = sitem.Location.X;
            panel.Top = sitem.Location.Y;
            panel.Mode = ServoConfigPanel.Modes.Fix;
            try
            {
                panel.ServoData = sitem;
                panel.ForeColor = sitem.ForeColor;
                panel.BackColor = sitem.BackColor;
                LinkItem litem = null;
                if (!selectedLink.LinkCollection.Contains(sitem.Name))
                {
                    litem = new LinkItem(sitem);
                    litem.Position = 7500;
                    litem.Value = 0.0F;
                }
                else
                {
                    litem = selectedLink.LinkCollection[sitem.Name] as LinkItem;
                    if (litem.Position == (int)litem.Value)
                    {
                        if (litem.Value == 0)
                        {
                            litem.Value = litem.Position - 7500;
                        }
                        litem.Position = (int)litem.Value;
                    }
                    else
                    {
                        litem.Position = (int)litem.Value + 7500;
                    }
                }
                panel.Tag = litem;
                panel.Position = litem.Position;
                panel.PositionChange += new EventHandler(servoPanel_PositionChange);
                // Adding 100 keeps the servo panels after the form's other controls in tab order,
                // in device-number order.
                panel.TabIndex = sitem.DeviceNumber + 100;
            }
            catch
            {
            }

        }


		/// <summary>
		/// Writes the panel's absolute position and its offset back into the tagged item and marks
		/// the link unsaved. For example, position 7300 gives Value −200 and the status text
		/// "&lt;name&gt; -200". Panels without a LinkItem tag are ignored.
		/// </summary>
		private void servoPanel_PositionChange(object sender, EventArgs e)
		{
			ServoConfigPanel sPanel = sender as ServoConfigPanel;
			LinkItem litem = sPanel.Tag as LinkItem;
			if(litem != null)
			{
				litem.Position = sPanel.Position;
                litem.Value = sPanel.Position - 7500;
				statusLabel.Text = string.Format("{0} {1}", litem.Name, litem.Value);
				isSaved = false;
			}
		}

		/// <summary>
		/// Runs once when the form is first shown. Servos in any other mode get no panel, so later
		/// loops over positionPanel.Controls never touch them.
		/// </summary>
		private void LinkDialog_Shown(object sender, System.EventArgs e)
		{
			this.positionPanel.Image = rcb4Settings.BackgroundImage;

			foreach(string key in rcb4Settings.ServoConfigParams.AllKeys)
			{
				ServoItem item = rcb4Settings.ServoConfigParams[key] as ServoItem;
				if(item.Mode == Ics.ICSBase.Modes.Normal)
				{
					this.GenerateServoPanel(item);
				}
			}
			if(selectedLink != null)
			{
				linkSelectionBox.Items.Clear();
				linkSelectionBox.Items.Add(selectedLink.Name);
				linkSelectionBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Returns null after showing a message if the file is missing, cannot be read, has an
		/// unknown link type, or if LoadLink throws. Parameter links come back unchanged with
		/// absolute positions. In a Link-type file, an item whose Position equals its Value is
		/// changed to offset form: Position 8000 and Value 8000 become Value 500 and Position 7500.
		/// </summary>
		private Link LoadLinkFile(string fileName)
		{
			Link link = new Link();
			if(!File.Exists(fileName))
			{
				MessageBox.Show(string.Format(Properties.Resources.ErrorLoadFile, fileName));
				return null;
			}
			try
			{
				link = link.LoadLink(fileName);
			    if(link == null)
			    {
				    MessageBox.Show(Properties.Resources.InvalidLinkFile, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			    }
			    else if(link.LinkType == Link.LinkTypes.Link)
			    {
                    foreach (String str in link.LinkCollection.AllKeys)
                    {
					    LinkItem item = link.LinkCollection[str] as LinkItem;
                        if (item.Position == (int)item.Value)
                        {
                            item.Value = item.Position - 7500;
                            item.Position = 7500;
                        }
				    }
				    return link;
			    }
			    else if(link.LinkType == Link.LinkTypes.Parameter)
			    {
				    return link;
			    }
			    else
			    {
				    MessageBox.Show(Properties.Resources.InvalidLinkFile, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				    return null;
			    }
			}
			catch
			{
				MessageBox.Show(string.Format(Properties.Resources.ErrorLoadFile, fileName));
				return null;
			}
			return link;
		}
		#endregion

		/// <summary>
		/// A file that fails to load is dropped from the recent-file list. A file that loads
		/// becomes the only entry in the combo box and is added to the list once. Each panel then
		/// moves to 7500 + Value. Panels whose servo name has no item are left where they are,
		/// because the failed lookup is caught.
		/// </summary>
		private void openButton_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();

			dlg.InitialDirectory = rcb4Settings.Path;
			dlg.Filter = Properties.Resources.FileFilerLink;
			dlg.FilterIndex = 0;
			dlg.Title = string.Format(Properties.Resources.DialogTitleOpen, Properties.Resources.Link);

			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
			{
				return;
			}
			Link link = this.LoadLinkFile(dlg.FileName);
			if(link == null)
			{
				if(rcb4Settings.LinkFileList.Contains(dlg.FileName))
				{
					rcb4Settings.LinkFileList.Remove(dlg.FileName);
				}
				return;
			}
			this.selectedLink = link;
            if (!rcb4Settings.LinkFileList.Contains(dlg.FileName))
            {
                rcb4Settings.LinkFileList.Add(dlg.FileName);
            }
			this.linkSelectionBox.Items.Clear();
			this.linkSelectionBox.Items.Add(Path.GetFileNameWithoutExtension(dlg.FileName));
			this.linkSelectionBox.SelectedIndex = 0;
			
			foreach(Control control in this.positionPanel.Controls)
			{
				if(control is ServoConfigPanel)
				{
					ServoConfigPanel panel =control as ServoConfigPanel;
					try
					{
						LinkItem item = this.selectedLink.LinkCollection[panel.InfoText] as LinkItem;
                        panel.Position = 7500 + (int)item.Value;
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Builds a new Move-type link from every servo panel, keyed by servo name, with offsets
		/// such as 7300 → Value −200, Position 7500. Nothing is written if there are no panels. The
		/// combo box is rebuilt and the new file selected only when the file was not already in the
		/// recent list; because it was just appended, its index is Count − 1. isSaved turns true
		/// only after SaveLink succeeds. A failed save shows a message, and an exception is
		/// swallowed; either way the link stays unsaved.
		/// </summary>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
			dlg.InitialDirectory = rcb4Settings.Path;
			dlg.Filter = Properties.Resources.FileFilerLink;
			dlg.FilterIndex = 0;
			dlg.Title = string.Format(Properties.Resources.DialogTitleSave, Properties.Resources.Link);
			// An empty combo box suggests the resource's default new-link name instead.
			dlg.FileName = (linkSelectionBox.Text == string.Empty)?Properties.Resources.FileNewLink:linkSelectionBox.Text;

			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Link link = new Link();
				link.Name = Path.GetFileNameWithoutExtension(dlg.FileName);
				link.FileName = dlg.FileName;
				link.LinkType = Link.LinkTypes.Link;

				foreach(Control control in this.positionPanel.Controls)
				{
					if(control is ServoConfigPanel)
					{
						ServoConfigPanel panel =control as ServoConfigPanel;
						LinkItem item = new LinkItem();
						item.DeviceNumber = panel.ServoData.DeviceNumber;
						item.Name = panel.InfoText;
                        item.Value = panel.Position - 7500;
                        item.Position = 7500;
						item.Operation = LinkItem.Operations.Move;
						link.LinkCollection.Add(panel.ServoData.Name, item);
					}
				}
				if(link.LinkCollection.Count != 0)
				{
					try
					{
						if(link.SaveLink(dlg.FileName))
						{
							if(!rcb4Settings.LinkFileList.Contains(dlg.FileName))
							{
								rcb4Settings.LinkFileList.Add(dlg.FileName);
								selectedLink = link;
								this.linkSelectionBox.Items.Clear();
								int defaultIndex = 0;
								foreach(string file in rcb4Settings.LinkFileList.ToStringArray())
								{
									if(file == this.selectedLink.FileName)
									{
										defaultIndex = rcb4Settings.LinkFileList.Count - 1;
									}
									this.linkSelectionBox.Items.Add(Path.GetFileNameWithoutExtension(file));
								}
								this.linkSelectionBox.SelectedIndex = defaultIndex;
							}
						}
						else
						{
							MessageBox.Show(string.Format(Properties.Resources.ErrorSaveFile, dlg.FileName));
							return;
						}
						isSaved = true;
						return;
					}
					catch
					{
					}
				}
			}			
		}

		/// <summary>
		/// Refills the list just before it opens, so it shows the base name of every file in the
		/// recent list.
		/// </summary>
		private void linkFileSelectBox_DropDown(object sender, System.EventArgs e)
		{
			this.linkSelectionBox.Items.Clear();
			foreach(string fileName in rcb4Settings.LinkFileList.ToStringArray())
			{
				this.linkSelectionBox.Items.Add(Path.GetFileNameWithoutExtension(fileName));
			}
		}

		/// <summary>
		/// Loads the first recent file whose base name matches the chosen text, so two files with
		/// the same name in different folders resolve to the earlier one. A Link file becomes
		/// selectedLink and moves the panels to offset + 7500. A Parameter file moves them straight
		/// to each item's absolute Position and leaves selectedLink null. A file that fails to load
		/// is removed from the recent list.
		/// </summary>
		private void linkSelectionBox_DropDownClosed(object sender, System.EventArgs e)
		{
			foreach(string fileName in rcb4Settings.LinkFileList.ToStringArray())
			{
				if(Path.GetFileNameWithoutExtension(fileName) == this.linkSelectionBox.Text)
				{
					Link link = this.LoadLinkFile(fileName);
					if(link != null)
					{
						if(link.LinkType == Link.LinkTypes.Link)
						{
							selectedLink = link;
							foreach(Control control in this.positionPanel.Controls)
							{
								if(control is ServoConfigPanel)
								{
									try
									{
										ServoConfigPanel panel =control as ServoConfigPanel;
										LinkItem item = this.selectedLink.LinkCollection[panel.InfoText] as LinkItem;
                                        panel.Position = (int)item.Value + 7500;
									}
									catch
									{
									}
								}
							}
						}
						else
						{
							foreach(Control control in this.positionPanel.Controls)
							{
								if(control is ServoConfigPanel)
								{
									try
									{
										ServoConfigPanel panel =control as ServoConfigPanel;
										LinkItem item = link.LinkCollection[panel.InfoText] as LinkItem;
										panel.Position = item.Position;
									}
									catch
									{
									}
								}
							}
							selectedLink = null;
						}
						return;
					}
					if(rcb4Settings.LinkFileList.Contains(fileName))
					{
						rcb4Settings.LinkFileList.Remove(fileName);
					}
					return;
				}
			}
		}

		private void linkFileSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void LinkDialog_Load(object sender, System.EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
		}

		/// <summary>
		/// Puts every servo panel back to the neutral 7500. Panels already there are left alone, so
		/// they do not raise a change for no reason.
		/// </summary>
		private void neutralButton_Click(object sender, System.EventArgs e)
		{
			foreach(Control control in this.positionPanel.Controls)
			{
				if(control is ServoConfigPanel)
				{
                    ServoConfigPanel panel = control as ServoConfigPanel;
                    if (panel.Position != 7500)
                    {
                        panel.Position = 7500;
                    }

				}
			}
		}

		private void positionPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach(Control control in this.positionPanel.Controls)
			{
				if(control is ServoConfigPanel)
				{
					(control as ServoConfigPanel).Checked = false;
				}
			}
		}

		/// <summary>
		/// Disposes the designer's component container, which holds the tooltip and shortcut-key
		/// provider, before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the toolbar, the status bar, the picture panel and the OK and Cancel buttons,
		/// which close the form with their DialogResult. It also wires the toolbar handlers and the
		/// form's Load, Shown and FormClosing events.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkDialog));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.CanselButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.openButton = new System.Windows.Forms.ToolStripButton();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.linkSelectionBox = new System.Windows.Forms.ToolStripComboBox();
			this.neutralButton = new System.Windows.Forms.ToolStripButton();
			this.positionPanel = new System.Windows.Forms.PictureBox();
			this.shortcutKeyProvider = new Extensions.Components.ShortcutKeyProvider(this.components);
			this.statusStrip.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.positionPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 2000;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "Information";
			// 
			// CanselButton
			// 
			resources.ApplyResources(this.CanselButton, "CanselButton");
			this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanselButton.Name = "CanselButton";
			this.toolTip.SetToolTip(this.CanselButton, resources.GetString("CanselButton.ToolTip"));
			this.CanselButton.UseVisualStyleBackColor = true;
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.toolTip.SetToolTip(this.OKButton, resources.GetString("OKButton.ToolTip"));
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// statusStrip
			// 
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLabel});
			this.statusStrip.Name = "statusStrip";
			this.toolTip.SetToolTip(this.statusStrip, resources.GetString("statusStrip.ToolTip"));
			// 
			// statusLabel
			// 
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openButton,
			this.saveButton,
			this.linkSelectionBox,
			this.neutralButton});
			this.toolStrip1.Name = "toolStrip1";
			this.toolTip.SetToolTip(this.toolStrip1, resources.GetString("toolStrip1.ToolTip"));
			// 
			// openButton
			// 
			resources.ApplyResources(this.openButton, "openButton");
			this.openButton.Image = global::LanraTro.Properties.Resources.openHS;
			this.openButton.Name = "openButton";
			this.shortcutKeyProvider.SetShortcutKeys(this.openButton, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N))));
			this.openButton.Click += new System.EventHandler(this.openButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.Image = global::LanraTro.Properties.Resources.saveHS;
			this.saveButton.Name = "saveButton";
			this.shortcutKeyProvider.SetShortcutKeys(this.saveButton, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S))));
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// linkSelectionBox
			// 
			resources.ApplyResources(this.linkSelectionBox, "linkSelectionBox");
			this.linkSelectionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkSelectionBox.Name = "linkSelectionBox";
			this.linkSelectionBox.DropDown += new System.EventHandler(this.linkFileSelectBox_DropDown);
			this.linkSelectionBox.DropDownClosed += new System.EventHandler(this.linkSelectionBox_DropDownClosed);
			this.linkSelectionBox.SelectedIndexChanged += new System.EventHandler(this.linkFileSelectBox_SelectedIndexChanged);
			// 
			// neutralButton
			// 
			resources.ApplyResources(this.neutralButton, "neutralButton");
			this.neutralButton.Image = global::LanraTro.Properties.Resources.Edit_UndoHS;
			this.neutralButton.Name = "neutralButton";
			this.neutralButton.Click += new System.EventHandler(this.neutralButton_Click);
			// 
			// positionPanel
			// 
			resources.ApplyResources(this.positionPanel, "positionPanel");
			this.positionPanel.Name = "positionPanel";
			this.positionPanel.TabStop = false;
			this.toolTip.SetToolTip(this.positionPanel, resources.GetString("positionPanel.ToolTip"));
			// 
			// LinkDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CanselButton);
			this.Controls.Add(this.positionPanel);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkDialog";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinkDialog_FormClosing);
			this.Load += new System.EventHandler(this.LinkDialog_Load);
			this.Shown += new System.EventHandler(this.LinkDialog_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.positionPanel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
