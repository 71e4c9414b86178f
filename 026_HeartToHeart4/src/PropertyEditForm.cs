/*
 * Shows a drop-down of named objects and edits the chosen one's properties in a property grid. The
 * list is rebuilt from SelectableObjects each time it opens, and picking a name looks it up there
 * and hands that object to the grid. The constructor sets the UI culture from the shared settings
 * before building the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace HeartToHeart4
{
    public partial class PropertyEditForm : DockContent
    {
        private Extensions.Collections.NameObjectCollection selectableObjects = new Extensions.Collections.NameObjectCollection();
        public PropertyGrid PropertyView
        {
            get { return this.propertyViewer; }
            set { this.propertyViewer = value; }
        }
        public Extensions.Collections.NameObjectCollection SelectableObjects
        {
            get { return this.selectableObjects; }
            set { this.selectableObjects = value; }
        }

        public PropertyEditForm()
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(MainForm.SystemEnv.Language);
            }
            catch
            {
                // If the stored language cannot be used, fall back to Japanese when the thread
                // culture is ja-JP, otherwise English, and save that choice back to the settings.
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
            // Must run after the culture is set, since the designer code loads localized resources
            // for the current UI culture.
            InitializeComponent();
        }

        private void objectSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected, for example after the list is cleared, so no
            // lookup is made.
            if (this.objectSelectBox.SelectedIndex != -1)
            {
                this.propertyViewer.SelectedObject = this.selectableObjects[this.objectSelectBox.Text];
            }
        }

        private void objectSelectBox_DropDown(object sender, EventArgs e)
        {
            // Refilling on every opening picks up names added to or removed from the collection
            // since the last time.
            this.objectSelectBox.Items.Clear();
            this.objectSelectBox.Items.AddRange(this.selectableObjects.AllKeys);
        }

        private void PropertyEditForm_Load(object sender, EventArgs e)
        {
            this.Font = SystemInformation.MenuFont;
            this.propertyViewer.Font = MainForm.SystemEnv.DisplayFont;
            this.objectSelectBox.Font = MainForm.SystemEnv.DisplayFont;
        }
    }
}
