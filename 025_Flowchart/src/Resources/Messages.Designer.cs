namespace Flowchart.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索する、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Flowchart.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの現在のカルチャ
        ///   に対するすべてのリソース参照を検索します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Additional Messagesを「InvalidFlowchartFile」に置き換えてください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssembleFirst {
            get {
                return ResourceManager.GetString("AssembleFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Bottom」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Bottom {
            get {
                return ResourceManager.GetString("Bottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「デフォルトアイコンがありません DefaultIcon.ico ファイルが見つかりません」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultIconNotExist {
            get {
                return ResourceManager.GetString("DefaultIconNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「確認」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DialogTitleConfirm {
            get {
                return ResourceManager.GetString("DialogTitleConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「情報」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DialogTitleInformation {
            get {
                return ResourceManager.GetString("DialogTitleInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「 警告」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DialogTitleWarning {
            get {
                return ResourceManager.GetString("DialogTitleWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「エラー」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DiaogTitleError {
            get {
                return ResourceManager.GetString("DiaogTitleError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「指定されたファイルが見つかりません」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ActivityInfoのLoadメソッドで指定されるフォルダが登録されていません。
        /// </summary>
        internal static string FolderUnKnown {
            get {
                return ResourceManager.GetString("FolderUnKnown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「高機能」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupAdvance {
            get {
                return ResourceManager.GetString("GroupAdvance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Compare」 (the Group that the compare steps return) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupCompare {
            get {
                return ResourceManager.GetString("GroupCompare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ジャンプ」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupJump {
            get {
                return ResourceManager.GetString("GroupJump", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「その他」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupOther {
            get {
                return ResourceManager.GetString("GroupOther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「PIO」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupPio {
            get {
                return ResourceManager.GetString("GroupPio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「位置決め」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupPosition {
            get {
                return ResourceManager.GetString("GroupPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「代入」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GroupSet {
            get {
                return ResourceManager.GetString("GroupSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「不正な引数」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidArgument {
            get {
                return ResourceManager.GetString("InvalidArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「互換性のないキャストです」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidCast {
            get {
                return ResourceManager.GetString("InvalidCast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「コマンドサイズが不正です」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidCommandSize {
            get {
                return ResourceManager.GetString("InvalidCommandSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイルの拡張子が間違っています」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidExtension {
            get {
                return ResourceManager.GetString("InvalidExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「不正なGUIDが指定されました」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidGuid {
            get {
                return ResourceManager.GetString("InvalidGuid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「不正な親が指定されました」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidParent {
            get {
                return ResourceManager.GetString("InvalidParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「不正なフローチャートファイルです。プロジェクトファイルは破損しているかバージョンが古い可能性があります」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidProjectFile {
            get {
                return ResourceManager.GetString("InvalidProjectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「不正なデータです」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidXmlData {
            get {
                return ResourceManager.GetString("InvalidXmlData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Left」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Left {
            get {
                return ResourceManager.GetString("Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「なし」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「有効なメモリ領域がありません」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoReachableControlExists {
            get {
                return ResourceManager.GetString("NoReachableControlExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「スタートフラグがありません」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoStartFlag {
            get {
                return ResourceManager.GetString("NoStartFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「実行対象のプログラムが見つかりません」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotFoundPrograms {
            get {
                return ResourceManager.GetString("NotFoundPrograms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロジェクトを読み込んで下さい」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProjectNotLoaded {
            get {
                return ResourceManager.GetString("ProjectNotLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Right」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Right {
            get {
                return ResourceManager.GetString("Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Top」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Top {
            get {
                return ResourceManager.GetString("Top", resourceCulture);
            }
        }
    }
}
