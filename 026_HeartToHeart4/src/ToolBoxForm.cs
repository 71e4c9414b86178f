/*
 * Shows the activities loaded in MainForm.LocalActivityInfo as a dockable tool window: a ListView
 * with name, description and group columns, built into ListViewGroups. The constructor sets the UI
 * culture and the columns and comparer, Load applies fonts and calls Reload, and the reload button
 * can load a new folder before rebuilding. Toolbar and context menu items share handlers for view
 * mode, sorting and grouping, with the two grouping checks kept in step. Dragging an item starts a
 * copy drag of its name, hovering rebuilds a balloon tooltip, and a mouse press sends the selected
 * item to the property window.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Extensions;
using Extensions.Collections;
using Extensions.Components;
using HeartToHeart4.Properties;
using Microsoft.Win32;
using WeifenLuo.WinFormsUI.Docking;

namespace HeartToHeart4
{
	/// <summary>
	/// サブウィンドウは、Activityの一覧を表示します。
	/// </summary>
	public class ToolBoxForm : DockContent
	{
		/// <summary>
		/// コンテナ
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// ツールボックスのリストビュー
		/// </summary>
		private ListView toolBoxListView;

		/// <summary>
		/// リストビューのアイテムのソーター
		/// </summary>
		private ListViewItemComparer listViewItemSorter;

		/// <summary>
		/// 最後のリストビューのアイテム
		/// </summary>
		private ListViewItem lastListViewItem = null;

		/// <summary>
		/// ツールストリップ
		/// </summary>
		private ToolStrip toolStrip;

		/// <summary>
		/// 再読み込みボタン
		/// </summary>
		private ToolStripButton ReloadButton;

		/// <summary>
		/// 表示メニュー
		/// </summary>
		private ToolStripDropDownButton menuView;

		/// <summary>
		/// グループメニュー
		/// </summary>
		private ToolStripDropDownButton menuGroup;

		/// <summary>
		/// 大きいアイコンの表示メニューアイテム
		/// </summary>
		private ToolStripMenuItem menuViewLargeIcon;

		/// <summary>
		/// リストで表示メニューアイテム
		/// </summary>
		private ToolStripMenuItem menuViewList;

		/// <summary>
		/// 詳細で表示メニューアイテム
		/// </summary>
		private ToolStripMenuItem menuViewDetails;

		/// <summary>
		/// タイルで表示メニューアイテム
		/// </summary>
		private ToolStripMenuItem menuViewTile;

		/// <summary>
		/// 名前でソートメニューアイテム
		/// </summary>
		private ToolStripMenuItem menuSortName;

		/// <summary>
		/// カテゴリでソートメニューアイテム
		/// </summary>
		private ToolStripMenuItem menuSortCategory;

		/// <summary>
		/// セパレータ
		/// </summary>
		private ToolStripSeparator toolStripMenuItem1;

		/// <summary>
		/// グループでソートメニューアイテム
		/// </summary>
		private ToolStripMenuItem menuSortGroup;

		/// <summary>
		/// コンテキストメニュー
		/// </summary>
		private ContextMenuStrip contextMenuStrip;

		/// <summary>
		/// 表示メニュー
		/// </summary>
		private ToolStripMenuItem viewMenu;

		/// <summary>
		/// タイルで表示メニュー
		/// </summary>
		private ToolStripMenuItem viewMenuTile;

		/// <summary>
		/// 大きいアイコンで表示メニュー
		/// </summary>
		private ToolStripMenuItem viewMenuIcon;

		/// <summary>
		/// リストで表示メニュー
		/// </summary>
		private ToolStripMenuItem viewMenuList;

		/// <summary>
		/// 詳細で表示メニュー
		/// </summary>
		private ToolStripMenuItem viewMenuDetails;

		/// <summary>
		/// アイコンの並び替えメニュー
		/// </summary>
		private ToolStripMenuItem iconSortMenu;

		/// <summary>
		/// 名前でソートメニュー
		/// </summary>
		private ToolStripMenuItem iconSortMenuName;

		/// <summary>
		/// カテゴリでソートメニュー
		/// </summary>
		private ToolStripMenuItem iconSortMenuCategory;

		/// <summary>
		/// セパレータ
		/// </summary>
		private ToolStripSeparator toolStripMenuItem2;

		/// <summary>
		/// グループでソートメニュー
		/// </summary>
		private ToolStripMenuItem iconSortMenuGroup;

		/// <summary>
		/// ツールチップ
		/// </summary>
		private ToolTip toolTip;

		/// <summary>
		/// ToolBoxFormクラスの新しいインスタンスを初期化します。
		/// </summary>
		public ToolBoxForm()
		{
			try
			{
				// If the stored language name is rejected by CultureInfo, the catch below picks a
				// fallback instead.
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(MainForm.SystemEnv.Language);
			}
			catch
			{
				// The fallback follows the current formatting culture: ja-JP stays Japanese and
				// any other culture becomes en-US. The choice is written back to
				// SystemEnv.Language so the stored value is one CultureInfo accepts.
				if (System.Threading.Thread.CurrentThread.CurrentCulture.ToString() == "ja-JP")
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
					MainForm.SystemEnv.Language = "ja-JP";
				}
				else
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
					MainForm.SystemEnv.Language = "en-US";
				}
			}
			// Must run after the culture is set, because the ComponentResourceManager used inside
			// applies resources for CurrentUICulture.
			InitializeComponent();
			toolBoxListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			// Column order fixes the indices used elsewhere: 0 is the name, 1 the description and
			// 2 the group. Sorting, grouping and the hover tooltip all read subitems by these
			// numbers.
			toolBoxListView.Columns.Add(Resources.Name);
			toolBoxListView.Columns.Add(Resources.Description);
			toolBoxListView.Columns.Add(Resources.Group);
			listViewItemSorter = new ListViewItemComparer();
			// One comparer mode slot is created for each of the three columns.
			listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[3];
			toolBoxListView.ListViewItemSorter = listViewItemSorter;
		}

		/// <summary>
		/// ToolBoxFormをロードするときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void ToolBoxForm_Load(object sender, EventArgs e)
		{
			// The toolbar takes the system menu font, while the list uses the font from the
			// program settings.
			Font = SystemInformation.MenuFont;
			toolBoxListView.Font = MainForm.SystemEnv.DisplayFont;
			Reload();
		}

		/// <summary>
		/// 大きいアイコンの表示メニューアイテムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void menuViewLargeIcon_Click(object sender, EventArgs e)
		{
			toolBoxListView.View = View.LargeIcon;
		}

		/// <summary>
		/// リストで表示メニューアイテムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void menuViewList_Click(object sender, EventArgs e)
		{
			toolBoxListView.View = View.List;
		}

		/// <summary>
		/// 詳細で表示メニューアイテムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void menuViewDetails_Click(object sender, EventArgs e)
		{
			toolBoxListView.View = View.Details;
		}

		/// <summary>
		/// タイルで表示メニューアイテムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void menuViewTile_Click(object sender, EventArgs e)
		{
			toolBoxListView.View = View.Tile;
		}

		/// <summary>
		/// 名前でソートメニューアイテムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void menuSortName_Click(object sender, EventArgs e)
		{
			// Sorts by column 0, the activity name.
			listViewItemSorter.Column = 0;
			toolBoxListView.Sort();
		}

		/// <summary>
		/// カテゴリでソートメニューアイテムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void menuSortCategory_Click(object sender, EventArgs e)
		{
			// The "category" sort uses column 2, the group column.
			listViewItemSorter.Column = 2;
			toolBoxListView.Sort();
		}

		/// <summary>
		/// グループでソートメニューアイテムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void menuSortGroup_Click(object sender, EventArgs e)
		{
			// The toolbar and context menu group items share this handler and are told apart by
			// Tag ("contextMenu" or "toolStripMenu"). CheckOnClick has already flipped the clicked
			// item, so its new state is copied to the other one.
			if (((sender as ToolStripMenuItem).Tag as string) == iconSortMenuGroup.Tag as string)
			{
				menuSortGroup.Checked = iconSortMenuGroup.Checked;
			}
			else if (((sender as ToolStripMenuItem).Tag as string) == menuSortGroup.Tag as string)
			{
				iconSortMenuGroup.Checked = menuSortGroup.Checked;
			}
			// menuSortGroup is now in step with its twin, so it alone decides whether groups are
			// shown.
			toolBoxListView.ShowGroups = menuSortGroup.Checked;
		}

		/// <summary>
		/// 再読み込み
		/// </summary>
		private void Reload()
		{
			// Image lists are reassigned on every reload because LocalActivityInfo may have been
			// reloaded with new images.
			this.toolBoxListView.SmallImageList = MainForm.LocalActivityInfo.SmallImageList;
			this.toolBoxListView.StateImageList = MainForm.LocalActivityInfo.StateImageList;
			toolBoxListView.LargeImageList = MainForm.LocalActivityInfo.LargeImageList;
			// Collects the group of each item whose image lookup succeeded, to build the group
			// headers later.
			StringList groupStrings = new StringList();
			toolBoxListView.Items.Clear();
			toolBoxListView.Groups.Clear();

			toolBoxListView.BeginUpdate();

			//アイテムの追加
			foreach (string name in MainForm.LocalActivityInfo.ActivityList)
			{
				var st = MainForm.LocalActivityInfo.Items[name] as Flowchart.Activity.IActivity;
				// The three subitems match the columns added in the constructor.
				var item = new ListViewItem(new string[] { st.BaseName, st.Description, st.Group });
				// If reading Path or looking up the image index throws, the item falls back to
				// image 0, gets no tooltip text and its group is not collected. Unless another
				// item has the same group, it stays outside every group.
				try
				{
					string p = st.Path;
					item.ImageIndex = (int)MainForm.LocalActivityInfo.ImagePath[st.BaseName];
					item.ToolTipText = st.Description + System.Environment.NewLine + st.Path;
					groupStrings.Add(st.Group);
				}
				catch
				{
					item.ImageIndex = 0;
				}
				toolBoxListView.Items.Add(item);
			}

			// Groups are de-duplicated and sorted, then the ToTop calls move the named groups.
			// ListView shows groups in the order they are added, so this list sets the display
			// order.
			StringList nowGroupStrings = new StringList();
			nowGroupStrings.AddRange(groupStrings.UniqueItemStrings());
			nowGroupStrings.Sort();
			nowGroupStrings.ToTop("Pio");
			nowGroupStrings.ToTop("Jump");
			nowGroupStrings.ToTop("Set");
			nowGroupStrings.ToTop("Compare");
			nowGroupStrings.ToTop("Position");
			// Each group header is compared with column 2 of every item, so the work is groups
			// times items. For example, 5 groups and 40 items make 200 comparisons.
			foreach (string group in nowGroupStrings.ToStringArray())
			{
				//グループの追加
				ListViewGroup grp = new ListViewGroup(group, HorizontalAlignment.Left);
				toolBoxListView.Groups.Add(grp);

				//グループ分け
				foreach (ListViewItem item in toolBoxListView.Items)
				{
					if (grp.Header == item.SubItems[2].Text)
						item.Group = grp;
				}
			}

			// Each reload switches back to Details, so a view chosen from the menus does not
			// survive a reload.
			toolBoxListView.View = View.Details;
			// Columns are sized to their content only after all items are added.
			toolBoxListView.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
			toolBoxListView.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
			toolBoxListView.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.ColumnContent);

			toolBoxListView.EndUpdate();
		}

		/// <summary>
		/// 再読み込みボタンをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void ReloadButton_Click(object sender, EventArgs e)
		{
			// The dialog opens at the configured toolbox path. A new folder is loaded only on OK,
			// but Reload runs either way, so Cancel rebuilds from the activity info already
			// loaded.
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.SelectedPath = MainForm.SystemEnv.LocalToolBoxPath;
			dlg.Description = Resources.SelectControlsPath;
			if (dlg.ShowDialog() == DialogResult.OK)
				MainForm.LocalActivityInfo.Load(new string[] { dlg.SelectedPath });
			Reload();
		}

		/// <summary>
		/// ツールボックスのリストビューのカラムをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void toolBoxListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Clicking a header sorts by that column using the shared comparer.
			listViewItemSorter.Column = e.Column;
			toolBoxListView.Sort();
		}

		/// <summary>
		/// ツールボックスのリストビューのアイテムをドラッグしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void toolBoxListView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			//左クリックで
			if (e.Button == MouseButtons.Left)
			{
				// Only the first selected item is taken, because of the break. With no selection
				// the list stays empty and the drag still starts.
				StringList name = new StringList();
				foreach (int n in toolBoxListView.SelectedIndices)
				{
					if (n >= 0)
					{
						name.Add(toolBoxListView.Items[n].Text);
						break;
					}
				}
				//ドラッグ開始
				DoDragDrop(name.CommaText, DragDropEffects.Copy);
			}
		}

		/// <summary>
		/// ツールボックスのリストビューにドラッグ中のアイテムが入ったときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void toolBoxListView_DragEnter(object sender, DragEventArgs e)
		{
			// Any drag entering the list is accepted with every effect.
			e.Effect = DragDropEffects.All;
		}

		/// <summary>
		/// ツールボックスのリストビューをクリックしたときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void toolBoxListView_MouseDown(object sender, MouseEventArgs e)
		{
			// Only acts while the property window is shown. It receives the ListViewItem itself,
			// not the activity behind it.
			if (MainForm.PropertyWindow.Visible)
			{
				if (toolBoxListView.SelectedIndices.Count > 0)
					MainForm.PropertyWindow.PropertyView.SelectedObject = toolBoxListView.SelectedItems[0];
			}
		}

		/// <summary>
		/// ツールボックスのリストビュー上でマウスが移動したときの処理を記述します。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void toolBoxListView_MouseMove(object sender, MouseEventArgs e)
		{
			// lastListViewItem holds the item under the cursor from the previous move. The tooltip
			// is rebuilt only when that item changes, so moving within one item does nothing.
			if (toolTip != null)
			{
				ListView listView = (ListView)sender;
				//マウス位置のアイテムを取得する
				ListViewItem item = listView.GetItemAt(e.X, e.Y);

				if (item != lastListViewItem)
				{
					//今までアクティブだったら、表示を消す
					if (toolTip.Active)
						toolTip.Active = false;

					// Over empty space the tooltip stays off and null is stored, so entering an
					// item afterwards shows it again.
					if (item != null)
					{
						//ToolTipコンポーネントのタイトルを設定する
						toolTip.ToolTipTitle = item.SubItems[0].Text;

						//ToolTipコンポーネントを設定する
						toolTip.SetToolTip(listView, string.Format("{0}\nGroup = {1}", item.SubItems[1].Text, item.SubItems[2].Text));

						//マウスの移動したアイテムにツールチップがあれば、表示する
						toolTip.Active = true;
					}

					// Storing the item here stops the next MouseMove over the same item from
					// rebuilding the tooltip.
					lastListViewItem = item;
				}
			}
		}


		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the context menu and tooltip, which are created with it in
			// InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Windows フォーム デザイナでサポートされているデザイナを使用するメソッド
		/// </summary>
		/// <remarks>
		/// このメソッドのコード内容をコード エディタで変更しないでください。
		/// </remarks>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBoxForm));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.ReloadButton = new System.Windows.Forms.ToolStripButton();
			this.menuView = new System.Windows.Forms.ToolStripDropDownButton();
			this.menuViewLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewList = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewTile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuGroup = new System.Windows.Forms.ToolStripDropDownButton();
			this.menuSortName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSortCategory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSortGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuTile = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuIcon = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuList = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.iconSortMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.iconSortMenuName = new System.Windows.Forms.ToolStripMenuItem();
			this.iconSortMenuCategory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.iconSortMenuGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolBoxListView = new System.Windows.Forms.ListView();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolStrip.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReloadButton,
            this.menuView,
            this.menuGroup});
			this.toolStrip.Name = "toolStrip";
			this.toolTip.SetToolTip(this.toolStrip, resources.GetString("toolStrip.ToolTip"));
			// 
			// ReloadButton
			// 
			resources.ApplyResources(this.ReloadButton, "ReloadButton");
			this.ReloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ReloadButton.Image = global::HeartToHeart4.Properties.Resources.RepeatHS;
			this.ReloadButton.Name = "ReloadButton";
			this.ReloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
			// 
			// menuView
			// 
			resources.ApplyResources(this.menuView, "menuView");
			this.menuView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewLargeIcon,
            this.menuViewList,
            this.menuViewDetails,
            this.menuViewTile});
			this.menuView.Image = global::HeartToHeart4.Properties.Resources.views16_h;
			this.menuView.Name = "menuView";
			// 
			// menuViewLargeIcon
			// 
			resources.ApplyResources(this.menuViewLargeIcon, "menuViewLargeIcon");
			this.menuViewLargeIcon.Name = "menuViewLargeIcon";
			this.menuViewLargeIcon.Click += new System.EventHandler(this.menuViewLargeIcon_Click);
			// 
			// menuViewList
			// 
			resources.ApplyResources(this.menuViewList, "menuViewList");
			this.menuViewList.Name = "menuViewList";
			this.menuViewList.Click += new System.EventHandler(this.menuViewList_Click);
			// 
			// menuViewDetails
			// 
			resources.ApplyResources(this.menuViewDetails, "menuViewDetails");
			this.menuViewDetails.Name = "menuViewDetails";
			this.menuViewDetails.Click += new System.EventHandler(this.menuViewDetails_Click);
			// 
			// menuViewTile
			// 
			resources.ApplyResources(this.menuViewTile, "menuViewTile");
			this.menuViewTile.Name = "menuViewTile";
			this.menuViewTile.Click += new System.EventHandler(this.menuViewTile_Click);
			// 
			// menuGroup
			// 
			resources.ApplyResources(this.menuGroup, "menuGroup");
			this.menuGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSortName,
            this.menuSortCategory,
            this.toolStripMenuItem1,
            this.menuSortGroup});
			this.menuGroup.Image = global::HeartToHeart4.Properties.Resources.ThumbnailViewHS;
			this.menuGroup.Name = "menuGroup";
			// 
			// menuSortName
			// 
			resources.ApplyResources(this.menuSortName, "menuSortName");
			this.menuSortName.Name = "menuSortName";
			this.menuSortName.Click += new System.EventHandler(this.menuSortName_Click);
			// 
			// menuSortCategory
			// 
			resources.ApplyResources(this.menuSortCategory, "menuSortCategory");
			this.menuSortCategory.Name = "menuSortCategory";
			this.menuSortCategory.Click += new System.EventHandler(this.menuSortCategory_Click);
			// 
			// toolStripMenuItem1
			// 
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			// 
			// menuSortGroup
			// 
			resources.ApplyResources(this.menuSortGroup, "menuSortGroup");
			this.menuSortGroup.Checked = true;
			this.menuSortGroup.CheckOnClick = true;
			this.menuSortGroup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.menuSortGroup.Name = "menuSortGroup";
			this.menuSortGroup.Tag = "toolStripMenu";
			this.menuSortGroup.Click += new System.EventHandler(this.menuSortGroup_Click);
			// 
			// contextMenuStrip
			// 
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewMenu,
            this.iconSortMenu});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.toolTip.SetToolTip(this.contextMenuStrip, resources.GetString("contextMenuStrip.ToolTip"));
			// 
			// viewMenu
			// 
			resources.ApplyResources(this.viewMenu, "viewMenu");
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewMenuTile,
            this.viewMenuIcon,
            this.viewMenuList,
            this.viewMenuDetails});
			this.viewMenu.Name = "viewMenu";
			// 
			// viewMenuTile
			// 
			resources.ApplyResources(this.viewMenuTile, "viewMenuTile");
			this.viewMenuTile.Name = "viewMenuTile";
			this.viewMenuTile.Click += new System.EventHandler(this.menuViewTile_Click);
			// 
			// viewMenuIcon
			// 
			resources.ApplyResources(this.viewMenuIcon, "viewMenuIcon");
			this.viewMenuIcon.Name = "viewMenuIcon";
			this.viewMenuIcon.Click += new System.EventHandler(this.menuViewLargeIcon_Click);
			// 
			// viewMenuList
			// 
			resources.ApplyResources(this.viewMenuList, "viewMenuList");
			this.viewMenuList.Name = "viewMenuList";
			this.viewMenuList.Click += new System.EventHandler(this.menuViewList_Click);
			// 
			// viewMenuDetails
			// 
			resources.ApplyResources(this.viewMenuDetails, "viewMenuDetails");
			this.viewMenuDetails.Name = "viewMenuDetails";
			this.viewMenuDetails.Click += new System.EventHandler(this.menuViewDetails_Click);
			// 
			// iconSortMenu
			// 
			resources.ApplyResources(this.iconSortMenu, "iconSortMenu");
			this.iconSortMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iconSortMenuName,
            this.iconSortMenuCategory,
            this.toolStripMenuItem2,
            this.iconSortMenuGroup});
			this.iconSortMenu.Name = "iconSortMenu";
			// 
			// iconSortMenuName
			// 
			resources.ApplyResources(this.iconSortMenuName, "iconSortMenuName");
			this.iconSortMenuName.Name = "iconSortMenuName";
			this.iconSortMenuName.Click += new System.EventHandler(this.menuSortName_Click);
			// 
			// iconSortMenuCategory
			// 
			resources.ApplyResources(this.iconSortMenuCategory, "iconSortMenuCategory");
			this.iconSortMenuCategory.Name = "iconSortMenuCategory";
			this.iconSortMenuCategory.Click += new System.EventHandler(this.menuSortCategory_Click);
			// 
			// toolStripMenuItem2
			// 
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			// 
			// iconSortMenuGroup
			// 
			resources.ApplyResources(this.iconSortMenuGroup, "iconSortMenuGroup");
			this.iconSortMenuGroup.Checked = true;
			this.iconSortMenuGroup.CheckOnClick = true;
			this.iconSortMenuGroup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.iconSortMenuGroup.Name = "iconSortMenuGroup";
			this.iconSortMenuGroup.Tag = "contextMenu";
			this.iconSortMenuGroup.Click += new System.EventHandler(this.menuSortGroup_Click);
			// 
			// toolBoxListView
			// 
			resources.ApplyResources(this.toolBoxListView, "toolBoxListView");
			this.toolBoxListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.toolBoxListView.AllowDrop = true;
			this.toolBoxListView.AutoArrange = false;
			this.toolBoxListView.BackColor = System.Drawing.SystemColors.Window;
			this.toolBoxListView.ContextMenuStrip = this.contextMenuStrip;
			this.toolBoxListView.FullRowSelect = true;
			this.toolBoxListView.GridLines = true;
			this.toolBoxListView.MultiSelect = false;
			this.toolBoxListView.Name = "toolBoxListView";
			this.toolBoxListView.TileSize = new System.Drawing.Size(200, 84);
			this.toolTip.SetToolTip(this.toolBoxListView, resources.GetString("toolBoxListView.ToolTip"));
			this.toolBoxListView.UseCompatibleStateImageBehavior = false;
			this.toolBoxListView.View = System.Windows.Forms.View.Details;
			this.toolBoxListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.toolBoxListView_ColumnClick);
			this.toolBoxListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.toolBoxListView_ItemDrag);
			this.toolBoxListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.toolBoxListView_DragEnter);
			this.toolBoxListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolBoxListView_MouseDown);
			this.toolBoxListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolBoxListView_MouseMove);
			// 
			// toolTip
			// 
			this.toolTip.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.toolTip.IsBalloon = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "コントロールの説明";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.toolBoxListView);
			this.Controls.Add(this.toolStrip);
			this.HideOnClose = true;
			this.Name = "ToolBoxForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.ToolBoxForm_Load);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
