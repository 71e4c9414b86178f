namespace HeartToHeart4.Common {
    /// <summary>
    /// デバイス位置情報
    /// </summary>
    public class PositionData {

        /// <summary>
        /// Nameプロパティ
        /// </summary>
        /// <value>位置名称</value>
        public string Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// IDプロパティ
        /// </summary>
        /// <value>位置スロット番号</value>
        public int ID {
            get { return id; }
            // ID is not checked for duplicates against other slots.
            set { id = value; }
        }

        /// <summary>
        /// DeviceNumberプロパティ
        /// </summary>
        /// <value>接続デバイス番号</value>
        public int DeviceNumber {
            get { return deviceNumber; }
            set { deviceNumber = value; }
        }

        /// <summary>
        /// Trimプロパティ
        /// </summary>
        /// <value>トリム補正値</value>
        public int Trim {
            get { return trim; }
            // Trim is stored apart from Position and not applied to it here; no range is enforced,
            // so negative or large values are kept.
            set { trim = value; }
        }

        /// <summary>
        /// Positionプロパティ
        /// </summary>
        /// <value>ポジション値</value>
        public int Position {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Name starts as an empty string rather than null, while the numeric fields start at zero.
        /// </summary>
        string name = string.Empty;
        int id;
        int deviceNumber;
        int trim;
        int position;


        public PositionData() {
        }

    } // end of class PositionData
} // end of namespace HeartToHeart4.Common
