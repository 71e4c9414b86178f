namespace HeartToHeart4.Common {
    /// <summary>
    /// プロジェクト
    /// </summary>
    public class Project {

        /// <summary>
        /// プロジェクトファイルのパス
        /// </summary>
        private string _ProjectPath;

        /// <summary>
        /// プロジェクトファイルのパス
        /// </summary>
        public string ProjectPath {
            get {
                return _ProjectPath;
            }
            set {
                _ProjectPath = value;
            }
        }

        /// <summary>
        /// プロジェクト名
        /// </summary>
        private string _ProjectName;

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName {
            get {
                return _ProjectName;
            }
            set {
                // No check is made here, so a null or empty name is kept as given.
                _ProjectName = value;
            }
        }

        /// <summary>
        /// プロジェクトの編集状態
        /// </summary>
        private bool _IsModified;

        /// <summary>
        /// プロジェクトの編集状態
        /// </summary>
        public bool IsModified {
            get {
                return _IsModified;
            }
            set {
                // Nothing in this class sets this flag; callers must raise it on edits and clear
                // it after saving.
                _IsModified = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Project() :this(Properties.Resources.NoName) {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Project(string Path) {
            // The path argument is stored as the display name; ProjectPath is left null by both
            // constructors, so callers must set it separately before saving.
            ProjectName = Path;
        }
    }
}
