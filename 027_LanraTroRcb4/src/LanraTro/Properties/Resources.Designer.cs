#pragma warning disable 1591

namespace LanraTro.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanraTro.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup の現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        
        internal static string AD0 {
            get {
                return ResourceManager.GetString("AD0", resourceCulture);
            }
        }
        
        internal static string AD1 {
            get {
                return ResourceManager.GetString("AD1", resourceCulture);
            }
        }
        
        internal static string AD10 {
            get {
                return ResourceManager.GetString("AD10", resourceCulture);
            }
        }
        
        internal static string AD2 {
            get {
                return ResourceManager.GetString("AD2", resourceCulture);
            }
        }
        
        internal static string AD3 {
            get {
                return ResourceManager.GetString("AD3", resourceCulture);
            }
        }
        
        internal static string AD4 {
            get {
                return ResourceManager.GetString("AD4", resourceCulture);
            }
        }
        
        internal static string AD5 {
            get {
                return ResourceManager.GetString("AD5", resourceCulture);
            }
        }
        
        internal static string AD6 {
            get {
                return ResourceManager.GetString("AD6", resourceCulture);
            }
        }
        
        internal static string AD7 {
            get {
                return ResourceManager.GetString("AD7", resourceCulture);
            }
        }
        
        internal static string AD8 {
            get {
                return ResourceManager.GetString("AD8", resourceCulture);
            }
        }
        
        internal static string AD9 {
            get {
                return ResourceManager.GetString("AD9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;AlignObjectsBottomHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AlignObjectsBottomHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsBottomHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;AlignObjectsCenteredHorizontalHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AlignObjectsCenteredHorizontalHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsCenteredHorizontalHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;AlignObjectsCenteredVerticalHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AlignObjectsCenteredVerticalHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsCenteredVerticalHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;AlignObjectsLeftHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AlignObjectsLeftHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsLeftHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;AlignObjectsRightHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AlignObjectsRightHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsRightHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;AlignObjectsTopHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AlignObjectsTopHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsTopHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;AudioHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AudioHS {
            get {
                object obj = ResourceManager.GetObject("AudioHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Battery {
            get {
                return ResourceManager.GetString("Battery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;BuilderDialog_AddAll&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BuilderDialog_AddAll {
            get {
                object obj = ResourceManager.GetObject("BuilderDialog_AddAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;BuilderDialog_RemoveAll&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BuilderDialog_RemoveAll {
            get {
                object obj = ResourceManager.GetObject("BuilderDialog_RemoveAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CannotAddButtonData {
            get {
                return ResourceManager.GetString("CannotAddButtonData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Circle16x16&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Circle16x16 {
            get {
                object obj = ResourceManager.GetObject("Circle16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;ColorHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ColorHS {
            get {
                object obj = ResourceManager.GetObject("ColorHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ColumnId {
            get {
                return ResourceManager.GetString("ColumnId", resourceCulture);
            }
        }
        
        internal static string ColumnName {
            get {
                return ResourceManager.GetString("ColumnName", resourceCulture);
            }
        }
        
        internal static string ComPortClosed {
            get {
                return ResourceManager.GetString("ComPortClosed", resourceCulture);
            }
        }
        
        internal static string ComPortIsClosed {
            get {
                return ResourceManager.GetString("ComPortIsClosed", resourceCulture);
            }
        }
        
        internal static string ComPortRecvError {
            get {
                return ResourceManager.GetString("ComPortRecvError", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteControl {
            get {
                return ResourceManager.GetString("ConfirmDeleteControl", resourceCulture);
            }
        }
        
        internal static string ConfirmErase {
            get {
                return ResourceManager.GetString("ConfirmErase", resourceCulture);
            }
        }
        
        internal static string ConfirmLinkDoesNotSaved {
            get {
                return ResourceManager.GetString("ConfirmLinkDoesNotSaved", resourceCulture);
            }
        }
        
        internal static string ConfirmMoveToNeutral {
            get {
                return ResourceManager.GetString("ConfirmMoveToNeutral", resourceCulture);
            }
        }
        
        internal static string ConfirmMultiplexStart {
            get {
                return ResourceManager.GetString("ConfirmMultiplexStart", resourceCulture);
            }
        }
        
        internal static string ConfirmReflectPositionToPeoject {
            get {
                return ResourceManager.GetString("ConfirmReflectPositionToPeoject", resourceCulture);
            }
        }
        
        internal static string ConfirmRestart {
            get {
                return ResourceManager.GetString("ConfirmRestart", resourceCulture);
            }
        }
        
        internal static string ConfirmStartupPosition {
            get {
                return ResourceManager.GetString("ConfirmStartupPosition", resourceCulture);
            }
        }
        
        internal static string Conversion {
            get {
                return ResourceManager.GetString("Conversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;CopyHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CopyHS {
            get {
                object obj = ResourceManager.GetObject("CopyHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Cross16x16&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Cross16x16 {
            get {
                object obj = ResourceManager.GetObject("Cross16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;DataContainer_MoveFirstHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DataContainer_MoveFirstHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_MoveFirstHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;DataContainer_MoveLastHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DataContainer_MoveLastHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_MoveLastHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;DataContainer_MoveNextHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DataContainer_MoveNextHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_MoveNextHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;DeleteHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DeleteHS {
            get {
                object obj = ResourceManager.GetObject("DeleteHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DeviceNotFound {
            get {
                return ResourceManager.GetString("DeviceNotFound", resourceCulture);
            }
        }
        
        internal static string DialogTitleConfirm {
            get {
                return ResourceManager.GetString("DialogTitleConfirm", resourceCulture);
            }
        }
        
        internal static string DialogTitleError {
            get {
                return ResourceManager.GetString("DialogTitleError", resourceCulture);
            }
        }
        
        internal static string DialogTitleInfomation {
            get {
                return ResourceManager.GetString("DialogTitleInfomation", resourceCulture);
            }
        }
        
        internal static string DialogTitleOpen {
            get {
                return ResourceManager.GetString("DialogTitleOpen", resourceCulture);
            }
        }
        
        internal static string DialogTitleSave {
            get {
                return ResourceManager.GetString("DialogTitleSave", resourceCulture);
            }
        }
        
        internal static string DialogTitleTrimMarge {
            get {
                return ResourceManager.GetString("DialogTitleTrimMarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;DoubleLeftArrowHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DoubleLeftArrowHS {
            get {
                object obj = ResourceManager.GetObject("DoubleLeftArrowHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;DoubleRightArrowHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DoubleRightArrowHS {
            get {
                object obj = ResourceManager.GetObject("DoubleRightArrowHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;E&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap E {
            get {
                object obj = ResourceManager.GetObject("E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Edit_UndoHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Edit_UndoHS {
            get {
                object obj = ResourceManager.GetObject("Edit_UndoHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Edit_UndoHS1&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Edit_UndoHS1 {
            get {
                object obj = ResourceManager.GetObject("Edit_UndoHS1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;EditTableHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EditTableHS {
            get {
                object obj = ResourceManager.GetObject("EditTableHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErrorCommunication {
            get {
                return ResourceManager.GetString("ErrorCommunication", resourceCulture);
            }
        }
        
        internal static string ErrorConfigSetToRam {
            get {
                return ResourceManager.GetString("ErrorConfigSetToRam", resourceCulture);
            }
        }
        
        internal static string ErrorLinkType {
            get {
                return ResourceManager.GetString("ErrorLinkType", resourceCulture);
            }
        }
        
        internal static string ErrorLoadFile {
            get {
                return ResourceManager.GetString("ErrorLoadFile", resourceCulture);
            }
        }
        
        internal static string ErrorNoDevice {
            get {
                return ResourceManager.GetString("ErrorNoDevice", resourceCulture);
            }
        }
        
        internal static string ErrorNoProject {
            get {
                return ResourceManager.GetString("ErrorNoProject", resourceCulture);
            }
        }
        
        internal static string ErrorQuitLinkMode {
            get {
                return ResourceManager.GetString("ErrorQuitLinkMode", resourceCulture);
            }
        }
        
        internal static string ErrorSaveFile {
            get {
                return ResourceManager.GetString("ErrorSaveFile", resourceCulture);
            }
        }
        
        internal static string ErrorServoSettingInsufficient {
            get {
                return ResourceManager.GetString("ErrorServoSettingInsufficient", resourceCulture);
            }
        }
        
        internal static string ErrorWrongLinkType {
            get {
                return ResourceManager.GetString("ErrorWrongLinkType", resourceCulture);
            }
        }
        
        internal static string ExceptionCheckSum {
            get {
                return ResourceManager.GetString("ExceptionCheckSum", resourceCulture);
            }
        }
        
        internal static string ExceptionDeviceOutOfReference {
            get {
                return ResourceManager.GetString("ExceptionDeviceOutOfReference", resourceCulture);
            }
        }
        
        internal static string ExceptionInvalidCommand {
            get {
                return ResourceManager.GetString("ExceptionInvalidCommand", resourceCulture);
            }
        }
        
        internal static string ExceptionInvalidDataLength {
            get {
                return ResourceManager.GetString("ExceptionInvalidDataLength", resourceCulture);
            }
        }
        
        internal static string ExceptionOutOfRange {
            get {
                return ResourceManager.GetString("ExceptionOutOfRange", resourceCulture);
            }
        }
        
        internal static string ExceptionRamOutOfReference {
            get {
                return ResourceManager.GetString("ExceptionRamOutOfReference", resourceCulture);
            }
        }
        
        internal static string ExceptionRomOutOfReference {
            get {
                return ResourceManager.GetString("ExceptionRomOutOfReference", resourceCulture);
            }
        }
        
        internal static string ExceptionTypeMissMatch {
            get {
                return ResourceManager.GetString("ExceptionTypeMissMatch", resourceCulture);
            }
        }
        
        internal static string FileFilerLink {
            get {
                return ResourceManager.GetString("FileFilerLink", resourceCulture);
            }
        }
        
        internal static string FileFilerProject {
            get {
                return ResourceManager.GetString("FileFilerProject", resourceCulture);
            }
        }
        
        internal static string FileFilterConvert {
            get {
                return ResourceManager.GetString("FileFilterConvert", resourceCulture);
            }
        }
        
        internal static string FileFilterMotion {
            get {
                return ResourceManager.GetString("FileFilterMotion", resourceCulture);
            }
        }
        
        internal static string FileNewConvert {
            get {
                return ResourceManager.GetString("FileNewConvert", resourceCulture);
            }
        }
        
        internal static string FileNewLink {
            get {
                return ResourceManager.GetString("FileNewLink", resourceCulture);
            }
        }
        
        internal static string FileNoName {
            get {
                return ResourceManager.GetString("FileNoName", resourceCulture);
            }
        }
        
        internal static string FreeMode {
            get {
                return ResourceManager.GetString("FreeMode", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD0Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD0Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD0Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD0Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD10Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD10Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD10Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD10Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD1Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD1Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD1Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD1Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD2Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD2Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD2Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD2Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD3Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD3Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD3Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD3Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD4Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD4Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD4Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD4Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD5Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD5Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD5Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD5Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD6Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD6Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD6Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD6Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD7Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD7Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD7Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD7Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD8Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD8Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD8Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD8Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD9Reference {
            get {
                return ResourceManager.GetString("GetDataMenu_AD9Reference", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_AD9Value {
            get {
                return ResourceManager.GetString("GetDataMenu_AD9Value", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ADR_ID {
            get {
                return ResourceManager.GetString("GetDataMenu_ADR_ID", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ADRAll {
            get {
                return ResourceManager.GetString("GetDataMenu_ADRAll", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ADReferenceAll {
            get {
                return ResourceManager.GetString("GetDataMenu_ADReferenceAll", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ADV_All {
            get {
                return ResourceManager.GetString("GetDataMenu_ADV_All", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ADV_ID {
            get {
                return ResourceManager.GetString("GetDataMenu_ADV_ID", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ADValueAll {
            get {
                return ResourceManager.GetString("GetDataMenu_ADValueAll", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS0_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS0_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS0_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS0_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS1_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS1_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS1_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS1_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS10_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS10_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS10_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS10_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS11_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS11_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS11_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS11_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS12_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS12_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS12_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS12_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS13_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS13_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS13_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS13_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS14_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS14_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS14_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS14_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS15_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS15_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS15_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS15_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS16_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS16_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS16_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS16_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS17_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS17_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS17_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS17_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS18_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS18_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS18_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS18_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS19_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS19_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS19_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS19_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS2_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS2_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS2_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS2_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS20_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS20_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS20_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS20_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS21_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS21_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS21_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS21_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS22_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS22_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS22_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS22_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS23_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS23_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS23_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS23_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS24_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS24_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS24_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS24_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS25_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS25_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS25_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS25_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS26_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS26_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS26_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS26_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS27_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS27_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS27_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS27_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS28_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS28_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS28_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS28_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS29_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS29_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS29_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS29_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS3_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS3_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS3_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS3_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS30_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS30_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS30_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS30_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS31_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS31_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS31_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS31_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS32_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS32_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS32_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS32_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS33_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS33_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS33_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS33_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS34_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS34_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS34_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS34_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS35_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS35_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS35_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS35_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS4_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS4_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS4_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS4_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS5_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS5_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS5_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS5_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS6_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS6_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS6_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS6_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS7_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS7_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS7_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS7_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS8_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS8_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS8_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS8_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS9_Position {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS9_Position", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_ICS9_Trim {
            get {
                return ResourceManager.GetString("GetDataMenu_ICS9_Trim", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO0 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO0", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO1 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO1", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO10 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO10", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO2 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO2", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO3 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO3", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO4 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO4", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO5 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO5", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO6 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO6", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO7 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO7", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO8 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO8", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIO9 {
            get {
                return ResourceManager.GetString("GetDataMenu_PIO9", resourceCulture);
            }
        }
        
        internal static string GetDataMenu_PIOAll {
            get {
                return ResourceManager.GetString("GetDataMenu_PIOAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;GoLtrHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap GoLtrHS {
            get {
                object obj = ResourceManager.GetObject("GoLtrHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;GoRtlHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap GoRtlHS {
            get {
                object obj = ResourceManager.GetObject("GoRtlHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GroupArm {
            get {
                return ResourceManager.GetString("GroupArm", resourceCulture);
            }
        }
        
        internal static string GroupBody {
            get {
                return ResourceManager.GetString("GroupBody", resourceCulture);
            }
        }
        
        internal static string GroupExt {
            get {
                return ResourceManager.GetString("GroupExt", resourceCulture);
            }
        }
        
        internal static string GroupLeg {
            get {
                return ResourceManager.GetString("GroupLeg", resourceCulture);
            }
        }
        
        internal static string HeadPitch {
            get {
                return ResourceManager.GetString("HeadPitch", resourceCulture);
            }
        }
        
        internal static string HeadRoll {
            get {
                return ResourceManager.GetString("HeadRoll", resourceCulture);
            }
        }
        
        internal static string HeadYaw {
            get {
                return ResourceManager.GetString("HeadYaw", resourceCulture);
            }
        }
        
        internal static string HomePositionNotRecorded {
            get {
                return ResourceManager.GetString("HomePositionNotRecorded", resourceCulture);
            }
        }
        
        internal static string HomePositionSaveDone {
            get {
                return ResourceManager.GetString("HomePositionSaveDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;HTMLSubmitHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap HTMLSubmitHS {
            get {
                object obj = ResourceManager.GetObject("HTMLSubmitHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ImageFilter {
            get {
                return ResourceManager.GetString("ImageFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Input&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Input {
            get {
                object obj = ResourceManager.GetObject("Input", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InvalidConfigData {
            get {
                return ResourceManager.GetString("InvalidConfigData", resourceCulture);
            }
        }
        
        internal static string InvalidConvertFile {
            get {
                return ResourceManager.GetString("InvalidConvertFile", resourceCulture);
            }
        }
        
        internal static string InvalidLinkFile {
            get {
                return ResourceManager.GetString("InvalidLinkFile", resourceCulture);
            }
        }
        
        internal static string InvalidProgramCode {
            get {
                return ResourceManager.GetString("InvalidProgramCode", resourceCulture);
            }
        }
        
        internal static string InvalidProjectFile {
            get {
                return ResourceManager.GetString("InvalidProjectFile", resourceCulture);
            }
        }
        
        internal static string InvalidSelectedCount {
            get {
                return ResourceManager.GetString("InvalidSelectedCount", resourceCulture);
            }
        }
        
        internal static string InvalidTrimFile {
            get {
                return ResourceManager.GetString("InvalidTrimFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;KHR3HV&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap KHR3HV {
            get {
                object obj = ResourceManager.GetObject("KHR3HV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;KHR3HV_22&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap KHR3HV_22 {
            get {
                object obj = ResourceManager.GetObject("KHR3HV_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string KRI3 {
            get {
                return ResourceManager.GetString("KRI3", resourceCulture);
            }
        }
        
        internal static string LabelDivideToFrom {
            get {
                return ResourceManager.GetString("LabelDivideToFrom", resourceCulture);
            }
        }
        
        internal static string LeftAnklePitch {
            get {
                return ResourceManager.GetString("LeftAnklePitch", resourceCulture);
            }
        }
        
        internal static string LeftAnkleRoll {
            get {
                return ResourceManager.GetString("LeftAnkleRoll", resourceCulture);
            }
        }
        
        internal static string LeftAnkleYaw {
            get {
                return ResourceManager.GetString("LeftAnkleYaw", resourceCulture);
            }
        }
        
        internal static string LeftArmYaw {
            get {
                return ResourceManager.GetString("LeftArmYaw", resourceCulture);
            }
        }
        
        internal static string LeftElbow {
            get {
                return ResourceManager.GetString("LeftElbow", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint1 {
            get {
                return ResourceManager.GetString("LeftExtJoint1", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint2 {
            get {
                return ResourceManager.GetString("LeftExtJoint2", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint3 {
            get {
                return ResourceManager.GetString("LeftExtJoint3", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint4 {
            get {
                return ResourceManager.GetString("LeftExtJoint4", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint5 {
            get {
                return ResourceManager.GetString("LeftExtJoint5", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint6 {
            get {
                return ResourceManager.GetString("LeftExtJoint6", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint7 {
            get {
                return ResourceManager.GetString("LeftExtJoint7", resourceCulture);
            }
        }
        
        internal static string LeftExtJoint8 {
            get {
                return ResourceManager.GetString("LeftExtJoint8", resourceCulture);
            }
        }
        
        internal static string LeftHipPitch {
            get {
                return ResourceManager.GetString("LeftHipPitch", resourceCulture);
            }
        }
        
        internal static string LeftHipRoll {
            get {
                return ResourceManager.GetString("LeftHipRoll", resourceCulture);
            }
        }
        
        internal static string LeftHipYaw {
            get {
                return ResourceManager.GetString("LeftHipYaw", resourceCulture);
            }
        }
        
        internal static string LeftKnee {
            get {
                return ResourceManager.GetString("LeftKnee", resourceCulture);
            }
        }
        
        internal static string LeftShoulderPitch {
            get {
                return ResourceManager.GetString("LeftShoulderPitch", resourceCulture);
            }
        }
        
        internal static string LeftShoulderRoll {
            get {
                return ResourceManager.GetString("LeftShoulderRoll", resourceCulture);
            }
        }
        
        internal static string LeftShoulderYaw {
            get {
                return ResourceManager.GetString("LeftShoulderYaw", resourceCulture);
            }
        }
        
        internal static string LeftWristPitch {
            get {
                return ResourceManager.GetString("LeftWristPitch", resourceCulture);
            }
        }
        
        internal static string LeftWristRoll {
            get {
                return ResourceManager.GetString("LeftWristRoll", resourceCulture);
            }
        }
        
        internal static string LeftWristYaw {
            get {
                return ResourceManager.GetString("LeftWristYaw", resourceCulture);
            }
        }
        
        internal static string Link {
            get {
                return ResourceManager.GetString("Link", resourceCulture);
            }
        }
        
        internal static string MoveMode {
            get {
                return ResourceManager.GetString("MoveMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;N&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap N {
            get {
                object obj = ResourceManager.GetObject("N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;NavBack&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NavBack {
            get {
                object obj = ResourceManager.GetObject("NavBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;NavForward&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NavForward {
            get {
                object obj = ResourceManager.GetObject("NavForward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;NewDocumentHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NewDocumentHS {
            get {
                object obj = ResourceManager.GetObject("NewDocumentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NewFile {
            get {
                return ResourceManager.GetString("NewFile", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NowConverting {
            get {
                return ResourceManager.GetString("NowConverting", resourceCulture);
            }
        }
        
        internal static string NowFormatting {
            get {
                return ResourceManager.GetString("NowFormatting", resourceCulture);
            }
        }
        
        internal static string OFF {
            get {
                return ResourceManager.GetString("OFF", resourceCulture);
            }
        }
        
        internal static string ON {
            get {
                return ResourceManager.GetString("ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;openHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap openHS {
            get {
                object obj = ResourceManager.GetObject("openHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;OpenSelectedItemHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap OpenSelectedItemHS {
            get {
                object obj = ResourceManager.GetObject("OpenSelectedItemHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OptAddition {
            get {
                return ResourceManager.GetString("OptAddition", resourceCulture);
            }
        }
        
        internal static string OptCopyTo {
            get {
                return ResourceManager.GetString("OptCopyTo", resourceCulture);
            }
        }
        
        internal static string OptExchange {
            get {
                return ResourceManager.GetString("OptExchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;OptionsHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap OptionsHS {
            get {
                object obj = ResourceManager.GetObject("OptionsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OptMirror {
            get {
                return ResourceManager.GetString("OptMirror", resourceCulture);
            }
        }
        
        internal static string OptMultiplication {
            get {
                return ResourceManager.GetString("OptMultiplication", resourceCulture);
            }
        }
        
        internal static string OptParameter {
            get {
                return ResourceManager.GetString("OptParameter", resourceCulture);
            }
        }
        
        internal static string OptReadFrom {
            get {
                return ResourceManager.GetString("OptReadFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;OrganizerHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap OrganizerHS {
            get {
                object obj = ResourceManager.GetObject("OrganizerHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Output&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Output {
            get {
                object obj = ResourceManager.GetObject("Output", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;PasteHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PasteHS {
            get {
                object obj = ResourceManager.GetObject("PasteHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;PauseHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PauseHS {
            get {
                object obj = ResourceManager.GetObject("PauseHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;PauseRecorderHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PauseRecorderHS {
            get {
                object obj = ResourceManager.GetObject("PauseRecorderHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;POS_MINI&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap POS_MINI {
            get {
                object obj = ResourceManager.GetObject("POS_MINI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PositionMode {
            get {
                return ResourceManager.GetString("PositionMode", resourceCulture);
            }
        }
        
        internal static string ProjectDefaultExt {
            get {
                return ResourceManager.GetString("ProjectDefaultExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;RecordHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap RecordHS {
            get {
                object obj = ResourceManager.GetObject("RecordHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;repair&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap repair {
            get {
                object obj = ResourceManager.GetObject("repair", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;RepeatHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap RepeatHS {
            get {
                object obj = ResourceManager.GetObject("RepeatHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RightAnklePitch {
            get {
                return ResourceManager.GetString("RightAnklePitch", resourceCulture);
            }
        }
        
        internal static string RightAnkleRoll {
            get {
                return ResourceManager.GetString("RightAnkleRoll", resourceCulture);
            }
        }
        
        internal static string RightAnkleYaw {
            get {
                return ResourceManager.GetString("RightAnkleYaw", resourceCulture);
            }
        }
        
        internal static string RightArmYaw {
            get {
                return ResourceManager.GetString("RightArmYaw", resourceCulture);
            }
        }
        
        internal static string RightElbow {
            get {
                return ResourceManager.GetString("RightElbow", resourceCulture);
            }
        }
        
        internal static string RightExtJoint1 {
            get {
                return ResourceManager.GetString("RightExtJoint1", resourceCulture);
            }
        }
        
        internal static string RightExtJoint2 {
            get {
                return ResourceManager.GetString("RightExtJoint2", resourceCulture);
            }
        }
        
        internal static string RightExtJoint3 {
            get {
                return ResourceManager.GetString("RightExtJoint3", resourceCulture);
            }
        }
        
        internal static string RightExtJoint4 {
            get {
                return ResourceManager.GetString("RightExtJoint4", resourceCulture);
            }
        }
        
        internal static string RightExtJoint5 {
            get {
                return ResourceManager.GetString("RightExtJoint5", resourceCulture);
            }
        }
        
        internal static string RightExtJoint6 {
            get {
                return ResourceManager.GetString("RightExtJoint6", resourceCulture);
            }
        }
        
        internal static string RightExtJoint7 {
            get {
                return ResourceManager.GetString("RightExtJoint7", resourceCulture);
            }
        }
        
        internal static string RightExtJoint8 {
            get {
                return ResourceManager.GetString("RightExtJoint8", resourceCulture);
            }
        }
        
        internal static string RightHipPitch {
            get {
                return ResourceManager.GetString("RightHipPitch", resourceCulture);
            }
        }
        
        internal static string RightHipRoll {
            get {
                return ResourceManager.GetString("RightHipRoll", resourceCulture);
            }
        }
        
        internal static string RightHipYaw {
            get {
                return ResourceManager.GetString("RightHipYaw", resourceCulture);
            }
        }
        
        internal static string RightKnee {
            get {
                return ResourceManager.GetString("RightKnee", resourceCulture);
            }
        }
        
        internal static string RightShoulderPitch {
            get {
                return ResourceManager.GetString("RightShoulderPitch", resourceCulture);
            }
        }
        
        internal static string RightShoulderRoll {
            get {
                return ResourceManager.GetString("RightShoulderRoll", resourceCulture);
            }
        }
        
        internal static string RightShoulderYaw {
            get {
                return ResourceManager.GetString("RightShoulderYaw", resourceCulture);
            }
        }
        
        internal static string RightWristPitch {
            get {
                return ResourceManager.GetString("RightWristPitch", resourceCulture);
            }
        }
        
        internal static string RightWristRoll {
            get {
                return ResourceManager.GetString("RightWristRoll", resourceCulture);
            }
        }
        
        internal static string RightWristYaw {
            get {
                return ResourceManager.GetString("RightWristYaw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;RulerHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap RulerHS {
            get {
                object obj = ResourceManager.GetObject("RulerHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RunEEPROM {
            get {
                return ResourceManager.GetString("RunEEPROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;S&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap S {
            get {
                object obj = ResourceManager.GetObject("S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;saveHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap saveHS {
            get {
                object obj = ResourceManager.GetObject("saveHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SioStartNext {
            get {
                return ResourceManager.GetString("SioStartNext", resourceCulture);
            }
        }
        
        internal static string SpeedMode {
            get {
                return ResourceManager.GetString("SpeedMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Square16x16&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Square16x16 {
            get {
                object obj = ResourceManager.GetObject("Square16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StatusLINK {
            get {
                return ResourceManager.GetString("StatusLINK", resourceCulture);
            }
        }
        
        internal static string StatusParameter {
            get {
                return ResourceManager.GetString("StatusParameter", resourceCulture);
            }
        }
        
        internal static string StopEEPROM {
            get {
                return ResourceManager.GetString("StopEEPROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;StopHS&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StopHS {
            get {
                object obj = ResourceManager.GetObject("StopHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StretchMode {
            get {
                return ResourceManager.GetString("StretchMode", resourceCulture);
            }
        }
        
        internal static string TagFix {
            get {
                return ResourceManager.GetString("TagFix", resourceCulture);
            }
        }
        
        internal static string TeachMode {
            get {
                return ResourceManager.GetString("TeachMode", resourceCulture);
            }
        }
        
        internal static string Timer0 {
            get {
                return ResourceManager.GetString("Timer0", resourceCulture);
            }
        }
        
        internal static string Timer1 {
            get {
                return ResourceManager.GetString("Timer1", resourceCulture);
            }
        }
        
        internal static string Timer2 {
            get {
                return ResourceManager.GetString("Timer2", resourceCulture);
            }
        }
        
        internal static string Timer3 {
            get {
                return ResourceManager.GetString("Timer3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;Triangle16x16&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle16x16 {
            get {
                object obj = ResourceManager.GetObject("Triangle16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UnknownItem {
            get {
                return ResourceManager.GetString("UnknownItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;VSProject_reference&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VSProject_reference {
            get {
                object obj = ResourceManager.GetObject("VSProject_reference", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ((System.Drawing.Bitmap)(resources.GetObject(&quot;W&quot;))) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap W {
            get {
                object obj = ResourceManager.GetObject("W", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WaistPitch {
            get {
                return ResourceManager.GetString("WaistPitch", resourceCulture);
            }
        }
        
        internal static string WaistRoll {
            get {
                return ResourceManager.GetString("WaistRoll", resourceCulture);
            }
        }
        
        internal static string WaistYaw {
            get {
                return ResourceManager.GetString("WaistYaw", resourceCulture);
            }
        }
        
        internal static string WarningDataOverlaped {
            get {
                return ResourceManager.GetString("WarningDataOverlaped", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
