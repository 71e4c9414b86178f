/*
 * Loads step plugins from DLL files and keeps one instance of each, keyed by its BaseName, along
 * with that step's icon index. Load merges its folder arguments with the stored LoadPath and
 * clears the steps, the index map and all three image lists. It then puts the default icon first
 * and scans each folder's DLLs for public non-abstract classes implementing IActivity. The three
 * image lists are static, so every ActivityInfo shares them, and each constructor call or Load
 * affects all instances. PropertyList turns one step's public properties into strings by
 * reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using Extensions;
using Extensions.Collections;
using Extensions.IO;
using Flowchart.Resources;

namespace Flowchart.Activity
{
    public class ActivityInfo
    {
        /// <summary>情報を保持します。[キー:プロパティ]</summary>
        private NameObjectCollection items = new NameObjectCollection();
        /// <summary>情報を保持します。[キー:プロパティ]</summary>
        [Browsable(false)]
        public NameObjectCollection Items
        {
            get { return items; }
            set { items = value; }
        }
        /// <summary>
        /// アクティビティのリストを返します
        /// </summary>
        public string[] ActivityList
        {
            // Keys of items in the collection's order; empty before any Load has registered a
            // step.
            get { return items.AllKeys; }
        }
        /// <summary>
        /// アクティビティのリストをデバッグ出力するのに便利なように
        /// 改行つきの文字列に変換したもの
        /// </summary>
        public string Dump
        {
            // Each key ends with AppendLine's newline, so three steps give three lines and no
            // steps give an empty string.
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string key in items.AllKeys)
                {
                    sb.AppendLine(key);
                }
                return sb.ToString();
            }
        }

        /// <summary>コピーバッファの取得と設定をします。コピー部品は永続化します</summary>
        private ArrayList copyBuffer = new ArrayList();
        /// <summary>コピーバッファの取得と設定をします。コピー部品は永続化します</summary>
        public ArrayList CopyBuffer
        {
            get { return copyBuffer; }
            set { copyBuffer = value; }
        }

        /// <summary>DLLファイルを読み込むフォルダパスを取得と設定をします</summary>
        private string[] loadPath = new string[] { };
        /// <summary>DLLファイルを読み込むフォルダパスを取得と設定をします</summary>
        [Category("Data")]
        [Description("Activityを持つDLLファイルを読み込むフォルダパスを指定します")]
        [Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(UITypeEditor))]
        public string[] LoadPath
        {
            // Load replaces this with the merged folder list, so folders passed once are searched
            // again by later Load calls made with no arguments.
            get { return loadPath; }
            set { loadPath = value; }
        }

        /// <summary>ImageListの取得と設定をします</summary>
        static private System.Windows.Forms.ImageList smallImageList = new System.Windows.Forms.ImageList();
        /// <summary>ImageListの取得と設定をします</summary>
        public System.Windows.Forms.ImageList SmallImageList
        {
            // Although this is an instance property, it writes the static field, so assigning a
            // list here changes it for every ActivityInfo.
            get { return smallImageList; }
            set { smallImageList = value; }
        }
        /// <summary>StateImageListの取得と設定をします</summary>
        static private System.Windows.Forms.ImageList stateImageList = new System.Windows.Forms.ImageList();
        /// <summary>StateImageListの取得と設定をします</summary>
        public System.Windows.Forms.ImageList StateImageList
        {
            get { return stateImageList; }
            set { stateImageList = value; }
        }
        /// <summary>プロパティグリッド用ImageListの取得と設定をします</summary>
        static private System.Windows.Forms.ImageList largeImageList = new System.Windows.Forms.ImageList();
        /// <summary>プロパティグリッド用ImageListの取得と設定をします</summary>
        public System.Windows.Forms.ImageList LargeImageList
        {
            get { return largeImageList; }
            set { largeImageList = value; }
        }

        /// <summary>キー：ベースクラス名、値：画像インデックスを保持します</summary>
        private NameObjectCollection imagePath = new NameObjectCollection();
        /// <summary>キー：ベースクラス名、値：画像インデックスを保持します</summary>
        public NameObjectCollection ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }

        /// <summary>アイコン用イメージリストの初期化をします</summary>
        public ActivityInfo()
        {
            // These settings go to the shared static lists on every construction, so a new
            // ActivityInfo resets them for the existing instances too.
            smallImageList.ImageSize = new Size(16, 16);
            smallImageList.TransparentColor = Color.Transparent;
            smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            stateImageList.ImageSize = new Size(16, 16);
            stateImageList.TransparentColor = Color.Transparent;
            stateImageList.ColorDepth = ColorDepth.Depth32Bit;
            LargeImageList.ImageSize = new Size(32, 32);
            LargeImageList.TransparentColor = Color.Transparent;
            LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
        }

        /// <summary>
        /// プラグインを読み込みます
        /// </summary>
        /// <param name="folder">読み込むフォルダ</param>
        public void Load(params string[] folder)
        {
            StringList path = new StringList();

            // Nothing is cleared on this path, so the steps and images from an earlier Load stay
            // as they were.
            if (folder.Length == 0 && loadPath.Length == 0)
            {
                MessageBox.Show(Messages.FolderUnKnown);
                return;
            }
            foreach (string p in folder)
            {
                // Argument folders that do not exist are dropped without notice; folders already
                // in loadPath are added below without this check.
                if (Directory.Exists(p))
                {
                    path.Add(p);
                }
            }
            if (loadPath.Length > 0)
            {
                path.AddRange(loadPath);
            }
            // Argument folders come first, so they are scanned first; e.g. Load("A") with loadPath
            // {"B"} and an existing A gives {A, B}.
            loadPath = path.UniqueItemStrings();
            items.Clear();
            imagePath.Clear();

            // Cleared before the default icon is added, so that icon lands at index 0 in all three
            // lists, the index used for steps without their own image.
            smallImageList.Images.Clear();
            stateImageList.Images.Clear();
            largeImageList.Images.Clear();

            //デフォルトアイコンの読み込み
            try
            {
                // Any failure reading or adding the default icon becomes a FileNotFoundException,
                // and because everything was cleared above, this object is then left with no steps
                // or images.
                Icon icon = global::Flowchart.Properties.Resources.DefaultIcon;
                AlphaImageList.AddFromImage(icon, smallImageList);
                AlphaImageList.AddFromImage(icon, stateImageList);
                AlphaImageList.AddFromImage(icon, largeImageList);
            }
            catch
            {
                //デフォルトアイコンのデータが無い場合
                throw new FileNotFoundException(Messages.DefaultIconNotExist);
            }

            //ディレクトリ検索
            foreach (string p in loadPath)
            {
                foreach (string file in FileEx.GetFileList(p, "*.dll"))
                {
                    //既にオブジェクトに登録されている場合はスルー
                    if (items.Count > 0 && Array.IndexOf(items.AllKeys, Path.GetFileNameWithoutExtension(file)) >= 0)
                    {
                        // Only a DLL named exactly after a registered BaseName is skipped, so
                        // e.g. UCalc.dll is still read after the step Calc (the steps build as DLLs named after their BaseName).
                        continue;
                    }

                    //アセンブリにアクセス
                    try
                    {
                        // Only the six exception types caught below are reported; any other
                        // failure while loading or reflecting leaves Load and stops the scan.
                        Assembly asm = Assembly.LoadFrom(file);

                        //型名と画像パスを返す・基底クラスがActivityのものとインスタンスを取得
                        foreach (Type type in asm.GetTypes())
                        {
                            // GetInterface matches by the interface's full name; each matching
                            // type is created and registered, so one DLL can supply several steps.
                            if (type.IsClass && type.IsPublic && !type.IsAbstract && type.GetInterface(typeof(IActivity).FullName) != null)
                            {
                                //dllと同一名で拡張子がicoのファイル
                                string icoFile = Path.ChangeExtension(file, ".ico");
                                //dllと同一名で拡張子がpngのファイル
                                string pngFile = Path.ChangeExtension(file, ".png");
                                //価のファイル名を格納する
                                string imagePath = String.Empty;
                                //ico優先
                                if (File.Exists(icoFile))
                                {
                                    imagePath = icoFile;
                                }
                                else if (File.Exists(pngFile))
                                {
                                    imagePath = pngFile;
                                }
                                // Stays 0, the default icon, when the DLL has neither an .ico nor
                                // a .png beside it.
                                int index = 0;
                                //画像の登録
                                if (imagePath != String.Empty)
                                {
                                    //アルファ付きAdd
                                    AlphaImageList.AddIconOfFile(imagePath, IconSize.SmallIcon, false, false, false, smallImageList);
                                    // The same file goes into all three lists so their counts stay
                                    // in step and one index serves each list; a DLL with two step
                                    // classes adds its icon twice.
                                    AlphaImageList.AddIconOfFile(imagePath, IconSize.SmallIcon, false, false, false, stateImageList);
                                    AlphaImageList.AddIconOfFile(imagePath, IconSize.LargeIcon, false, false, false, largeImageList);
                                    // Example: the default icon is at 0, the first step with an
                                    // icon gets 1, a step without one gets 0, and the next step
                                    // with an icon gets 2.
                                    index = smallImageList.Images.Count - 1;
                                }

                                // CreateInstance uses the public parameterless constructor; a type
                                // without one raises MissingMethodException, which the handler
                                // below reports.
                                IActivity ia = (IActivity)asm.CreateInstance(type.FullName);

                                //DLLのファイルパスをセット
                                ia.Path = file;

                                //画像インデックスを追加
                                this.imagePath.Add(ia.BaseName, index);

                                StringList active = new StringList();
                                //アクティビティの追加
                                active.Add(ia.BaseName);
                                active.Add(ia.Description);
                                active.Add(ia.Group);

                                //クラスのインスタンスをアクティビティに追加
                                items.Add(ia.BaseName, ia);
                            }
                        }
                    }
                    catch (MissingMethodException ex)
                    {
                        // Each handler shows the error and moves on to the next DLL; steps that
                        // this DLL registered before the error stay registered.
                        MessageBox.Show(ex.ToString());
                    }
                    catch (ArgumentNullException ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    catch (ArgumentException ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    catch (NotSupportedException ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    catch (BadImageFormatException ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        // Raised by GetTypes before the loop runs, so none of this DLL's types are
                        // registered.
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// プロパティを列挙するために使用する
        /// </summary>
        /// <param name="ia">ベースクラス</param>
        public string[] PropertyList(IActivity ia)
        {
            StringList propertyArray = new StringList();
            Type type = ia.GetType();

            // Type.GetProperties returns public properties in no guaranteed order, so the order of
            // the returned list is not fixed.
            foreach (System.Reflection.PropertyInfo property in type.GetProperties())
            {
                //プロパティ情報をアクティビティに追加
                string propertyValue = property.Name;
                //get;setが存在しない場合は除外
                if (property.CanRead)
                {
                    // Read-only properties appear as the bare name and read-write ones as
                    // name=value; write-only ones are left out.
                    if (property.CanWrite)
                    {
                        //プロパティ設定値の場合は「=」で区切ってEntryプロパティに格納
                        object value = property.GetValue(ia, null);
                        // A null value gives an empty right side: Text set to "Start" gives
                        // "Text=Start", and unset gives "Text=". A getter that throws makes the
                        // whole call fail with TargetInvocationException.
                        propertyValue += "=" + (value == null ? String.Empty : value.ToString());
                    }
                    propertyArray.Add(propertyValue);
                }
            }
            return propertyArray.ToStringArray();
        }
    }
}
