/*
 * Holds one activity's state as plain field-backed read/write properties with no checks or
 * conversions, so a value read back is exactly the value set, null included. The public
 * parameterless constructor and the XmlInclude attributes suit it to XmlSerializer, which needs
 * such a constructor and is told by XmlInclude that StringList and ByteList values can occur.
 * Colors and connections are kept as strings, so turning them into Color values or GUID lists is
 * up to the code that fills or reads this object.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

using Extensions.Collections;
using Extensions.IO;
using Flowchart.Resources;

namespace Flowchart.Activity
{
    /// <summary>
    /// アクティビティの判定背景色とプロパティを伝達する互換性配慮のクラス
    /// </summary>
    [XmlIncludeAttribute(typeof(StringList))]
    [XmlIncludeAttribute(typeof(ByteList))]
    public class ActivityData
    {
        /// <summary>[ShortName:ClassName]ベースクラスの取得と設定をします。</summary>
        private string name;
        /// <summary>[ShortName:ClassName]ベースクラスの取得と設定をします。</summary>
        public string Name
        {
            // Like every property in this class, it stores and returns the value as given, with no
            // check; Name and Description are separate strings that nothing here keeps related.
            get { return name; }
            set { name = value; }
        }
        /// <summary>アクティビティ固有のGUIDを取得と設定をします。</summary>
        private Guid guid;
        /// <summary>アクティビティ固有のGUIDを取得と設定をします。</summary>
        public Guid GUID
        {
            // Guid.Empty until assigned; this class neither creates a GUID nor checks that it is
            // unique.
            get { return guid; }
            set { guid = value; }
        }
        /// <summary>位置を取得と設定をします。</summary>
        private Point location;
        /// <summary>位置を取得と設定をします。</summary>
        public Point Location
        {
            // Point is a struct, so the getter returns a copy; assign a whole new Point, because
            // changing Location.X directly does not compile.
            get { return location; }
            set { location = value; }
        }
        /// <summary>サイズを取得と設定をします。</summary>
        private Size size;
        /// <summary>サイズを取得と設定をします。</summary>
        public Size Size
        {
            // As with Location, replace the whole Size value rather than its Width or Height.
            get { return size; }
            set { size = value; }
        }
        /// <summary>アクティビティのテキストを取得と設定をします。</summary>
        private string text;
        /// <summary>アクティビティのテキストを取得と設定をします。</summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>アクティビティの背景色を取得と設定をします。</summary>
        private string backColorText;
        /// <summary>アクティビティの背景色を取得と設定をします。</summary>
        public string BackColorText
        {
            // The color is kept only as text; nothing here converts it to or from Color, so any
            // string is stored unchanged.
            get { return backColorText; }
            set { backColorText = value; }
        }
        /// <summary>修飾子を取得と設定をします。</summary>
        private ActivityBase.MotionFlags motionFlag;
        /// <summary>修飾子を取得と設定をします。</summary>
        public ActivityBase.MotionFlags MotionFlag
        {
            // Holds the enum's zero value until set.
            get { return motionFlag; }
            set { motionFlag = value; }
        }
        /// <summary>優先度を取得と設定をします。</summary>
        private StringList priorityList;
        /// <summary>優先度を取得と設定をします。</summary>
        public StringList PriorityList
        {
            get { return priorityList; }
            set { priorityList = value; }
        }
        /// <summary>ベースクラス名を取得設定します。</summary>
        private string baseName;
        /// <summary>ベースクラス名を取得設定します。</summary>
        public String BaseName
        {
            get { return baseName; }
            set { baseName = value; }
        }
        /// <summary>
        /// Activity名の取得と設定をします。
        /// </summary>
        private String description;
        /// <summary>
        /// Activity名の取得と設定をします。
        /// </summary>
        public String Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// 部品の分類名の取得と設定をします
        /// </summary>
        private string group;
        /// <summary>
        /// 部品の分類名の取得と設定をします
        /// </summary>
        public string Group
        {
            get { return group; }
            set { group = value; }
        }
        /// <summary>
        /// 接続元となるアクティビティのGuidの配列
        /// </summary>
        private string connectedGuids;
        /// <summary>
        /// 接続元となるアクティビティのGuidの配列
        /// </summary>
        public string ConnectedGuids
        {
            // One string rather than a GUID array; this class neither splits nor validates it.
            get { return connectedGuids; }
            set { connectedGuids = value; }
        }
        /// <summary>
        /// 接続元からみた接続タイプの配列
        /// </summary>
        private string connectTypes;
        /// <summary>
        /// 接続元からみた接続タイプの配列
        /// </summary>
        public string ConnectTypes
        {
            // Also one string; nothing here keeps its entries matched with those of
            // ConnectedGuids.
            get { return connectTypes; }
            set { connectTypes = value; }
        }
        /// <summary>
        /// アクティビティのソースコードの取得と設定をします
        /// </summary>
        private StringList programCode;
        /// <summary>
        /// アクティビティのソースコードの取得と設定をします
        /// </summary>
        public StringList ProgramCode
        {
            get { return programCode; }
            set { programCode = value; }
        }
        /// <summary>説明を取得と設定をします。</summary>
        private string hint;
        /// <summary>説明を取得と設定をします。</summary>
        public string Hint
        {
            get { return hint; }
            set { hint = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActivityData()
        {
        }
    }
}
