/*
 * Holds the data for switch-style settings. MSWFunction describes one function, grouped by
 * category and ordered within it, located by a bank and bit mask, with its default, current and
 * selected values kept as strings. Its MSWSettings list holds MSWSetting objects, each one
 * selectable value with English and Japanese labels. Setting MSWFunction.Language copies the
 * language to every MSWSetting already in the list, and each UIString-style getter returns
 * Japanese text only when the language is exactly "Japanese". Compare reports whether the selected
 * value matches the current one.
 */
using System;
using System.Collections;

namespace MemorySW
{
    /// <summary>
    /// One selectable value of a function: SettingValue holds the value string, DisplayOrder and
    /// IsDefault describe its place in a list, and Language picks which label UIString returns.
    /// </summary>
    internal class MSWSetting
    {
        private string myName;
        private string myLanguage;
        private string myUIString_ENG;
        private string myUIString_JP;
        private int myDisplayOrder;
        private bool myIsDefault;
        private string mySettingValue;
        private string myCommandEmulatorParameter;

        public string Name { get { return myName; } set { myName = value; } }
        public string Language { get { return myLanguage; } set { myLanguage = value; } }
        /// <summary>
        /// The comparison is exact and case-sensitive, so "japanese", null or any other value falls
        /// back to the English label.
        /// </summary>
        public string UIString { get { string bufString = myUIString_ENG; if (myLanguage == "Japanese") { bufString = myUIString_JP; } return bufString; } }
        public string UIString_ENG { get { return myUIString_ENG; } set { myUIString_ENG = value; } }
        public string UIString_JP { get { return myUIString_JP; } set { myUIString_JP = value; } }
        public int DisplayOrder { get { return myDisplayOrder; } set { myDisplayOrder = value; } }
        public bool IsDefault { get { return myIsDefault; } set { myIsDefault = value; } }
        public string SettingValue { get { return mySettingValue; } set { mySettingValue = value; } }
        public string CommandEmulatorParameter { get { return myCommandEmulatorParameter; } set { myCommandEmulatorParameter = value; } }

        /// <summary>
        /// Placeholder values only; CommandEmulatorParameter stays null.
        /// </summary>
        public MSWSetting()
        {
            myName = "Setting Name";
            myLanguage = "English";
            myUIString_ENG = "Display String(Eng)";
            myUIString_JP = "表示文字列(JP)";
            myDisplayOrder = 0;
            myIsDefault = false;
            mySettingValue = "0000";
        }

        /// <summary>
        /// Language always starts as "English" whatever the caller wants; assigning
        /// MSWFunction.Language later overwrites it for settings already in that function's list.
        /// CommandEmulatorParameter is left null.
        /// </summary>
        public MSWSetting(string Name, string UIString_ENG, string UIString_JP, int DisplayOrder, bool IsDefault, string SettingValue)
        {
            myName = Name;
            myLanguage = "English";
            myUIString_ENG = UIString_ENG;
            myUIString_JP = UIString_JP;
            myDisplayOrder = DisplayOrder;
            myIsDefault = IsDefault;
            mySettingValue = SettingValue;
        }

        /// <summary>
        /// Same as the previous constructor, but also stores CommandEmulatorParameter.
        /// </summary>
        public MSWSetting(string Name, string UIString_ENG, string UIString_JP, int DisplayOrder, bool IsDefault, string SettingValue, string CommandEmulatorParameter)
        {
            myName = Name;
            myLanguage = "English";
            myUIString_ENG = UIString_ENG;
            myUIString_JP = UIString_JP;
            myDisplayOrder = DisplayOrder;
            myIsDefault = IsDefault;
            mySettingValue = SettingValue;
            myCommandEmulatorParameter = CommandEmulatorParameter;
        }
    }

    public class MSWFunction
    {
        private string myLanguage;
        private bool myonlySBCS;
        private int myCategoryOrder;
        private string myCategoryUIName_ENG;
        private string myCategoryUIName_JP;
        private int myFunctionOrder;
        private string myName;
        private string myUIString_ENG;
        private string myUIString_JP;
        private string myBank;
        private string myBitMask;
        private string myDefaultSetting;
        /// <summary>
        /// CurrentSetting and SelectedSetting are the pair that Compare checks against each other.
        /// </summary>
        private string myCurrentSetting;
        private string myCurrentSettingName;
        private string mySelectedSetting;
        private string myCE_KeyName;
        private string myCE_CurrentSetting;

