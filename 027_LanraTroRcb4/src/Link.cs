/*
 * Holds a named set of per-device link entries, with a frame operation and a link type, and saves
 * it to or loads it from an XML file. Each LinkItem records a device number, a name, a position, a
 * float value and the operation applied to it. Link keeps these entries in a NameObjectCollection
 * keyed by string. SaveLink and LoadLink pass NameObjectCollection and LinkItem to XmlSerializer
 * as extra types so the collection contents can be written and read back. FindbyName scans the
 * entries in key order and returns the first one whose Name matches.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Text;

using global::System.Xml.Serialization;

namespace LanraTro.Rcb4
{
    /// <summary>
    /// リンクアイテムクラス
    /// </summary>
    public class LinkItem
    {
        /// <summary>
        /// 演算種別
        /// </summary>
        public enum Operations
        {
            /// <summary>
            /// The numeric values are fixed. No member has value 1, and the members after CopyTo
            /// count up from 2, so Exchange is 3, Move 4, Mirror 5, Multiplication 6, Parameter 7,
            /// Percent 8, ReadFrom 9 and None 10.
            /// </summary>
            Addition = 0,   // 加算
            CopyTo = 2,     // モーション転送
            Exchange,       // 交換
            Move,           // 移動
            Mirror,         // 反転（オフセット変更／SIO演算）
            Multiplication, // 乗算
            Parameter,      // パラメータ
            Percent,        // パーセント
            ReadFrom,       // 場面転送
            None,           // --
        }

        private int deviceNumber;
        private string name;
        private int position;
        private float _value;
        /// <summary>
        /// An item has no operation until one is set. This default is also used by the ServoItem
        /// constructor.
        /// </summary>
        private Operations operation = Operations.None;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LinkItem() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="item">ServoItem</param>
        public LinkItem(ServoItem item)
        {
            // Only the device number and name come from the servo. Position and value stay 0 and
            // the operation stays None.
            this.deviceNumber = item.DeviceNumber;
            this.name = item.Name;
        }

        /// <summary>
        /// DeviceNumber
        /// </summary>
        public int DeviceNumber
        {
            set { this.deviceNumber = value; }
            get { return this.deviceNumber; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
        }

        /// <summary>
        /// Position
        /// </summary>
        public int Position
        {
            set { this.position = value; }
            get { return this.position; }
        }

        /// <summary>
        /// Value
        /// </summary>
        public float Value
        {
            set { this._value = value; }
            get { return this._value; }
        }

        /// <summary>
        /// Operation
        /// </summary>
        public Operations Operation
        {
            set { this.operation = value; }
            get { return this.operation; }
        }

    }

    /// <summary>
    /// リンクコレクションクラス
    /// </summary>
    [XmlInclude(typeof(LinkItem))]
    [XmlInclude(typeof(Extensions.Collections.NameObjectCollection))]
    public class Link
    {
        /// <summary>
        /// リンク種別
        /// </summary>
        public enum LinkTypes
        {
            Link,       // リンク
            Parameter,  // パラメータ
            Convert,    // コンバート
            None,       // 未指定
        }

        /// <summary>
        /// リンク用フレーム操作子
        /// </summary>
        public enum OperationTypes
        {
            Parameter,
            Addition,
            Subtraction,
            Multiplication,
            Division,
            Percent,
            None,
        }

        private string name;
        private string fileName;
        /// <summary>
        /// Created here so that Count and FindbyName have a collection to read from a freshly
        /// constructed Link. The LinkCollection setter can replace it, and deserialization does so
        /// through that setter.
        /// </summary>
        private Extensions.Collections.NameObjectCollection linkCollection = new Extensions.Collections.NameObjectCollection();
        private OperationTypes frameOperation = OperationTypes.None;
        private float frameValue;
        /// <summary>
        /// By declaration order the values are Link 0, Parameter 1, Convert 2 and None 3. The
        /// default is None, meaning no type has been chosen yet.
        /// </summary>
        private LinkTypes linkType = LinkTypes.None;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Link() { }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
        }

        /// <summary>
        /// FileName
        /// </summary>
        public string FileName
        {
            set { this.fileName = value; }
            get { return this.fileName; }
        }

        /// <summary>
        /// Count
        /// </summary>
        [XmlIgnoreAttribute]
        public int Count { get { return this.linkCollection.Count; } }

        /// <summary>
        /// linkCollection
        /// </summary>
        public Extensions.Collections.NameObjectCollection LinkCollection
        {
            set { this.linkCollection = value; }
            get { return this.linkCollection; }
        }

        /// <summary>
        /// FrameOperation
        /// </summary>
        public OperationTypes FrameOperation
        {
            get { return this.frameOperation; }
            set { this.frameOperation = value; }
        }

        /// <summary>
        /// FrameValue
        /// </summary>
		public float FrameValue
        {
            get { return this.frameValue; }
            set { this.frameValue = value; }
        }

        /// <summary>
        /// LinkType
        /// </summary>
		public LinkTypes LinkType
        {
            get { return this.linkType; }
            set { this.linkType = value; }
        }

        /// <summary>
        /// Link.xml保存
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <returns>Success: TRUE</returns>
        public bool SaveLink(string filename)
        {
            // The serializer is built outside the try block, so any exception from its
            // construction reaches the caller instead of becoming false.
            System.Xml.Serialization.XmlSerializer serializer
                = new System.Xml.Serialization.XmlSerializer(GetType(), new Type[] { typeof(Extensions.Collections.NameObjectCollection), typeof(LinkItem) });
            try
            {
                // FileMode.Create creates the file or truncates an existing one, so the previous
                // contents are replaced, not appended to.
                using (System.IO.FileStream fs
                    = new System.IO.FileStream(filename, System.IO.FileMode.Create))
                {
                    serializer.Serialize(fs, this);
                }
            }
            catch
            {
                // Every exception raised while opening or writing the file is reported only as
                // false. The caller gets no detail about the cause.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Link.xml読み込み
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <returns>Success: オブジェクトを返す</returns>
        public Link LoadLink(string filename)
        {
            // The serializer is built from the runtime type of this instance. The result is cast
            // to Link, so an instance of a subclass reads back as that subclass.
            System.Xml.Serialization.XmlSerializer serializer
               = new System.Xml.Serialization.XmlSerializer(this.GetType(), new Type[] { typeof(Extensions.Collections.NameObjectCollection), typeof(LinkItem) });
            try
            {
                // FileMode.Open requires the file to exist already. A missing file throws and ends
                // up as the null result below.
                using (System.IO.FileStream fs
                    = new System.IO.FileStream(filename, System.IO.FileMode.Open))
                {
                    // Deserialization creates a new object and returns it. The instance the method
                    // is called on is left unchanged, so callers must use the return value.
                    return (Link)serializer.Deserialize(fs);
                }
            }
            catch
            {
                // Null covers every failure, including a missing file, an unreadable file and XML
                // that does not match the type.
                return null;
            }
        }

        /// <summary>
        /// 名前検索
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns>Success: アイテムを返す</returns>
        public LinkItem FindbyName(string name)
        {
            // Returns null straight away for an empty collection. The loop below would also find
            // nothing.
            if (this.linkCollection.Count == 0)
                return null;

            // This placeholder is overwritten on the first pass of the loop and is never returned
            // as is.
            LinkItem li = new LinkItem();

            // Each value is cast to LinkItem, so a value of any other type throws
            // InvalidCastException here instead of being skipped.
            foreach (string key in this.linkCollection.AllKeys)
            {
                li = (LinkItem)this.linkCollection[key];
                // Uses ordinal, case-sensitive string equality. A null name matches an item whose
                // Name is null. With duplicate names, the first match in AllKeys order wins.
                if (li.Name == name)
                {
                    return li;
                }
            }

            return null;
        }

    }

}
