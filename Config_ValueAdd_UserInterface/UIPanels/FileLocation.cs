using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// 現在のアセンブリと設定ファイルの場所を保持するクラス
    /// </summary>
    public class FileLocation
    {
        private const string virtualPortEmualtorName = "VirtualPortEmulator";
        private static readonly string configurationName = Path.DirectorySeparatorChar + "Configuration";
        private static readonly string portemu_configName = Path.DirectorySeparatorChar + "portemu_config.xml";
        private string currentDirLocation;
        private string xmlFileLocation;
        
        /// <summary>
        /// コンストラクタ
        /// 現在のアセンブリを取得
        /// </summary>
        public FileLocation()
        {
            // This holds the full path of the executable file (the assembly of this class), not its
            // folder. The search below cuts the file name off first.
            this.currentDirLocation = typeof(FileLocation).Assembly.Location;
            this.xmlFileLocation = RetrieveConfigFileLocation();
        }

        /// <summary>
        /// 設定ファイルの場所を取得する
        /// </summary>
        /// <returns></returns>
        private string RetrieveConfigFileLocation()
        {
            try
            {
                string limitedLocation = this.currentDirLocation;
                int separatorPosition = limitedLocation.LastIndexOf(Path.DirectorySeparatorChar);
                if (separatorPosition == -1)
                {
                    return "";
                }
                else
                {
                    int nextSeparatorPosition;

                    // Walks up from the executable's folder (split on the platform's separator),
                    // trying <folder>\VirtualPortEmulator at each level. The first level where it
                    // exists wins, and its Configuration subfolder is created if needed. Example:
                    // C:\a\b\app.exe tries C:\a\b\VirtualPortEmulator, then C:\a\VirtualPortEmulator,
                    // then C:\VirtualPortEmulator; /a/b/app.exe likewise up to /VirtualPortEmulator.
                    do
                    {
                        limitedLocation = limitedLocation.Remove(separatorPosition + 1);
                        limitedLocation += virtualPortEmualtorName;

                        if (Directory.Exists(limitedLocation))
                        {   // フォルダが存在する場合
                            limitedLocation += configurationName;
                            if (!Directory.Exists(limitedLocation))
                            {   // Configurationフォルダが存在しない場合、作成する
                                Directory.CreateDirectory(limitedLocation);
                            }
                            limitedLocation += portemu_configName;
                            return limitedLocation;
                        }
                        else
                        {   // フォルダが存在しない場合
                            limitedLocation = limitedLocation.Remove(separatorPosition);
                            nextSeparatorPosition = limitedLocation.LastIndexOf(Path.DirectorySeparatorChar);
                            separatorPosition = nextSeparatorPosition;
                        }
                    }
                    while (nextSeparatorPosition != -1);
                }
            }
            catch
            {
            }
            // An empty string means no folder was found or an exception occurred; callers get ""
            // rather than null.
            return "";
        }

        /// <summary>
        /// 現在のアセンブリの場所を取得する
        /// </summary>
        public string CurrentDirLocation
        {
            get { return this.currentDirLocation; }
        }

        /// <summary>
        /// 設定ファイルの場所を取得する
        /// </summary>
        public string XmlFileLocation
        {
            get { return this.xmlFileLocation; }
        }

    }
    
}
