using System;
using System.ComponentModel;
using System.Windows.Forms;

using Extensions.Collections;
using Flowchart.Activity;

namespace Flowchart
{
    /// <summary>
    /// 自動作成する選択Hintコンボボックス専用コンポーネント
    /// </summary>
    public class SelectDestBox : ComboBox
    {
        /// <summary>ActivityBase継承クラスの取得と設定をします。</summary>
        private ActivityBase baseActivity = ActivityBase.Empty;
        /// <summary>ActivityBase継承クラスの取得と設定をします。</summary>
        public ActivityBase BaseActivity
        {
            // ActivityBase.Empty means no step is set; while it is set, the drop-down keeps its
            // old items.
            get { return baseActivity; }
            set { baseActivity = value; }
        }
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>[Value:Index]へのアクセスを用意にする</summary>
        private NameObjectCollection bindNumber;
        /// <summary>[Value:Index]へのアクセスを用意にする</summary>
        public NameObjectCollection BindNumber
        {
            get { return bindNumber; }
            set { bindNumber = value; }
        }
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。コード エディタでこのメソッドの内容
        /// を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        /// <summary>
        /// ActivityバスをセットしてBindlingを取得する
        /// </summary>
        public SelectDestBox()
        {
            // このクラスのインスタンスを初期化するキャ
            InitializeComponent();

            // Maps each listed step's text to its item index, so a text can be turned back into a
            // position in the list.
            bindNumber = new NameObjectCollection();

            // DropDownList lets the user pick only from the listed steps, never type free text.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// コンボボックスが押され
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDown(EventArgs e)
        {

            // This is a reference comparison with the Empty sentinel, so an empty step in any
            // other form still rebuilds the list.
            if (baseActivity == ActivityBase.Empty) return;
            // The list is rebuilt on every open so it shows the links as they are now.
            MakeItems();
            base.OnDropDown(e);
        }
        /// <summary>
        /// 接続先アクティビティのテキストから項目を作成します
        /// </summary>
        public void MakeItems()
        {
            // Items and bindNumber are cleared together so the indices they hold always match.
            Items.Clear();
            bindNumber.Clear();

            int i = 0;
            //接続している部位から表示するコンボボックスのデータ取得
            foreach (Line line in baseActivity.Lines)
            {
                //ベースが発射台なら        
                if (line.From == baseActivity)
                {
                    Items.Add(line.To.Text);
                    // Two targets with the same text give a duplicate key in bindNumber; what
                    // happens then depends on how NameObjectCollection.Add handles duplicates.
                    bindNumber.Add(line.To.Text, i);
                    i++;
                }
            }
        }

        /// <summary>
        /// Makes the line to the chosen step the True line of the base step and its other
        /// outgoing lines False; with nothing chosen the lines stay as they are.
        /// </summary>
        public void SetConnectModes()
        {
            if (baseActivity == ActivityBase.Empty || baseActivity == null || SelectedIndex == -1) return;
            foreach (Line line in baseActivity.Lines)
            {
                if (line.From == baseActivity)
                {
                    line.ConnectMode = line.To.Text == Text ? Line.ConnectModes.True : Line.ConnectModes.False;
                }
            }
        }
    }
}
