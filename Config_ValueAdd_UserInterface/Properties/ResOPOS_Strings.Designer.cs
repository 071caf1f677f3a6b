namespace Config_ValueAdd_UserInterface.Properties {
    using System;
    
    
    /// <summary>
    ///   指定ype化された多言語対応リソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResOPOS_Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResOPOS_Strings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings", typeof(ResOPOS_Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   ヘルスチェックに失敗のルックアップ文字列モデル,String.Format(「エラーコード {0}」、{1}。
        /// </summary>
        internal static string OPosCkHealthFailed {
            get {
                return ResourceManager.GetString("OPosCkHealthFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルスチェックにデバイスを開くのメッセージのルックアップ文字列モデル,String.Format(「デバイスを開く試行に失敗しました。結果コード {0}」、Error.Code)。
        /// </summary>
        internal static string OPosCkHealthOpenErrMsg {
            get {
                return ResourceManager.GetString("OPosCkHealthOpenErrMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスのルックアップ文字列モデル。
        /// </summary>
        internal static string OposCmnWordDevice {
            get {
                return ResourceManager.GetString("OposCmnWordDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Str_MODEL.TextのルックアップLocalizable文字列。
        /// </summary>
        internal static string OposCmnWordModel {
            get {
                return ResourceManager.GetString("OposCmnWordModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポートのルックアップ文字列モデル。
        /// </summary>
        internal static string OposCmnWordPort {
            get {
                return ResourceManager.GetString("OposCmnWordPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ルックアップ削除装置のメッセージのための文字列型 Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings のローカライズされたモデル。
        /// </summary>
        internal static string OposDeleteDeviceMsg {
            get {
                return ResourceManager.GetString("OposDeleteDeviceMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ルックアップ装置のタイトルを削除するための文字列型 Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings のローカライズされたモデル。
        /// </summary>
        internal static string OposDeleteDeviceTitle {
            get {
                return ResourceManager.GetString("OposDeleteDeviceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドロワー新しいAdD. .のローカライズされたtITLE、ルックアップ文字列モデル,で。
        /// </summary>
        internal static string OposDrawerFrmTitleAddNew {
            get {
                return ResourceManager.GetString("OposDrawerFrmTitleAddNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ルックアップ文字列モデル, .のローカライズされたドロワーのtITLE設定する。
        /// </summary>
        internal static string OposDrawerFrmTitleConfigure {
            get {
                return ResourceManager.GetString("OposDrawerFrmTitleConfigure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスのガイダンスを複製するの文字列型 Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings のローカライズされたモデルを調べます。
        /// </summary>
        internal static string OposDuplicationWarningMsg {
            get {
                return ResourceManager.GetString("OposDuplicationWarningMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ルックアップ文字列モデル, [エラー] ティックルのローカライズされた文字列。
        /// </summary>
        internal static string OPosErrTitle {
            get {
                return ResourceManager.GetString("OPosErrTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Micrの新しい追加 .のためのルックアップ文字列モデル, .のローカライズされたFORM Titile。
        /// </summary>
        internal static string OposMICRFrmTitleAddNew {
            get {
                return ResourceManager.GetString("OposMICRFrmTitleAddNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モデルを調べます。 MICR の設定のためのTitileのフォームをローカライズされた文字列, .
        /// </summary>
        internal static string OposMICRFrmTitleConfigure {
            get {
                return ResourceManager.GetString("OposMICRFrmTitleConfigure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷の新しい付加の文字列型 Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings のローカライズされたモデルを調べます。
        /// </summary>
        internal static string OposPrinterFrmTitleAddNew {
            get {
                return ResourceManager.GetString("OposPrinterFrmTitleAddNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字列型 Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings のローカライズされたモデル .を検索するの印刷設定のためのTitile。
        /// </summary>
        internal static string OposPrinterFrmTitleConfigure {
            get {
                return ResourceManager.GetString("OposPrinterFrmTitleConfigure", resourceCulture);
            }
        }
    }
}
