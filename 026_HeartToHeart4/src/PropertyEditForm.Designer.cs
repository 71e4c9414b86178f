using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace HeartToHeart4
{
    partial class PropertyEditForm : DockContent
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyEditForm));
            this.objectSelectBox = new System.Windows.Forms.ComboBox();
            this.propertyViewer = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // objectSelectBox
            // 
            resources.ApplyResources(this.objectSelectBox, "objectSelectBox");
            this.objectSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.objectSelectBox.FormattingEnabled = true;
            this.objectSelectBox.Name = "objectSelectBox";
            this.objectSelectBox.DropDown += new System.EventHandler(this.objectSelectBox_DropDown);
            this.objectSelectBox.SelectedIndexChanged += new System.EventHandler(this.objectSelectBox_SelectedIndexChanged);
            // 
            // propertyViewer
            // 
            resources.ApplyResources(this.propertyViewer, "propertyViewer");
            this.propertyViewer.Name = "propertyViewer";
            // 
            // PropertyEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.propertyViewer);
            this.Controls.Add(this.objectSelectBox);
            this.HideOnClose = true;
            this.Name = "PropertyEditForm";
            this.Load += new System.EventHandler(this.PropertyEditForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ComboBox objectSelectBox;
        private PropertyGrid propertyViewer;

    }
}
