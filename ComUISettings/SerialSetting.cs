/*
 * Holds the option tables for four serial port parameters and works out which entry of each is the
 * default. SerialSetting fills each ModeParam's Settings list with PortSettingElement entries
 * whose Value is a short code, marks one entry per list as default, and ModeParam.SetDefault
 * copies that entry's Value into Value_Default. The ValueName_* properties turn a stored code back
 * into its UIString by scanning the same list. List order matters outside this file, because
 * ComSettingCtrl binds combos to these lists and maps string fields to positions in them.
 */
using System;
using System.Collections;
using System.IO.Ports;

namespace ComUISettings
{ 
    /// <summary>
    /// シリアルポートの情報を格納するオブジェクト
    /// </summary>
    public class SerialSetting
    {
        #region プロパティ

        /// <summary>
        /// Public fields, so callers bind to Baud.Settings and the others directly; each ModeParam
        /// starts with an empty list.
        /// </summary>
        public ModeParam Baud   = new ModeParam();
        public ModeParam Data   = new ModeParam();
        public ModeParam Parity = new ModeParam();
        public ModeParam Stop   = new ModeParam();

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SerialSetting()
        {
            // Arguments are name, Value code, IsDefault, UI text and Japanese UI text; for baud
            // the code is not the rate, so 9600 has code "3".
            Baud.Settings.Add(new PortSettingElement("4800", "2", false ,"4800", "4800"));
            Baud.Settings.Add(new PortSettingElement("9600", "3", true, "9600", "9600"));
            Baud.Settings.Add(new PortSettingElement("19200", "4", false, "19200", "19200"));
            Baud.Settings.Add(new PortSettingElement("38400", "5", false, "38400", "38400"));
            // Must follow the Add calls, since SetDefault only scans entries already in the list.
            Baud.SetDefault();
            Parity.Settings.Add(new PortSettingElement("none", "0", true ,"None", "None"));
            Parity.Settings.Add(new PortSettingElement("odd", "1", false ,"Odd", "Odd"));
            Parity.Settings.Add(new PortSettingElement("even", "2", false, "Even", "Even"));
            Parity.SetDefault();
            Data.Settings.Add(new PortSettingElement("7bit", "0", false ,"7", "7"));
            Data.Settings.Add(new PortSettingElement("8bit", "1", true ,"8", "8"));
            Data.SetDefault();
            Stop.Settings.Add(new PortSettingElement("1bit", "0", true ,"1", "1"));
            Stop.Settings.Add(new PortSettingElement("2bit", "1", false ,"2", "2"));
            Stop.SetDefault();

        }

        /// <summary>
        /// 初期化時にデフォルト値を設定する
        /// </summary>
        public void SetDefault()
        {
            // Repeats the per-parameter scans done in the constructor; with unchanged lists the
            // results are the same.
            Baud.SetDefault();
            Data.SetDefault();
            Parity.SetDefault();
            Stop.SetDefault();
        }
        #endregion
    }

    /// <summary>
    /// A code-valued parameter: Settings lists the allowed entries, and the three Value_* strings
    /// hold codes that the ValueName_* getters resolve to display text.
    /// </summary>
    public class ModeParam
    {
        #region アクセサ
        private string myValue_Default;
        private string myValue_Current;
        private string myValue_New;

        /// <summary>
        /// プロパティ値を返す
        /// </summary>
        public String Value_Default
        {
            get
            {
                return myValue_Default;
            }
            set
            {
                myValue_Default = value;
            }
        }
        /// <summary>
        /// プロパティ値を返す
        /// </summary>
        public String Value_Current
        {
            get
            {
                return myValue_Current;
            }
            set
            {
                myValue_Current = value;
            }
        }
        /// <summary>
        /// プロパティ値を返す
        /// </summary>
        public String Value_New
        {
            get
            {
                return myValue_New;
            }
            set
            {
                myValue_New = value;
            }
        }
        /// <summary>
        /// プロパティ値を返す
        /// </summary>
        public String ValueName_Current
        {
            // Linear scan that keeps the last element whose Value equals the stored code; it
            // returns "" when nothing matches, including while the code is still null.
            get
            {
                string strName = "";
                foreach (PortSettingElement setControl in Settings)
                {
                    if (setControl.Value == myValue_Current)
                    {
                        strName = setControl.UIString;
                    }

                }
                return strName;
            }
        }
        /// <summary>
        /// プロパティ値を返す
        /// </summary>
        public String ValueName_Default
        {
            get
            {
                string strName = "";
                foreach (PortSettingElement setControl in Settings)
                {
                    if (setControl.Value == myValue_Default)
                    {
                        strName = setControl.UIString;
                    }

                }
                return strName;
            }
        }
        /// <summary>
        /// プロパティ値を返す
        /// </summary>
        public String ValueName_New
        {
            get
            {
                string strName = "";
                foreach (PortSettingElement setControl in Settings)
                {
                    if (setControl.Value == myValue_New)
                    {
                        strName = setControl.UIString;
                    }

                }
                return strName;
            }
        }

        /// <summary>
        /// Holds PortSettingElement objects; the foreach loops cast every item, so any other type
        /// added here throws InvalidCastException when scanned.
        /// </summary>
        public ArrayList Settings = new ArrayList();

        #endregion

        #region パブリックメソッド
        /// <summary>
        ///必要な初期化を行う
        /// </summary>
        public void SetDefault()
        {
            // If several entries have IsDefault set, the last one wins; if none do, Value_Default
            // keeps its previous value, which is null on a new ModeParam.
            foreach (PortSettingElement setControl in Settings)
            {
                if (setControl.IsDefault == true)
                {
                    Value_Default = setControl.Value;
                }
            }

        }
        #endregion

    }

    /// <summary>
    /// 設定値に対応するオブジェクト。名称、値、デフォルト設定、UIでの表示文字列を持つ。
    /// </summary>
    public class PortSettingElement
    {
        #region アクセサ

        /// <summary>
        /// Plain data holder; the names Value and UIString are referenced as strings by the combo
        /// bindings in ComSettingCtrl, so renaming them breaks those bindings without a compile
        /// error.
        /// </summary>
        private String myName;
        private String myValue;
        private Boolean myIsDefault;
        private String myUIString;
        private String myUIString_JP;

        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_Name">名称</param>
        /// <param name="_Value">設定値</param>
        /// <param name="_IsDefault">デフォルト値の場合はTrue</param>
        /// <param name="_UIString">UIでの表示文字列</param>
        /// <param name="_UIString_JP">UIでの表示文字列（日本語）</param>
        public PortSettingElement(string _Name, string _Value ,bool  _IsDefault, string _UIString, string _UIString_JP)
        {
            myName           = _Name;
            myValue         = _Value;
            myIsDefault      = _IsDefault;
            myUIString       = _UIString;
            myUIString_JP    = _UIString_JP;

        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get { return myName; } set { myName = value; } }
        /// <summary>
        /// 設定値
        /// </summary>
        public string Value { get { return myValue; } set { myValue = value; } }
        /// <summary>
        /// デフォルト値かどうか？
        /// </summary>
        public bool IsDefault { get { return myIsDefault; } set { myIsDefault = value; } }
        /// <summary>
        ///UIでの表示文字列
        /// </summary>
        public string UIString { get { return myUIString; } set { myUIString = value; } }
        /// <summary>
        /// Set from the constructor's fifth argument; in the shown tables it equals UIString.
        /// </summary>
        public string UIString_JP { get { return myUIString_JP; } set { myUIString_JP = value; } }

        #endregion

    }
}
