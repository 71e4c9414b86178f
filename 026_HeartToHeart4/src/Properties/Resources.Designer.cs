namespace HeartToHeart4.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HeartToHeart4.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対してオーバーライドします。
        ///   このプロパティは、厳密に型指定されたこのリソース クラスを使用して、すべてのリソース参照の現在のスレッドのカルチャをオーバーライドするために使用されます。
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
        
        internal static string AboutBoxVersionLabel {
            get {
                return ResourceManager.GetString("AboutBoxVersionLabel", resourceCulture);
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
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap AddTableHS {
            get {
                object obj = ResourceManager.GetObject("AddTableHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsBottomHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsBottomHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsCenteredHorizontalHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsCenteredHorizontalHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsCenteredVerticalHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsCenteredVerticalHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsLeftHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsLeftHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsRightHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsRightHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AlignObjectsTopHS {
            get {
                object obj = ResourceManager.GetObject("AlignObjectsTopHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AnalogSensor {
            get {
                return ResourceManager.GetString("AnalogSensor", resourceCulture);
            }
        }
        
        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        internal static string ApplicationQuit {
            get {
                return ResourceManager.GetString("ApplicationQuit", resourceCulture);
            }
        }
        
        internal static string BaudRateChanged {
            get {
                return ResourceManager.GetString("BaudRateChanged", resourceCulture);
            }
        }
        
        internal static string BR_HighSpeed {
            get {
                return ResourceManager.GetString("BR_HighSpeed", resourceCulture);
            }
        }
        
        internal static string BR_NormalSpeed {
            get {
                return ResourceManager.GetString("BR_NormalSpeed", resourceCulture);
            }
        }
        
        internal static string BR_SlowSpeed {
            get {
                return ResourceManager.GetString("BR_SlowSpeed", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap BranchHS {
            get {
                object obj = ResourceManager.GetObject("BranchHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ButtonData {
            get {
                return ResourceManager.GetString("ButtonData", resourceCulture);
            }
        }
        
        internal static string CannnotRegistSameButton {
            get {
                return ResourceManager.GetString("CannnotRegistSameButton", resourceCulture);
            }
        }
        
        internal static string CannotAccess {
            get {
                return ResourceManager.GetString("CannotAccess", resourceCulture);
            }
        }
        
        internal static string CannotAddButtonData {
            get {
                return ResourceManager.GetString("CannotAddButtonData", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CascadeWindowsHS {
            get {
                object obj = ResourceManager.GetObject("CascadeWindowsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Categoly {
            get {
                return ResourceManager.GetString("Categoly", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxHS {
            get {
                object obj = ResourceManager.GetObject("CheckBoxHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckGrammarHS {
            get {
                object obj = ResourceManager.GetObject("CheckGrammarHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CheckSpellingHS {
            get {
                object obj = ResourceManager.GetObject("CheckSpellingHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Circle16x162 {
            get {
                object obj = ResourceManager.GetObject("Circle16x162", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Color_fontHS {
            get {
                object obj = ResourceManager.GetObject("Color_fontHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ColorHS {
            get {
                object obj = ResourceManager.GetObject("ColorHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ComPortCannotAccess {
            get {
                return ResourceManager.GetString("ComPortCannotAccess", resourceCulture);
            }
        }
        
        internal static string ComPortClose {
            get {
                return ResourceManager.GetString("ComPortClose", resourceCulture);
            }
        }
        
        internal static string ComPortClosed {
            get {
                return ResourceManager.GetString("ComPortClosed", resourceCulture);
            }
        }
        
        internal static string ComPortClosing {
            get {
                return ResourceManager.GetString("ComPortClosing", resourceCulture);
            }
        }
        
        internal static string ComPortOpen {
            get {
                return ResourceManager.GetString("ComPortOpen", resourceCulture);
            }
        }
        
        internal static string ComPortRecvError {
            get {
                return ResourceManager.GetString("ComPortRecvError", resourceCulture);
            }
        }
        
        internal static string ConfirmBlockErase {
            get {
                return ResourceManager.GetString("ConfirmBlockErase", resourceCulture);
            }
        }
        
        internal static string ConfirmChangeProjectRoot {
            get {
                return ResourceManager.GetString("ConfirmChangeProjectRoot", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteButtonData {
            get {
                return ResourceManager.GetString("ConfirmDeleteButtonData", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteDirectory {
            get {
                return ResourceManager.GetString("ConfirmDeleteDirectory", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteFile {
            get {
                return ResourceManager.GetString("ConfirmDeleteFile", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteSelectedButtonData {
            get {
                return ResourceManager.GetString("ConfirmDeleteSelectedButtonData", resourceCulture);
            }
        }
        
        internal static string ConfirmErase {
            get {
                return ResourceManager.GetString("ConfirmErase", resourceCulture);
            }
        }
        
        internal static string ConfirmIsSynchronized {
            get {
                return ResourceManager.GetString("ConfirmIsSynchronized", resourceCulture);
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
        
        internal static string ConfirmOutOfMotionArea {
            get {
                return ResourceManager.GetString("ConfirmOutOfMotionArea", resourceCulture);
            }
        }
        
        internal static string ConfirmOverwriteTrimData {
            get {
                return ResourceManager.GetString("ConfirmOverwriteTrimData", resourceCulture);
            }
        }
        
        internal static string ConfirmOverwriting {
            get {
                return ResourceManager.GetString("ConfirmOverwriting", resourceCulture);
            }
        }
        
        internal static string ConfirmRearrageMotionArea {
            get {
                return ResourceManager.GetString("ConfirmRearrageMotionArea", resourceCulture);
            }
        }
        
        internal static string ConfirmRearrangeMotionAreaDone {
            get {
                return ResourceManager.GetString("ConfirmRearrangeMotionAreaDone", resourceCulture);
            }
        }
        
        internal static string ConfirmRearrangeMotionDateCount {
            get {
                return ResourceManager.GetString("ConfirmRearrangeMotionDateCount", resourceCulture);
            }
        }
        
        internal static string ConfirmReboot {
            get {
                return ResourceManager.GetString("ConfirmReboot", resourceCulture);
            }
        }
        
        internal static string ConfirmReflectServoDataToPeoject {
            get {
                return ResourceManager.GetString("ConfirmReflectServoDataToPeoject", resourceCulture);
            }
        }
        
        internal static string ConfirmRenameControls {
            get {
                return ResourceManager.GetString("ConfirmRenameControls", resourceCulture);
            }
        }
        
        internal static string ConfirmRestart {
            get {
                return ResourceManager.GetString("ConfirmRestart", resourceCulture);
            }
        }
        
        internal static string ConfirmSaveMotionWhenClose {
            get {
                return ResourceManager.GetString("ConfirmSaveMotionWhenClose", resourceCulture);
            }
        }
        
        internal static string ConfirmSaveProject {
            get {
                return ResourceManager.GetString("ConfirmSaveProject", resourceCulture);
            }
        }
        
        internal static string ConfirmSaveProjectWithClosing {
            get {
                return ResourceManager.GetString("ConfirmSaveProjectWithClosing", resourceCulture);
            }
        }
        
        internal static string ConfirmSelectActiveContent {
            get {
                return ResourceManager.GetString("ConfirmSelectActiveContent", resourceCulture);
            }
        }
        
        internal static string ConfirmUnReachableControl {
            get {
                return ResourceManager.GetString("ConfirmUnReachableControl", resourceCulture);
            }
        }
        
        internal static string ConfirmWriteButtonDataToRom {
            get {
                return ResourceManager.GetString("ConfirmWriteButtonDataToRom", resourceCulture);
            }
        }
        
        internal static string ConfirmWriteMotion {
            get {
                return ResourceManager.GetString("ConfirmWriteMotion", resourceCulture);
            }
        }
        
        internal static string ConfirmWriteProject {
            get {
                return ResourceManager.GetString("ConfirmWriteProject", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ConflictHS {
            get {
                object obj = ResourceManager.GetObject("ConflictHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string ControlBlock {
            get {
                return ResourceManager.GetString("ControlBlock", resourceCulture);
            }
        }
        
        internal static string ControlCode {
            get {
                return ResourceManager.GetString("ControlCode", resourceCulture);
            }
        }
        
        internal static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CopyHS {
            get {
                object obj = ResourceManager.GetObject("CopyHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Cross16x162 {
            get {
                object obj = ResourceManager.GetObject("Cross16x162", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Cut {
            get {
                return ResourceManager.GetString("Cut", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CutHS {
            get {
                object obj = ResourceManager.GetObject("CutHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataContainer_MoveLastHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_MoveLastHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataContainer_MoveNextHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_MoveNextHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataContainer_SelDataPlayHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_SelDataPlayHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap DeleteHS {
            get {
                object obj = ResourceManager.GetObject("DeleteHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string DeviceNotFound {
            get {
                return ResourceManager.GetString("DeviceNotFound", resourceCulture);
            }
        }
        
        internal static string DialogTitleAboutBox {
            get {
                return ResourceManager.GetString("DialogTitleAboutBox", resourceCulture);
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
        
        internal static string DialogTitleLoadFile {
            get {
                return ResourceManager.GetString("DialogTitleLoadFile", resourceCulture);
            }
        }
        
        internal static string DialogTitleSaveFile {
            get {
                return ResourceManager.GetString("DialogTitleSaveFile", resourceCulture);
            }
        }
        
        internal static string DialogTitleWarning {
            get {
                return ResourceManager.GetString("DialogTitleWarning", resourceCulture);
            }
        }
        
        internal static string DialogTitleWriteProject {
            get {
                return ResourceManager.GetString("DialogTitleWriteProject", resourceCulture);
            }
        }
        
        internal static string DigitalSensor {
            get {
                return ResourceManager.GetString("DigitalSensor", resourceCulture);
            }
        }
        
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        internal static string DisplayRate {
            get {
                return ResourceManager.GetString("DisplayRate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap DocumentHS {
            get {
                object obj = ResourceManager.GetObject("DocumentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DoesChangeExt {
            get {
                return ResourceManager.GetString("DoesChangeExt", resourceCulture);
            }
        }
        
        internal static string DoesChangeProject {
            get {
                return ResourceManager.GetString("DoesChangeProject", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap E {
            get {
                object obj = ResourceManager.GetObject("E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Edit_RedoHS {
            get {
                object obj = ResourceManager.GetObject("Edit_RedoHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Edit_UndoHS {
            get {
                object obj = ResourceManager.GetObject("Edit_UndoHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditTableHS {
            get {
                object obj = ResourceManager.GetObject("EditTableHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorCannotGetJoystickState {
            get {
                return ResourceManager.GetString("ErrorCannotGetJoystickState", resourceCulture);
            }
        }
        
        internal static string ErrorControlsNotConnected {
            get {
                return ResourceManager.GetString("ErrorControlsNotConnected", resourceCulture);
            }
        }
        
        internal static string ErrorConvertControlNotSelected {
            get {
                return ResourceManager.GetString("ErrorConvertControlNotSelected", resourceCulture);
            }
        }
        
        internal static string ErrorCritical {
            get {
                return ResourceManager.GetString("ErrorCritical", resourceCulture);
            }
        }
        
        internal static string ErrorFaildToReceiveData {
            get {
                return ResourceManager.GetString("ErrorFaildToReceiveData", resourceCulture);
            }
        }
        
        internal static string ErrorFileExsists {
            get {
                return ResourceManager.GetString("ErrorFileExsists", resourceCulture);
            }
        }
        
        internal static string ErrorInhibitChar {
            get {
                return ResourceManager.GetString("ErrorInhibitChar", resourceCulture);
            }
        }
        
        internal static string ErrorInvalidBaudrate {
            get {
                return ResourceManager.GetString("ErrorInvalidBaudrate", resourceCulture);
            }
        }
        
        internal static string ErrorInvalidName {
            get {
                return ResourceManager.GetString("ErrorInvalidName", resourceCulture);
            }
        }
        
        internal static string ErrorLoadFile {
            get {
                return ResourceManager.GetString("ErrorLoadFile", resourceCulture);
            }
        }
        
        internal static string ErrorMultipleRunApplication {
            get {
                return ResourceManager.GetString("ErrorMultipleRunApplication", resourceCulture);
            }
        }
        
        internal static string ErrorOccured {
            get {
                return ResourceManager.GetString("ErrorOccured", resourceCulture);
            }
        }
        
        internal static string ErrorPlethoraOfMotionDataCount {
            get {
                return ResourceManager.GetString("ErrorPlethoraOfMotionDataCount", resourceCulture);
            }
        }
        
        internal static string ErrorSaveFile {
            get {
                return ResourceManager.GetString("ErrorSaveFile", resourceCulture);
            }
        }
        
        internal static string ErrorSelectedControlNotMatch {
            get {
                return ResourceManager.GetString("ErrorSelectedControlNotMatch", resourceCulture);
            }
        }
        
        internal static string ErrorServoSettingInsufficient {
            get {
                return ResourceManager.GetString("ErrorServoSettingInsufficient", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap eventlogError {
            get {
                object obj = ResourceManager.GetObject("eventlogError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eventlogInfo {
            get {
                object obj = ResourceManager.GetObject("eventlogInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eventlogWarn {
            get {
                object obj = ResourceManager.GetObject("eventlogWarn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExitConfirm {
            get {
                return ResourceManager.GetString("ExitConfirm", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ExpandSpaceHS {
            get {
                object obj = ResourceManager.GetObject("ExpandSpaceHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExpandSpaceVHS {
            get {
                object obj = ResourceManager.GetObject("ExpandSpaceVHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExtProject {
            get {
                return ResourceManager.GetString("ExtProject", resourceCulture);
            }
        }
        
        internal static string File_Config {
            get {
                return ResourceManager.GetString("File_Config", resourceCulture);
            }
        }
        
        internal static string File_KrcShortcutKey {
            get {
                return ResourceManager.GetString("File_KrcShortcutKey", resourceCulture);
            }
        }
        
        internal static string File_Layout {
            get {
                return ResourceManager.GetString("File_Layout", resourceCulture);
            }
        }
        
        internal static string FileDeleteFromList {
            get {
                return ResourceManager.GetString("FileDeleteFromList", resourceCulture);
            }
        }
        
        internal static string FileDuplicatePrefix {
            get {
                return ResourceManager.GetString("FileDuplicatePrefix", resourceCulture);
            }
        }
        
        internal static string FileExists {
            get {
                return ResourceManager.GetString("FileExists", resourceCulture);
            }
        }
        
        internal static string FileExtConvert {
            get {
                return ResourceManager.GetString("FileExtConvert", resourceCulture);
            }
        }
        
        internal static string FileExtCsv {
            get {
                return ResourceManager.GetString("FileExtCsv", resourceCulture);
            }
        }
        
        internal static string FileExtLink {
            get {
                return ResourceManager.GetString("FileExtLink", resourceCulture);
            }
        }
        
        internal static string FileExtLog {
            get {
                return ResourceManager.GetString("FileExtLog", resourceCulture);
            }
        }
        
        internal static string FileExtMotion {
            get {
                return ResourceManager.GetString("FileExtMotion", resourceCulture);
            }
        }
        
        internal static string FileExtMotionXml {
            get {
                return ResourceManager.GetString("FileExtMotionXml", resourceCulture);
            }
        }
        
        internal static string FileExtProject {
            get {
                return ResourceManager.GetString("FileExtProject", resourceCulture);
            }
        }
        
        internal static string FileExtTrim {
            get {
                return ResourceManager.GetString("FileExtTrim", resourceCulture);
            }
        }
        
        internal static string FileExtXml {
            get {
                return ResourceManager.GetString("FileExtXml", resourceCulture);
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
        
        internal static string FileFilterCsv {
            get {
                return ResourceManager.GetString("FileFilterCsv", resourceCulture);
            }
        }
        
        internal static string FileFilterImage {
            get {
                return ResourceManager.GetString("FileFilterImage", resourceCulture);
            }
        }
        
        internal static string FileFilterLink {
            get {
                return ResourceManager.GetString("FileFilterLink", resourceCulture);
            }
        }
        
        internal static string FileFilterLog {
            get {
                return ResourceManager.GetString("FileFilterLog", resourceCulture);
            }
        }
        
        internal static string FileFilterMotion {
            get {
                return ResourceManager.GetString("FileFilterMotion", resourceCulture);
            }
        }
        
        internal static string FileFilterShortcutKey {
            get {
                return ResourceManager.GetString("FileFilterShortcutKey", resourceCulture);
            }
        }
        
        internal static string FileFilterTrim {
            get {
                return ResourceManager.GetString("FileFilterTrim", resourceCulture);
            }
        }
        
        internal static string FileFilterXml {
            get {
                return ResourceManager.GetString("FileFilterXml", resourceCulture);
            }
        }
        
        internal static string FileLoaded {
            get {
                return ResourceManager.GetString("FileLoaded", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string FileRename {
            get {
                return ResourceManager.GetString("FileRename", resourceCulture);
            }
        }
        
        internal static string FileRenewOpen {
            get {
                return ResourceManager.GetString("FileRenewOpen", resourceCulture);
            }
        }
        
        internal static string FileSaved {
            get {
                return ResourceManager.GetString("FileSaved", resourceCulture);
            }
        }
        
        internal static string FileTxtFilter {
            get {
                return ResourceManager.GetString("FileTxtFilter", resourceCulture);
            }
        }
        
        internal static string FileXmlFilter {
            get {
                return ResourceManager.GetString("FileXmlFilter", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Flag_redHS {
            get {
                object obj = ResourceManager.GetObject("Flag_redHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FlagPlayHS {
            get {
                object obj = ResourceManager.GetObject("FlagPlayHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FlipHorizontalHS {
            get {
                object obj = ResourceManager.GetObject("FlipHorizontalHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Folder_Icons {
            get {
                return ResourceManager.GetString("Folder_Icons", resourceCulture);
            }
        }
        
        internal static string Folder_Log {
            get {
                return ResourceManager.GetString("Folder_Log", resourceCulture);
            }
        }
        
        internal static string Folder_Manual {
            get {
                return ResourceManager.GetString("Folder_Manual", resourceCulture);
            }
        }
        
        internal static string Folder_Motions {
            get {
                return ResourceManager.GetString("Folder_Motions", resourceCulture);
            }
        }
        
        internal static string Folder_Projects {
            get {
                return ResourceManager.GetString("Folder_Projects", resourceCulture);
            }
        }
        
        internal static string Folder_ToolBox {
            get {
                return ResourceManager.GetString("Folder_ToolBox", resourceCulture);
            }
        }
        
        internal static string FolderExists {
            get {
                return ResourceManager.GetString("FolderExists", resourceCulture);
            }
        }
        
        internal static string FolderNotExists {
            get {
                return ResourceManager.GetString("FolderNotExists", resourceCulture);
            }
        }
        
        internal static string FolderRename {
            get {
                return ResourceManager.GetString("FolderRename", resourceCulture);
            }
        }
        
        internal static string FolderUnKnown {
            get {
                return ResourceManager.GetString("FolderUnKnown", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap FontHS {
            get {
                object obj = ResourceManager.GetObject("FontHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        internal static string FormatDone {
            get {
                return ResourceManager.GetString("FormatDone", resourceCulture);
            }
        }
        
        internal static string GetProjectRoot {
            get {
                return ResourceManager.GetString("GetProjectRoot", resourceCulture);
            }
        }
        
        internal static string GridSize {
            get {
                return ResourceManager.GetString("GridSize", resourceCulture);
            }
        }
        
        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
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
        
        internal static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HelpFileHeader {
            get {
                return ResourceManager.GetString("HelpFileHeader", resourceCulture);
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
        
        internal static System.Drawing.Icon HTH4icon {
            get {
                object obj = ResourceManager.GetObject("HTH4icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HTMLSubmitHS {
            get {
                object obj = ResourceManager.GetObject("HTMLSubmitHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        internal static string ImagePropertyDescription {
            get {
                return ResourceManager.GetString("ImagePropertyDescription", resourceCulture);
            }
        }
        
        internal static string ImagePropertyDisplayName {
            get {
                return ResourceManager.GetString("ImagePropertyDisplayName", resourceCulture);
            }
        }
        
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        internal static string InvalidControlPair {
            get {
                return ResourceManager.GetString("InvalidControlPair", resourceCulture);
            }
        }
        
        internal static string InvalidDllFile {
            get {
                return ResourceManager.GetString("InvalidDllFile", resourceCulture);
            }
        }
        
        internal static string InvalidFile {
            get {
                return ResourceManager.GetString("InvalidFile", resourceCulture);
            }
        }
        
        internal static string InvalidFolder {
            get {
                return ResourceManager.GetString("InvalidFolder", resourceCulture);
            }
        }
        
        internal static string InvalidHomePositionData {
            get {
                return ResourceManager.GetString("InvalidHomePositionData", resourceCulture);
            }
        }
        
        internal static string InvalidImage {
            get {
                return ResourceManager.GetString("InvalidImage", resourceCulture);
            }
        }
        
        internal static string InvalidItemName {
            get {
                return ResourceManager.GetString("InvalidItemName", resourceCulture);
            }
        }
        
        internal static string InvalidNumericalValue {
            get {
                return ResourceManager.GetString("InvalidNumericalValue", resourceCulture);
            }
        }
        
        internal static string InvalidPointedAddress {
            get {
                return ResourceManager.GetString("InvalidPointedAddress", resourceCulture);
            }
        }
        
        internal static string InvalidProjectFile {
            get {
                return ResourceManager.GetString("InvalidProjectFile", resourceCulture);
            }
        }
        
        internal static string InvalidProjectFolder {
            get {
                return ResourceManager.GetString("InvalidProjectFolder", resourceCulture);
            }
        }
        
        internal static string InvalidSelectedCount {
            get {
                return ResourceManager.GetString("InvalidSelectedCount", resourceCulture);
            }
        }
        
        internal static string InvalidStringData {
            get {
                return ResourceManager.GetString("InvalidStringData", resourceCulture);
            }
        }
        
        internal static string InvalidXmlFile {
            get {
                return ResourceManager.GetString("InvalidXmlFile", resourceCulture);
            }
        }
        
        internal static string LangergeChangeConfirmMessEN {
            get {
                return ResourceManager.GetString("LangergeChangeConfirmMessEN", resourceCulture);
            }
        }
        
        internal static string LangergeChangeConfirmMessJP {
            get {
                return ResourceManager.GetString("LangergeChangeConfirmMessJP", resourceCulture);
            }
        }
        
        internal static string LangergeChangeMessEN {
            get {
                return ResourceManager.GetString("LangergeChangeMessEN", resourceCulture);
            }
        }
        
        internal static string LangergeChangeMessJP {
            get {
                return ResourceManager.GetString("LangergeChangeMessJP", resourceCulture);
            }
        }
        
        internal static string LangergeChangeNoteMessEN {
            get {
                return ResourceManager.GetString("LangergeChangeNoteMessEN", resourceCulture);
            }
        }
        
        internal static string LangergeChangeNoteMessJP {
            get {
                return ResourceManager.GetString("LangergeChangeNoteMessJP", resourceCulture);
            }
        }
        
        internal static string LastUpdate {
            get {
                return ResourceManager.GetString("LastUpdate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap LEDGreen {
            get {
                object obj = ResourceManager.GetObject("LEDGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MakeConfigBeforeColose {
            get {
                return ResourceManager.GetString("MakeConfigBeforeColose", resourceCulture);
            }
        }
        
        internal static string MakeFile {
            get {
                return ResourceManager.GetString("MakeFile", resourceCulture);
            }
        }
        
        internal static string MakeFolder {
            get {
                return ResourceManager.GetString("MakeFolder", resourceCulture);
            }
        }
        
        internal static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }
        
        internal static string MotionData {
            get {
                return ResourceManager.GetString("MotionData", resourceCulture);
            }
        }
        
        internal static string MotionName {
            get {
                return ResourceManager.GetString("MotionName", resourceCulture);
            }
        }
        
        internal static string MotionNo {
            get {
                return ResourceManager.GetString("MotionNo", resourceCulture);
            }
        }
        
        internal static string MotionTableAddress {
            get {
                return ResourceManager.GetString("MotionTableAddress", resourceCulture);
            }
        }
        
        internal static string MotionTableButtonSymbol {
            get {
                return ResourceManager.GetString("MotionTableButtonSymbol", resourceCulture);
            }
        }
        
        internal static string MotionTableCompare {
            get {
                return ResourceManager.GetString("MotionTableCompare", resourceCulture);
            }
        }
        
        internal static string MotionTableControlCode {
            get {
                return ResourceManager.GetString("MotionTableControlCode", resourceCulture);
            }
        }
        
        internal static string MotionTableDate {
            get {
                return ResourceManager.GetString("MotionTableDate", resourceCulture);
            }
        }
        
        internal static string MotionTableMotionNo {
            get {
                return ResourceManager.GetString("MotionTableMotionNo", resourceCulture);
            }
        }
        
        internal static string MotionTableName {
            get {
                return ResourceManager.GetString("MotionTableName", resourceCulture);
            }
        }
        
        internal static string MotionTableUsageRate {
            get {
                return ResourceManager.GetString("MotionTableUsageRate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MoveFolderHS {
            get {
                object obj = ResourceManager.GetObject("MoveFolderHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MoveToFolderHS {
            get {
                object obj = ResourceManager.GetObject("MoveToFolderHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap N {
            get {
                object obj = ResourceManager.GetObject("N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NewDocumentHS {
            get {
                object obj = ResourceManager.GetObject("NewDocumentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewFolderHS {
            get {
                object obj = ResourceManager.GetObject("NewFolderHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
        }
        
        internal static string NoLocalDataFolder {
            get {
                return ResourceManager.GetString("NoLocalDataFolder", resourceCulture);
            }
        }
        
        internal static string NoLocalIconFolder {
            get {
                return ResourceManager.GetString("NoLocalIconFolder", resourceCulture);
            }
        }
        
        internal static string NoLocalLogFolder {
            get {
                return ResourceManager.GetString("NoLocalLogFolder", resourceCulture);
            }
        }
        
        internal static string NoLocalManualFolder {
            get {
                return ResourceManager.GetString("NoLocalManualFolder", resourceCulture);
            }
        }
        
        internal static string NoLocalMotionFolder {
            get {
                return ResourceManager.GetString("NoLocalMotionFolder", resourceCulture);
            }
        }
        
        internal static string NoLocalProjectFolder {
            get {
                return ResourceManager.GetString("NoLocalProjectFolder", resourceCulture);
            }
        }
        
        internal static string NoLocalToolBoxFolder {
            get {
                return ResourceManager.GetString("NoLocalToolBoxFolder", resourceCulture);
            }
        }
        
        internal static string NoName {
            get {
                return ResourceManager.GetString("NoName", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NotFoundRelativeSoftware {
            get {
                return ResourceManager.GetString("NotFoundRelativeSoftware", resourceCulture);
            }
        }
        
        internal static string NowFormatting {
            get {
                return ResourceManager.GetString("NowFormatting", resourceCulture);
            }
        }
        
        internal static string NowRemoving {
            get {
                return ResourceManager.GetString("NowRemoving", resourceCulture);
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
        
        internal static System.Drawing.Bitmap openHS {
            get {
                object obj = ResourceManager.GetObject("openHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenSelectedItemHS {
            get {
                object obj = ResourceManager.GetObject("OpenSelectedItemHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OptionsHS {
            get {
                object obj = ResourceManager.GetObject("OptionsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OrganizerHS {
            get {
                object obj = ResourceManager.GetObject("OrganizerHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OrganizerHS1 {
            get {
                object obj = ResourceManager.GetObject("OrganizerHS1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OrgChartHS {
            get {
                object obj = ResourceManager.GetObject("OrgChartHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap otheroptions {
            get {
                object obj = ResourceManager.GetObject("otheroptions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PasteHS {
            get {
                object obj = ResourceManager.GetObject("PasteHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PauseHS {
            get {
                object obj = ResourceManager.GetObject("PauseHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PauseRecorderHS {
            get {
                object obj = ResourceManager.GetObject("PauseRecorderHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PIO1 {
            get {
                return ResourceManager.GetString("PIO1", resourceCulture);
            }
        }
        
        internal static string PIO10 {
            get {
                return ResourceManager.GetString("PIO10", resourceCulture);
            }
        }
        
        internal static string PIO2 {
            get {
                return ResourceManager.GetString("PIO2", resourceCulture);
            }
        }
        
        internal static string PIO3 {
            get {
                return ResourceManager.GetString("PIO3", resourceCulture);
            }
        }
        
        internal static string PIO4 {
            get {
                return ResourceManager.GetString("PIO4", resourceCulture);
            }
        }
        
        internal static string PIO5 {
            get {
                return ResourceManager.GetString("PIO5", resourceCulture);
            }
        }
        
        internal static string PIO6 {
            get {
                return ResourceManager.GetString("PIO6", resourceCulture);
            }
        }
        
        internal static string PIO7 {
            get {
                return ResourceManager.GetString("PIO7", resourceCulture);
            }
        }
        
        internal static string PIO8 {
            get {
                return ResourceManager.GetString("PIO8", resourceCulture);
            }
        }
        
        internal static string PIO9 {
            get {
                return ResourceManager.GetString("PIO9", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PlayHS {
            get {
                object obj = ResourceManager.GetObject("PlayHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PointerHS {
            get {
                object obj = ResourceManager.GetObject("PointerHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap POS_MINI {
            get {
                object obj = ResourceManager.GetObject("POS_MINI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        internal static string ProcessCanceled {
            get {
                return ResourceManager.GetString("ProcessCanceled", resourceCulture);
            }
        }
        
        internal static string ProjectChanged {
            get {
                return ResourceManager.GetString("ProjectChanged", resourceCulture);
            }
        }
        
        internal static string ProjectNotLoaded {
            get {
                return ResourceManager.GetString("ProjectNotLoaded", resourceCulture);
            }
        }
        
        internal static string ProjectNotLoadedAndNewProject {
            get {
                return ResourceManager.GetString("ProjectNotLoadedAndNewProject", resourceCulture);
            }
        }
        
        internal static string ProjectNotLoadedTitle {
            get {
                return ResourceManager.GetString("ProjectNotLoadedTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PropertiesHS {
            get {
                object obj = ResourceManager.GetObject("PropertiesHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RadialChartHS {
            get {
                object obj = ResourceManager.GetObject("RadialChartHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RCB4 {
            get {
                return ResourceManager.GetString("RCB4", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RecordHS {
            get {
                object obj = ResourceManager.GetObject("RecordHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RedundantButtonDataExists {
            get {
                return ResourceManager.GetString("RedundantButtonDataExists", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RelationshipsHS {
            get {
                object obj = ResourceManager.GetObject("RelationshipsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Repair {
            get {
                object obj = ResourceManager.GetObject("Repair", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RepeatHS {
            get {
                object obj = ResourceManager.GetObject("RepeatHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ResizeHS {
            get {
                object obj = ResourceManager.GetObject("ResizeHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Revision {
            get {
                return ResourceManager.GetString("Revision", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RulerHS {
            get {
                object obj = ResourceManager.GetObject("RulerHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S {
            get {
                object obj = ResourceManager.GetObject("S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SameItemExists {
            get {
                return ResourceManager.GetString("SameItemExists", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SaveAllHS {
            get {
                object obj = ResourceManager.GetObject("SaveAllHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap saveHS {
            get {
                object obj = ResourceManager.GetObject("saveHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SaveProjectDialogTitle {
            get {
                return ResourceManager.GetString("SaveProjectDialogTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap searchFiles {
            get {
                object obj = ResourceManager.GetObject("searchFiles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchWebHS {
            get {
                object obj = ResourceManager.GetObject("SearchWebHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SelectControlsPath {
            get {
                return ResourceManager.GetString("SelectControlsPath", resourceCulture);
            }
        }
        
        internal static string SelectImportProjectFolder {
            get {
                return ResourceManager.GetString("SelectImportProjectFolder", resourceCulture);
            }
        }
        
        internal static string SelectMotionWriteArea {
            get {
                return ResourceManager.GetString("SelectMotionWriteArea", resourceCulture);
            }
        }
        
        internal static string SelectProjectRoot {
            get {
                return ResourceManager.GetString("SelectProjectRoot", resourceCulture);
            }
        }
        
        internal static string Sensor {
            get {
                return ResourceManager.GetString("Sensor", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap services {
            get {
                object obj = ResourceManager.GetObject("services", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SettingsJumpVector {
            get {
                return ResourceManager.GetString("SettingsJumpVector", resourceCulture);
            }
        }
        
        internal static string SettingsJumpVectorData {
            get {
                return ResourceManager.GetString("SettingsJumpVectorData", resourceCulture);
            }
        }
        
        internal static string SettingsMotionData {
            get {
                return ResourceManager.GetString("SettingsMotionData", resourceCulture);
            }
        }
        
        internal static string SettingsPriorityMotionData {
            get {
                return ResourceManager.GetString("SettingsPriorityMotionData", resourceCulture);
            }
        }
        
        internal static string SettingsServo {
            get {
                return ResourceManager.GetString("SettingsServo", resourceCulture);
            }
        }
        
        internal static string SettingsServoData {
            get {
                return ResourceManager.GetString("SettingsServoData", resourceCulture);
            }
        }
        
        internal static string SettingsStartup {
            get {
                return ResourceManager.GetString("SettingsStartup", resourceCulture);
            }
        }
        
        internal static string SettingsSystem {
            get {
                return ResourceManager.GetString("SettingsSystem", resourceCulture);
            }
        }
        
        internal static string SettingsSystemData {
            get {
                return ResourceManager.GetString("SettingsSystemData", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ShowAllCommentsHS {
            get {
                object obj = ResourceManager.GetObject("ShowAllCommentsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowGridlines2HS {
            get {
                object obj = ResourceManager.GetObject("ShowGridlines2HS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SortUpHS {
            get {
                object obj = ResourceManager.GetObject("SortUpHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Square16x162 {
            get {
                object obj = ResourceManager.GetObject("Square16x162", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StatusLoadedImage {
            get {
                return ResourceManager.GetString("StatusLoadedImage", resourceCulture);
            }
        }
        
        internal static string StatusLoadImage {
            get {
                return ResourceManager.GetString("StatusLoadImage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap StopHS {
            get {
                object obj = ResourceManager.GetObject("StopHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SuccessSaveFile {
            get {
                return ResourceManager.GetString("SuccessSaveFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SychronizeListHS {
            get {
                object obj = ResourceManager.GetObject("SychronizeListHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TableHS {
            get {
                object obj = ResourceManager.GetObject("TableHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TagFix {
            get {
                return ResourceManager.GetString("TagFix", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap tate2_small {
            get {
                object obj = ResourceManager.GetObject("tate2_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextboxHS {
            get {
                object obj = ResourceManager.GetObject("TextboxHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThumbnailLoadingHS {
            get {
                object obj = ResourceManager.GetObject("ThumbnailLoadingHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThumbnailView {
            get {
                object obj = ResourceManager.GetObject("ThumbnailView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ThumbnailViewHS {
            get {
                object obj = ResourceManager.GetObject("ThumbnailViewHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Triangle16x162 {
            get {
                object obj = ResourceManager.GetObject("Triangle16x162", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UnrecognizedException {
            get {
                return ResourceManager.GetString("UnrecognizedException", resourceCulture);
            }
        }
        
        internal static string UpdaterCannotDownload {
            get {
                return ResourceManager.GetString("UpdaterCannotDownload", resourceCulture);
            }
        }
        
        internal static string UpdaterIsExists {
            get {
                return ResourceManager.GetString("UpdaterIsExists", resourceCulture);
            }
        }
        
        internal static string ValueOverflow {
            get {
                return ResourceManager.GetString("ValueOverflow", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap views16_h {
            get {
                object obj = ResourceManager.GetObject("views16_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap W {
            get {
                object obj = ResourceManager.GetObject("W", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap WarningHS {
            get {
                object obj = ResourceManager.GetObject("WarningHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WildCardAll {
            get {
                return ResourceManager.GetString("WildCardAll", resourceCulture);
            }
        }
        
        internal static string WildCardBmpFile {
            get {
                return ResourceManager.GetString("WildCardBmpFile", resourceCulture);
            }
        }
        
        internal static string WildCardCsvFile {
            get {
                return ResourceManager.GetString("WildCardCsvFile", resourceCulture);
            }
        }
        
        internal static string WildCardIcoFile {
            get {
                return ResourceManager.GetString("WildCardIcoFile", resourceCulture);
            }
        }
        
        internal static string WildCardLinkFile {
            get {
                return ResourceManager.GetString("WildCardLinkFile", resourceCulture);
            }
        }
        
        internal static string WildCardMotionFile {
            get {
                return ResourceManager.GetString("WildCardMotionFile", resourceCulture);
            }
        }
        
        internal static string WildCardPngFile {
            get {
                return ResourceManager.GetString("WildCardPngFile", resourceCulture);
            }
        }
        
        internal static string WildCardProjectFile {
            get {
                return ResourceManager.GetString("WildCardProjectFile", resourceCulture);
            }
        }
        
        internal static string WildCardXmlFile {
            get {
                return ResourceManager.GetString("WildCardXmlFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap WindowsHS {
            get {
                object obj = ResourceManager.GetObject("WindowsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WindowTitleMotionEdit {
            get {
                return ResourceManager.GetString("WindowTitleMotionEdit", resourceCulture);
            }
        }
        
        internal static string Writing {
            get {
                return ResourceManager.GetString("Writing", resourceCulture);
            }
        }
        
        internal static string WritingButtonDataDone {
            get {
                return ResourceManager.GetString("WritingButtonDataDone", resourceCulture);
            }
        }
        
        internal static string WritingDone {
            get {
                return ResourceManager.GetString("WritingDone", resourceCulture);
            }
        }
        
        internal static string WritingError {
            get {
                return ResourceManager.GetString("WritingError", resourceCulture);
            }
        }
        
        internal static string WritingMotionsDone {
            get {
                return ResourceManager.GetString("WritingMotionsDone", resourceCulture);
            }
        }
        
        internal static string WritingToROMDone {
            get {
                return ResourceManager.GetString("WritingToROMDone", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap XMLFileHS {
            get {
                object obj = ResourceManager.GetObject("XMLFileHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap yoko2 {
            get {
                object obj = ResourceManager.GetObject("yoko2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
