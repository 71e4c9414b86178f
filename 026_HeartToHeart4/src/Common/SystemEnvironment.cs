/*
 * Holds the application's persisted settings: assembly metadata, folder and file locations, main
 * window geometry, serial port settings, recent projects and editor options. Folder and file
 * locations come in two families, one built under a shared common data folder and one under a
 * per-user folder in the Personal special folder. Most path setters take a new value only if it
 * names an existing directory or file, and otherwise fall back to the default built under the
 * matching data folder. Numeric setters clamp or replace values outside their allowed range, so a
 * stored settings file cannot leave the window, canvas or timing values out of range.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security;

using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;



using Extensions;
using Extensions.Collections;

using HeartToHeart4.Properties;

namespace HeartToHeart4.Common
{
    /// <summary>
    /// Settings are carried through public read/write properties; XmlIgnore marks the properties
    /// that are kept out of the XML form, and DisplayFontText carries the font as a string in their
    /// place.
    /// </summary>
    [Serializable]
    public class SystemEnvironment
    {
        /// <summary>
        /// Default base address for updates, kept per instance and replaceable through UpdateUrl.
        /// </summary>
        private string updateUrl = @"http://updates.example/download/HeartToHeart4/";

        /// <summary>
        /// Empty until assigned; nothing in this class fills it in.
        /// </summary>
        private string updateFile = string.Empty;

        /// <summary>
        /// Folder of the running executable, read once when the type initializes; it is also the
        /// fallback for CommonDataPath.
        /// </summary>
        [NonSerialized]
        private static string applicationPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Starts equal to applicationPath, so common data lives next to the executable unless
        /// CommonDataPath is given an existing folder.
        /// </summary>
        [NonSerialized]
        private static string commonDataPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Per-user data folder: the Personal special folder joined with the application name from
        /// resources. It is static, so every instance shares it.
        /// </summary>
        [NonSerialized]
        private static string localDataPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), Resources.ApplicationName);

        /// <summary>
        /// Uses the first AssemblyTitleAttribute on the executing assembly. If there is none, or
        /// its title is empty, it falls back to the assembly file name without extension, so
        /// "App.exe" gives "App".
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
                    if (assemblyTitleAttribute.Title != "")
                    {
                        return assemblyTitleAttribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            // The setter is empty, so the property can be assigned and any value read back from
            // saved settings is discarded.
            set
            {

            }
        }

        /// <summary>
        /// Read straight from the assembly version on every call and excluded from the XML form,
        /// like MinorVersion and Revision.
        /// </summary>
        [XmlIgnore()]
        public int MajorVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Major;
            }
        }

        [XmlIgnore()]
        public int MinorVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Minor;
            }
        }

        /// <summary>
        /// Fourth component of the assembly version; System.Version reports -1 here when the
        /// version has fewer than four parts.
        /// </summary>
        [XmlIgnore()]
        public int Revision
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Revision;
            }
        }


        /// <summary>
        /// Returns an empty string when the attribute is absent; AssemblyProduct, AssemblyCopyright
        /// and AssemblyCompany follow the same pattern with their own attributes.
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)customAttributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
            }
        }

        public string UpdateUrl
        {
            get { return this.updateUrl; }
            set { this.updateUrl = value; }
        }

        public string UpdateFile
        {
            get { return this.updateFile; }
            set { this.updateFile = value; }
        }

        /// <summary>
        /// Exposes the static folder of the executable through an instance property; it has no
        /// setter.
        /// </summary>
        public string ApplicationPath
        {
            get { return SystemEnvironment.applicationPath; }
        }

        /// <summary>
        /// Static, so it is shared by all instances. A non-existent folder, or null, which
        /// Directory.Exists reports as false, resets it to the application folder rather than
        /// keeping the previous value.
        /// </summary>
        public static string CommonDataPath
        {
            get
            {
                return commonDataPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    commonDataPath = value;
                }
                else
                {
                    commonDataPath = applicationPath;
                }
            }
        }

        /// <summary>
        /// Instance property over static storage: setting it on any instance changes the per-user
        /// folder for all of them. A missing folder restores the Personal-folder default.
        /// </summary>
        public string LocalDataPath
        {
            get
            {
                return localDataPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    localDataPath = value;
                }
                else
                {
                    localDataPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), Resources.ApplicationName);
                }
            }
        }
        #region CommonDataPath

        /// <summary>
        /// Common sub-folder pattern: an existing directory is kept as given. Otherwise the value
        /// is rebuilt as CommonDataPath joined with the resource folder name, using whatever
        /// CommonDataPath holds at the time of the call.
        /// </summary>
        public string CommonToolBoxPath
        {
            get
            {
                return commonToolBoxPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    commonToolBoxPath = value;
                }
                else
                {
                    commonToolBoxPath = Path.Combine(CommonDataPath, Resources.Folder_ToolBox);
                }
            }
        }
        /// <summary>
        /// Computed when the instance is constructed. Changing CommonDataPath afterwards does not
        /// move this path; only a later failed set re-derives it.
        /// </summary>
        private string commonToolBoxPath = Path.Combine(CommonDataPath, Resources.Folder_ToolBox);


        public string CommonMotionPath
        {
            get
            {
                return commonMotionPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    commonMotionPath = value;
                }
                else
                {
                    commonMotionPath = Path.Combine(CommonDataPath, Resources.Folder_Motions);
                }
            }
        }
        private string commonMotionPath = Path.Combine(CommonDataPath, Resources.Folder_Motions);

        public string CommonProjectPath
        {
            get
            {
                return commonProjectPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    commonProjectPath = value;
                }
                else
                {
                    commonProjectPath = Path.Combine(CommonDataPath, Resources.Folder_Projects);
                }
            }
        }
        private string commonProjectPath = Path.Combine(CommonDataPath, Resources.Folder_Projects);

        public string CommonLogPath
        {
            get
            {
                return commonLogPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    commonLogPath = value;
                }
                else
                {
                    commonLogPath = Path.Combine(CommonDataPath, Resources.Folder_Log);
                }
            }
        }
        private string commonLogPath = Path.Combine(CommonDataPath, Resources.Folder_Log);

        public string CommonIconPath
        {
            get
            {
                return commonIconPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    commonIconPath = value;
                }
                else
                {
                    commonIconPath = Path.Combine(CommonDataPath, Resources.Folder_Icons);
                }
            }
        }
        private string commonIconPath = Path.Combine(CommonDataPath, Resources.Folder_Icons);

        public string CommonManualPath
        {
            get
            {
                return commonManualPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    commonManualPath = value;
                }
                else
                {
                    commonManualPath = Path.Combine(CommonDataPath, Resources.Folder_Manual);
                }
            }
        }
        private string commonManualPath = Path.Combine(CommonDataPath, Resources.Folder_Manual);

        #endregion

        #region LocalDataPath

        /// <summary>
        /// Local sub-folder pattern: the same existing-directory check as the common paths, with
        /// LocalDataPath as the base for the fallback.
        /// </summary>
        public string LocalToolBoxPath
        {
            get
            {
                return localToolBoxPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    localToolBoxPath = value;
                }
                else
                {
                    localToolBoxPath = Path.Combine(LocalDataPath, Resources.Folder_ToolBox);
                }
            }
        }
        /// <summary>
        /// The initializer reads the static field directly. The initializers in this region
        /// therefore use the per-user folder as it stood when the instance was built.
        /// </summary>
        private string localToolBoxPath = Path.Combine(localDataPath, Resources.Folder_ToolBox);

        public string LocalMotionPath
        {
            get
            {
                return localMotionPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    localMotionPath = value;
                }
                else
                {
                    localMotionPath = Path.Combine(LocalDataPath, Resources.Folder_Motions);
                }
            }
        }
        private string localMotionPath = Path.Combine(localDataPath, Resources.Folder_Motions);

        public string LocalProjectPath
        {
            get
            {
                return localProjectPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    localProjectPath = value;
                }
                else
                {
                    localProjectPath = Path.Combine(LocalDataPath, Resources.Folder_Projects);
                }
            }
        }
        private string localProjectPath = Path.Combine(localDataPath, Resources.Folder_Projects);

        public string LocalLogPath
        {
            get
            {
                return localLogPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    localLogPath = value;
                }
                else
                {
                    localLogPath = Path.Combine(LocalDataPath, Resources.Folder_Log);
                }
            }
        }
        private string localLogPath = Path.Combine(localDataPath, Resources.Folder_Log);

        public string LocalIconPath
        {
            get
            {
                return localIconPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    localIconPath = value;
                }
                else
                {
                    localIconPath = Path.Combine(LocalDataPath, Resources.Folder_Icons);
                }
            }
        }
        private string localIconPath = Path.Combine(localDataPath, Resources.Folder_Icons);

        /// <summary>
        /// Unlike the other paths, this setter stores any value unchecked, including a file that
        /// does not exist or null.
        /// </summary>
        public string LocalShortcutKeyPath
        {
            get
            {
                return localShortcutKeyPath;
            }
            set
            {
                localShortcutKeyPath = value;
            }
        }
        /// <summary>
        /// A file path under the per-user folder, not a folder, built from a resource file name.
        /// </summary>
        private string localShortcutKeyPath = Path.Combine(localDataPath, Resources.File_KrcShortcutKey);

        public string LocalManualPath
        {
            get
            {
                return localManualPath;
            }
            set
            {
                if (Directory.Exists(value))
                {
                    localManualPath = value;
                }
                else
                {
                    localManualPath = Path.Combine(LocalDataPath, Resources.Folder_Manual);
                }
            }
        }
        private string localManualPath = Path.Combine(localDataPath, Resources.Folder_Manual);

        #endregion

        #region CommonConfigFile

        /// <summary>
        /// File variant of the path pattern: the value is kept only if File.Exists finds it.
        /// Otherwise it becomes the resource config file name under CommonDataPath. An existing
        /// directory therefore fails the check and falls back.
        /// </summary>
        public string CommonConfigFile
        {
            get
            {
                return commonConfigFile;
            }
            set
            {
                if (File.Exists(value))
                {
                    commonConfigFile = value;
                }
                else
                {
                    commonConfigFile = Path.Combine(CommonDataPath, Resources.File_Config);
                }
            }
        }
        private string commonConfigFile = Path.Combine(CommonDataPath, Resources.File_Config);

        /// <summary>
        /// Same existence rule as CommonConfigFile, using the layout file name.
        /// </summary>
        public string CommonLayoutFile
        {
            get
            {
                return commonLayoutFile;
            }
            set
            {
                if (File.Exists(value))
                {
                    commonLayoutFile = value;
                }
                else
                {
                    commonLayoutFile = Path.Combine(CommonDataPath, Resources.File_Layout);
                }
            }
        }
        private string commonLayoutFile = Path.Combine(CommonDataPath, Resources.File_Layout);

        #endregion

        #region LocalConfigFile

        /// <summary>
        /// Per-user counterpart of CommonConfigFile: a missing file falls back to the config name
        /// under LocalDataPath.
        /// </summary>
        public string LocalConfigFile
        {
            get
            {
                return localConfigFile;
            }
            set
            {
                if (File.Exists(value))
                {
                    localConfigFile = value;
                }
                else
                {
                    localConfigFile = Path.Combine(LocalDataPath, Resources.File_Config);
                }
            }
        }
        private string localConfigFile = Path.Combine(localDataPath, Resources.File_Config);

        /// <summary>
        /// Per-user layout file, with the same fallback rule based on LocalDataPath.
        /// </summary>
        public string LocalLayoutFile
        {
            get
            {
                return localLayoutFile;
            }
            set
            {
                if (File.Exists(value))
                {
                    localLayoutFile = value;
                }
                else
                {
                    localLayoutFile = Path.Combine(LocalDataPath, Resources.File_Layout);
                }
            }
        }
        private string localLayoutFile = Path.Combine(localDataPath, Resources.File_Layout);

        #endregion

        #region 表示情報
        /// <summary>
        /// Stores the main window state as given; nothing in this class converts a minimized state.
        /// </summary>
        private FormWindowState mainWindowState;
        /// <summary>
        /// 最後にメインウィンドウを閉じたときの状態(Normal,Maximized)
        /// 最小化していたらNormalになります。
        /// </summary>
        public FormWindowState MainWindowState
        {
            get { return mainWindowState; }
            set { mainWindowState = value; }
        }

        private int left;
        /// <summary>
        /// 最後にメインウィンドウを閉じたときの左位置(Normal状態)
        /// </summary>
        public int Left
        {
            get { return this.left; }
            // Values of zero or below become 0, so a saved Left of -8 is restored as 0.
            set { this.left = (value <= 0) ? 0 : value; }
        }

        private int top;
        /// <summary>
        /// 最後にメインウィンドウを閉じたときの上位置(Normal状態)
        /// </summary>
        public int Top
        {
            get { return this.top; }
            // Same clamp as Left: negative offsets are raised to 0.
            set { this.top  = (value <= 0) ? 0 : value; }
        }

        private int width;
        /// <summary>
        /// 最後にメインウィンドウを閉じたときの幅(Normal状態)
        /// </summary>
        public int Width
        {
            get { return this.width; }
            // Only negative widths are replaced, by 800. Zero is kept as 0, and 1024 stays 1024.
            set { this.width  = (value >= 0) ? value : 800; }
        }

        private int height;
        /// <summary>
        /// 最後にメインウィンドウを閉じたときの高さ(Normal状態)
        /// </summary>
        public int Height
        {
            get { return this.height; }
            // Only negative heights are replaced, by 640. Zero passes through unchanged.
            set { this.height  = (value >= 0) ? value : 640; }
        } 
        #endregion

        #region 通信

        private string comPortName = String.Empty;
        /// <summary>
        /// COMポート名
        /// </summary>
        public string ComPortName
        {
            // Stored as given; no check is made that the port exists.
            get { return this.comPortName; }
            set { this.comPortName = value; }
        }

        /// <summary>
        /// Zero until assigned; the setter accepts any integer.
        /// </summary>
        private int comBaudrate;
        public int ComBaudRate
        {
            get { return comBaudrate; }
            set { comBaudrate = value; }
        } 
        #endregion

        #region ヘルプ

        private string helpFile = String.Empty;
        /// <summary>
        /// ヘルプファイル
        /// </summary>
        public string HelpFile
        {
            get { return this.helpFile; }
            set { this.helpFile = value; }
        }
        #endregion

        #region 最近使ったプロジェクト


        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        private StringList latestProjects = new StringList();
        /// <summary>
        /// 最近使ったプロジェクトのファイル名の配列
        /// </summary>
        public StringList LatestProjects
        {
            get { return this.latestProjects; }
            set { this.latestProjects = value; }
        }

        /// <summary>
        /// Default of 8. The setter stores any value, and this class does not use it to trim
        /// LatestProjects.
        /// </summary>
        private int latestProjectCount = 8;
        /// <summary>
        /// 最近利用したプロジェクトの数
        /// </summary>
        public int LatestProjectCount
        {
            get { return this.latestProjectCount; }
            set { this.latestProjectCount = value; }
        }
        #endregion

        private bool syncAlwaysOn;
        /// <summary>
        /// Scene情報をControllerに送った時に、
        /// モーション送信をするかどうかを示します。
        /// 
        /// HeartToHeart3バージョンの動作時の値です。
        /// そのため、デフォルト値はfalseになっています。
        /// </summary>
        public bool SyncAlwaysOn
        {
            // Defaults to false because the field is not initialized.
            get { return this.syncAlwaysOn; }
            set { this.syncAlwaysOn = value; }
        }

        private bool autoLoadLatestProject;
        /// <summary>
        /// Program Launchingした時に、直近のプロジェクトを読み込むかどうかを示します。
        /// </summary>
        public bool AutoLoadLatestProject
        {
            get { return this.autoLoadLatestProject; }
            set { this.autoLoadLatestProject = value; }
        }

        private bool noticeUnReachableControl;
        /// <summary>
        /// 目標姿態を実現できない姿態作成した場合に、警告するかどうかを示します。
        /// </summary>
        public bool NoticeUnReachableControl
        {
            get { return noticeUnReachableControl; }
            set { noticeUnReachableControl = value; }
        }

        private bool overwriteTrimData;
        public bool OverwriteTrimData
        {
            get { return overwriteTrimData; }
            set { overwriteTrimData = value; }
        }

        private bool autoMakeNewMotion;
        public bool AutoMakeNewMotion
        {
            get { return autoMakeNewMotion; }
            set { autoMakeNewMotion = value; }
        }

        /// <summary>
        /// Default of 16; any value, including zero or negative, is stored unchecked.
        /// </summary>
        private int undoBufferSize = 16;
        public int UndoBufferSize
        {
            get { return undoBufferSize; }
            set { undoBufferSize = value; }
        }

        /// <summary>
        /// Starts from the operating system's double-click time. This initial value bypasses the
        /// clamp in the setter, which applies only to assigned values.
        /// </summary>
        private int doubleClickInterval = SystemInformation.DoubleClickTime;
        public int DoubleClickInterval
        {
            get { return doubleClickInterval; }
            set {
                // Assigned values are clamped to the range 100 to 1000 milliseconds: 1500 becomes
                // 1000, 50 becomes 100, and 500 is kept.
                if (value > 1000)
                {
                    value = 1000;
                }
                if (value < 100)
                {
                    value = 100;
                }
                doubleClickInterval = value;
            }
        }

        /// <summary>
        /// Defaults to 1280 × 720. Only a lower bound is enforced, so wider values are kept as
        /// given.
        /// </summary>
        private int canvasWidth = 1280;
        public int CanvasWidth
        {
            get
            {
                return canvasWidth;
            }
            set
            {
                // Widths below 640 are raised to 640, so 320 becomes 640 and 1920 is kept.
                if (value < 640)
                {
                    value = 640;
                }
                canvasWidth = value;
            }
        }

        private int canvasHeight = 720;
        public int CanvasHeight
        {
            get
            {
                return canvasHeight;
            }
            set
            {
                // Heights below 480 are raised to 480; there is no upper limit.
                if (value < 480)
                {
                    value = 480;
                }
                canvasHeight = value;
            }
        }

        /// <summary>
        /// Starts as the system menu font.
        /// </summary>
        private Font displayFont = SystemInformation.MenuFont; 

        /// <summary>
        /// The Font object itself is not written to XML; DisplayFontText carries it instead.
        /// </summary>
        [XmlIgnore()]
        public Font DisplayFont
        {
            get { return displayFont; }
            set { displayFont = value; }
        }

        public string DisplayFontText
        {
            get
            {
                // Converts the font to the text form produced by the Font type converter, such as
                // a family name followed by a size.
                return  TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(displayFont);
            }
            set
            {
                // Parses the stored text back into a Font through the same converter, so the
                // getter and setter round-trip DisplayFont.
                displayFont = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(value);
            }
        }

        //特殊用途 RemoteControllerのExitボタン=終了ボタン=同じ動作
        private bool useExitButtonAsOkButton;
        /// <summary>
        /// RemoteControllerのExitボタンを流用して、
        /// Okボタンの代わりにしたため。
        /// </summary>
        public bool UseExitButtonAsOkButton
        {
            // Stored as given; this class attaches no behavior to the flag.
            get { return useExitButtonAsOkButton; }
            set { useExitButtonAsOkButton = value; }
        }

        /// <summary>
        /// 列見出しの変更に対応するためにHeaderTextを保持するプロパティを作る。
        /// </summary>
        private string motionTableHeaders = string.Empty;
        /// <summary>
        /// Held as a single string, empty by default; this class does not parse it.
        /// </summary>
        public string MotionTableHeaders
        {
            get { return motionTableHeaders; }
            set { motionTableHeaders = value; }
        }

        /// <summary>
        /// Culture name string, Japanese by default. It is stored without validation.
        /// </summary>
        private string language = "ja-JP";
        public string Language
        {
            get { return language; }
            set { language = value; }
        }

    }
}