        /// <summary>
        /// The setter pushes the value into every MSWSetting present at that moment, so settings
        /// added to MSWSettings afterwards keep their own Language until this is set again. Every
        /// element must be an MSWSetting, because foreach casts each one.
        /// </summary>
        public String Language { get { return myLanguage; } set { myLanguage = value; foreach (MSWSetting MSWSetting in MSWSettings) { MSWSetting.Language = myLanguage; } } }
        public bool onlySBCS { get { return myonlySBCS; } set { myonlySBCS = value; } }

        public int CategoryOrder { get { return myCategoryOrder; } set { myCategoryOrder = value; } }
        /// <summary>
        /// Reads through the Language property, so it yields the same text as CategoryUIName.
        /// </summary>
        public string CategoryName { get { string bufString = myCategoryUIName_ENG; if (this.Language == "Japanese") { bufString = myCategoryUIName_JP; } return bufString; } }
        public string CategoryUIName { get { string bufString = myCategoryUIName_ENG; if (myLanguage == "Japanese") { bufString = myCategoryUIName_JP; } return bufString; } }
        public string CategoryUIName_ENG { get { return myCategoryUIName_ENG; } set { myCategoryUIName_ENG = value; } }
        public string CategoryUIName_JP { get { return myCategoryUIName_JP; } set { myCategoryUIName_JP = value; } }
        public int FunctionOrder { get { return myFunctionOrder; } set { myFunctionOrder = value; } }
        public string Name { get { return myName; } set { myName = value; } }
        public string UIString { get { string bufString = myUIString_ENG; if (("Japanese" == myLanguage)) { bufString = myUIString_JP; } return bufString; } }
        public string UIString_ENG { get { return myUIString_ENG; } set { myUIString_ENG = value; } }
        public string UIString_JP { get { return myUIString_JP; } set { myUIString_JP = value; } }
        public string Bank { get { return myBank; } set { myBank = value; } }
        public string BitMask { get { return myBitMask; } set { myBitMask = value; } }
        public string DefaultSetting { get { return myDefaultSetting; } set { myDefaultSetting = value; } }

        

        public string CurrentSetting { get { return myCurrentSetting; } set { myCurrentSetting = value; } }
        public string CurrentSettingName { get { return myCurrentSettingName; } set { myCurrentSettingName = value; } }

        public string SelectedSetting { get { return mySelectedSetting; } set { mySelectedSetting = value; } }
        public string CE_KeyName { get { return myCE_KeyName; } set { myCE_KeyName = value; } }
        public string CE_CurrentSetting { get { return myCE_CurrentSetting; } set { myCE_CurrentSetting = value; } }

        /// <summary>
        /// Untyped list of MSWSetting objects, created inline so it is never null, whichever
        /// constructor runs.
        /// </summary>
        public ArrayList MSWSettings = new ArrayList();

        /// <summary>
        /// Placeholder values; DefaultSetting is "0000", and the current, selected and CE fields
        /// stay null.
        /// </summary>
        public MSWFunction()
        {
            myCategoryUIName_ENG = "Cagegory Name";
            myCategoryUIName_JP = "Tab name (JP) ";
            myCategoryOrder = 0;
            myName = "Fuction 1";
            myLanguage = "English";
            myUIString_ENG = "Function_1(English)";
            myUIString_JP = "機能1(JP)";
            myFunctionOrder = 0;
            myBank = "M";
            myBitMask = "0030";
            myDefaultSetting = "0000";
            myonlySBCS = false;
        }

