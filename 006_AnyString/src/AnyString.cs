/*
 * A flowchart activity that keeps a free text string as one comma-separated byte line in
 * ProgramCode. ShowDialog reads any stored line back into AnyStringDialog, and on OK stores the
 * dialog's ByteData and uses the text as the Hint. Run decodes the same line and shows the text in
 * a dialog. It sets Checked while it works. The IActivity members pass straight through to the
 * inherited members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using Flowchart.Activity;

using LanraTro;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace AnyString
{
    public class AnyString : ActivityBase, IActivity
    {
        public AnyString()
        {
        }

        //アクティビティのツールボックスに表示される説明。全37文字まで
        public string Description {
            get {
                // Only the exact culture name "ja-JP" gets the Japanese text; every other culture,
                // including "ja", gets English.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "任意の文字列をCOMから出力します";
                } 
                return "Output text from COM port";
            }
        }

        //アクティビティのツールボックスで表示される場所
        //現在存在する場所（フォルダ）は［全般]、[サーボ]、[センサ]、[通信]、[サウンド]、[高度]の６種類です。
        //MotionPlayer,PSPRemoconは使われていないと思われる
        public string Group {
            get { return "Advance"; }
        }

        //作成する機能の名前
        public string BaseName {
            get { return "AnyString"; }
        }

        public object Clone()
        {
            // Builds a new instance with the parameterless constructor; this method copies nothing
            // from the current object.
            return new AnyString();
        }

        public override ActivityBase Run()
        {
            
            // Checked stays true until the end of Run, and it is cleared again just before
            // base.Run is called.
            Checked = true;
            
            //受信処理
            if(ProgramCode.Count == 1) {
                
                ByteList Rdat = new ByteList();
                ByteList Sdat = new ByteList();
                
                // ProgramCode[0] is the comma text that ShowDialog stored from the dialog's
                // ByteData.
                Rdat.CommaText = ProgramCode[0].ToString();
                
                //Bytes配列
                //00 08 FF 00 00 1E * “N” “E“ * 00 00 EE FF

                
                if(Rdat.Count > 7 ) {
                    // Takes the bytes from index 6, passing Count - 7 as the second argument, so
                    // the leading header bytes are left out of the text.
                    Sdat.Bytes = Rdat[6, Rdat.Count - 7];
                    string strMsg = string.Empty;
                    foreach(byte b in Sdat)
                    {
                        // Convert.ToChar maps each byte value 0–255 to the char with the same
                        // code, so 0x4E becomes 'N'.
                        strMsg += Convert.ToChar(b);
                    }
                    new LanraTro.Rcb4.Dialogs.AnyStringDialog() {
                        AnyStringData = strMsg
                    }.ShowDialog();
                }
            }
       
            // ウインドウを閉じるのが早いのでウエイトを入れる
            Thread.Sleep(200);    

            Checked = false;
            return base.Run();
        }

        //入力ダイアログ関係
        public DialogResult ShowDialog()
        {
            LanraTro.Rcb4.Dialogs.AnyStringDialog asDialog = new LanraTro.Rcb4.Dialogs.AnyStringDialog();
            // The `as` cast leaves Rcb4Settings null when the canvas DataPack is not an Rcb4.
            asDialog.Rcb4Settings = MyCanvas.DataPack as LanraTro.Rcb4.Rcb4;

            ByteList bytes = new ByteList();
            
            // すでにコードが作られている場合
            if (ProgramCode.Count == 1)
            {
                bytes.CommaText = ProgramCode[0];
                
                // Decoding needs more than 8 bytes, while Run needs only more than 7.
                if(bytes.Count > 8 )
                {
                    string strMsg = string.Empty;
                    
                    // Reads from index 6 up to, but not including, the last byte. With 10 bytes it
                    // reads indices 6, 7 and 8.
                    for(int i = 6; i < bytes.Count - 1; i++)
                    {
                        char chMsg = Convert.ToChar(bytes[i]);
                        strMsg += chMsg;
                    }
                    
                    asDialog.AnyStringData = strMsg;
                }
            }
            
            // ダイアログを開く
            DialogResult result = asDialog.ShowDialog();
            
            // On any result other than OK, ProgramCode and Hint stay as they were.
            if (result == DialogResult.OK)
            {
                // コードを初期化しておく
                ProgramCode.Clear();
             
                // An empty string on OK leaves ProgramCode empty, because the Clear call above has
                // already run.
                if (asDialog.AnyStringData != string.Empty)
                {
                    //ボタンがOKならコードをライブラリより読み込む
                    //RCB3 ActivityLibマニュアルの46ページ参照
                    //ブロック名変更
                    // CheckBlock(ここは31バイトまで) 16進数ベースで記載
                    // 00 07 FF 00 00 1E 00 00 EE FF
                    //例）　0E,1E,2E,3E をCOM1~4の通信出力の先頭コード
                    //例）　後ろのEE エンドコード

                    ProgramCode.Add(asDialog.ByteData.CommaText);
                    Hint = asDialog.AnyStringData;

                    return result;        //アクティビティを置く
                }

                // Clears any old Hint so it matches the now empty ProgramCode.
                Hint = string.Empty;
            }
            
            return result;               //アクティビティを置かない
        }

        #region IActivity のメンバー

        /// <summary>
        /// Each explicit IActivity member below reads and writes the inherited member of the same
        /// name.
        /// </summary>
        int IActivity.ImageIndex {
            get { return ImageIndex; }
            set { ImageIndex = value; }
        }

        Guid IActivity.GUID {
            get { return GUID; }
            set { GUID = value; }
        }

        string IActivity.Path {
            get { return Path; }
            set { Path = value; }
        }

        Point IActivity.Location {
            get { return Location; }
            set { Location = value; }
        }

        Size IActivity.Size {
            get { return Size; }
            set { Size = value; }
        }

        StringList IActivity.ProgramCode {
            get { return ProgramCode; }
            set { ProgramCode = value; }
        }

        string IActivity.Hint {
            get { return Hint; }
            set { Hint = value; }
        }

        #endregion IActivity のメンバー
    }
}