        /// <summary>
        /// DefaultSetting is fixed at "0000" and onlySBCS at false; the text, order, bank and mask
        /// fields come straight from the arguments.
        /// </summary>
        public MSWFunction(string CategoryName, string CategoryUIName_ENG, string CategoryUIName_JP,
                            int CategoryOrder, 
                            string Name, 
                            string Language, string UIString_ENG, string UIString_JP,
                            int FunctionOrder,
                            string Bank, 
                            string BitMask)
        {
            myCategoryUIName_ENG = CategoryUIName_ENG;
            myCategoryUIName_JP = CategoryUIName_JP;
            myCategoryOrder = CategoryOrder;
            myName = Name;
            myLanguage = Language;
            myUIString_ENG = UIString_ENG;
            myUIString_JP = UIString_JP;
            myFunctionOrder = FunctionOrder;
            myBank = Bank;
            myBitMask = BitMask;
            myDefaultSetting = "0000";
            this.myonlySBCS = false;
        }

        /// <summary>
        /// Unlike the previous constructor, DefaultSetting becomes "FFFF" and onlySBCS is taken
        /// from the caller.
        /// </summary>
        public MSWFunction(string CategoryName, string CategoryUIName_ENG, string CategoryUIName_JP, int CategoryOrder,
                            string Name,
                            string Language, string UIString_ENG,string UIString_JP,
                            int FunctionOrder,
                            string Bank, 
                            string BitMask, bool onlySBCS)
        {
            myCategoryUIName_ENG = CategoryUIName_ENG;
            myCategoryUIName_JP = CategoryUIName_JP;
            myCategoryOrder = CategoryOrder;
            myName = Name;
            myLanguage = Language;                
            myUIString_ENG = UIString_ENG;
            myUIString_JP = UIString_JP;
            myFunctionOrder = FunctionOrder;
            myBank = Bank;
            myBitMask = BitMask;
            myDefaultSetting = "FFFF";
            myonlySBCS = onlySBCS;
        }

        /// <summary>
        /// Copies the references from MSWSettingList into MSWSettings, and a null list leaves it
        /// empty. The copied settings keep their own Language, because myLanguage is assigned
        /// directly rather than through the property that would propagate it.
        /// </summary>
        public MSWFunction(ArrayList MSWSettingList)
        {
            if (MSWSettingList != null) { MSWSettings.AddRange(MSWSettingList); }
            myCategoryUIName_ENG = "Tab name (Eng)";
            myCategoryUIName_JP = "Tab name (JP) ";
            myCategoryOrder = 0;

            myName = "Fuction 1";
            myLanguage = "English";
            myUIString_ENG = "Funciton 1 (English)";
            myUIString_JP = "機能1(JP)";
            myFunctionOrder = 0;
            myBank = "M";
            myBitMask = "0030";
            myDefaultSetting = "0000";
            myonlySBCS = false;
        }

        /// <summary>
        /// Like the onlySBCS constructor, plus CE_KeyName. It also starts CE_CurrentSetting as an
        /// empty string and CurrentSetting as "0000", which no other constructor sets.
        /// </summary>
        public MSWFunction(string CategoryName, string CategoryUIName_ENG, string CategoryUIName_JP, 
                           int CategoryOrder,
                           string Name, 
                           string Language, string UIString_ENG, string UIString_JP, 
                           int FunctionOrder,
                           string Bank, 
                           string BitMask, bool onlySBCS,
                            string CE_KeyName)
        {
            myCategoryUIName_ENG = CategoryUIName_ENG;
            myCategoryUIName_JP = CategoryUIName_JP;
            myCategoryOrder = CategoryOrder;
            myName = Name;
            myLanguage = Language;
            myUIString_ENG = UIString_ENG;
            myUIString_JP = UIString_JP;
            myFunctionOrder = FunctionOrder;
            myBank = Bank;
            myBitMask = BitMask;
            myDefaultSetting = "FFFF";
            myonlySBCS = onlySBCS;
            myCE_KeyName = CE_KeyName;
            myCE_CurrentSetting = "";
            myCurrentSetting = "0000";
        }

        /// <summary>
        /// Walks the length of CurrentSetting and returns false at the first differing character.
        /// For example, "0030" against "0000" fails at index 2. Characters of SelectedSetting
        /// beyond that length are never read, so "0000" against "00001" returns true, while a
        /// shorter SelectedSetting makes the indexer throw. An empty CurrentSetting returns true
        /// without reading SelectedSetting.
        /// </summary>
        public bool Compare()
        {
            for (int i = 0; i < CurrentSetting.Length; i++)
            {
                if (CurrentSetting[i] != SelectedSetting[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
