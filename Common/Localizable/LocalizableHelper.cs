using System;
using System.Collections.Generic;

using System.IO;
using Common.Data;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Common.Localizable
{
    /// <summary>
    /// dictAllStr holds every unit of the current language file, keyed by unit name. The Msg,
    /// error-code, alarm and record tables are references to entries of it.
    /// </summary>
    public static class LangMng
    {
        #region 常量定义
        private const string cnsLangDir = "Resources\\Localizable\\";   // 语言资源文件所在目录（相对路径）
        private const string cnsLangInfoFile = "Resources\\Localizable\\LanguageInfo.xml";  // 语言信息文件（相对路径）
        private const string cnsLanguageFilePrefix = "Language_";     // 语言文件前缀
        private const string cnsMsgComponentName = "Msg";                               // 消息输出语言资源单元名
        private const string cnsServerErrCodeComponentName = "ServerErrorCodeParse";    // 服务器错误码语言资源单元名

        #endregion

        #region 数据成员
        private static LangConfig _LangInfo;
        // 用于提示信息的字符串表（根据当前语言）；key-键，value-字符串
        private static Dictionary<string, string> _DictStrTableMsg;
        // 服务器错误码解析的字符串表；key-code，value-Describe
        private static Dictionary<string, string> _DictStrTableServerErrCode;
        /// <summary>  报警描述字符串表；key-报警类型，value-描述  </summary>
        private static Dictionary<string, string> _DictAlarmTypeDesc;
        /// <summary> 录像类型描述字符串表; key-报警类型，value-描述 </summary>
        private static Dictionary<string, string> _DictRecordTypeDesc;
        #endregion

        #region 属性
        /// <summary>  语言信息  </summary>
        public static LangConfig LangInfo
        {
            get
            {
                if (_LangInfo == null)
                {
                    _LangInfo = LoadLangInfo();
                }
                return _LangInfo;
            }
        }
        /// <summary> 语言变化后，需要执行的委托 </summary>
        public static event EventHandler LanguageChangedEventHandler;
        /// <summary>  用于提示信息的字符串表（根据当前语言
        /// </summary>
        public static Dictionary<string, string> DictStrTableMsg
        {
            get
            {
                if (_DictStrTableMsg == null)
                {
                    _DictStrTableMsg = new Dictionary<string, string>();
                }
                return _DictStrTableMsg;
            }
        }
        /// <summary>  服务器错误码解析的字符串表
        /// </summary>
        public static Dictionary<string, string> DictStrTableServerErrCode
        {
            get
            {
                if (_DictStrTableServerErrCode == null)
                {
                    _DictStrTableServerErrCode = new Dictionary<string, string>();
                }
                return _DictStrTableServerErrCode;
            }
        }
        /// <summary>  报警描述字符串
        /// </summary>
        public static Dictionary<string, string> DictAlarmTypeDesc
        {
            get
            {
                if (_DictAlarmTypeDesc == null)
                {
                    _DictAlarmTypeDesc = new Dictionary<string, string>();
                }
                return _DictAlarmTypeDesc;
            }
        }
        /// <summary> 录像类型描述
        /// </summary>
        public static Dictionary<string, string> DictRecordTypeDesc
        {
            get
            {
                if (_DictRecordTypeDesc == null)
                {
                    _DictRecordTypeDesc = new Dictionary<string, string>();
                }
                return _DictRecordTypeDesc;
            }
        }
        #endregion

        #region 函数

        #region public
        /// <summary>  加载Msg字符串表和服务器错误码字符串表 
        /// </summary>
        public static void LoadDictStrTableMsg(string sLangs)
        {
            try
            {
                // These tables are taken from dictAllStr, so LoadLangXml must fill it first, or
                // each table is empty. A unit absent from the file also yields an empty
                // dictionary.
                _DictStrTableMsg = GetStringResurce(cnsMsgComponentName, sLangs);
                _DictStrTableServerErrCode = GetStringResurce(cnsServerErrCodeComponentName, sLangs);

                _DictAlarmTypeDesc = GetStringResurce("AlarmType", sLangs);
                _DictRecordTypeDesc = GetStringResurce("RecordType", sLangs);

                // DataTransceiver gets the same dictionary instance, so it has to be reassigned
                // each time the tables are rebuilt.
                Communicate.DataTransceiver.DictStrTableServerErrCode = _DictStrTableServerErrCode;
            }
            catch (System.Exception e)
            {
                MsgBox.Exp(e, true);
            }
        }
        /// <summary>  修改当前语言
        /// </summary>
        public static bool ModifyCurLang(string lang)
        {
            // Uses _LangInfo directly, so LangInfo must have been read once before, or this throws
            // NullReferenceException. Returns true both when the language is unchanged and after
            // switching. Returns false only when Language_<lang>.xml does not exist.
            if (_LangInfo.CurLang != lang)
            {
                string langDir = ConstDefine.AppPath + "\\" + cnsLangDir;
                if (!File.Exists(langDir + cnsLanguageFilePrefix + lang + ".xml"))
                    return false;

                _LangInfo.CurLang = lang;
                // Order matters. LoadLangXml clears and refills dictAllStr, and then the tables
                // are taken from it again. Listeners get the language string as sender once the
                // new tables are in place, and the choice is saved last.
                LoadLangXml(lang);
                LoadDictStrTableMsg(lang);
                if (LanguageChangedEventHandler != null)
                {
                    LanguageChangedEventHandler(lang, new EventArgs());
                }
                SaveLangInfo();
            }

            return true;
        }

        public static List<string> GetLangList(string lang)
        {
            // Reads _LangInfo without loading it, so this returns an empty list until LangInfo has
            // been read. The matching item's own list is returned, not a copy.
            if (string.IsNullOrEmpty(lang) || _LangInfo == null)
            {
                return new List<string>();
            }
            for (int i = 0; i < _LangInfo.LangItems.Count; i++)
            {
                if (lang == _LangInfo.LangItems[i].Name)
                {
                    return _LangInfo.LangItems[i].Langs;
                }
            }
            return new List<string>();
        }

        /// <summary>  获取指定语言单元的字符串资源；如果未指定语言，则获取用户定义的语言
        /// </summary>
        public static Dictionary<string, string> GetStringResurce(string unitName)
        {
            if (LangInfo == null)
            {
                return new Dictionary<string,string>();
            }
            return GetStringResurce(unitName, _LangInfo.CurLang);
        }
        /// <summary>  编辑控件的文本 
        /// </summary>
        public static void EditControlTxt(Control control, Dictionary<string, string> table)
        {
            // Children are handled before the control itself, so nested containers are translated
            // at any depth. A control whose Name is not a key keeps its current text. A null table
            // throws.
            if (table.Count < 1 || control == null)
            {
                return;
            }

            // 遍历下层，将不存在的控件都以相同的方式进行递归遍历
            foreach (Control com in control.Controls)
            {
                EditControlTxt(com, table);
            }

            // 为当前控件赋值
            if (table.ContainsKey(control.Name))
            {
                control.Text = table[control.Name];
            }
        }

        /// <summary>  根据语言描述获取语言类型串 
        /// </summary>
        public static string GetLangFromDesc(string sLanuageDesc)
        {
            string sLang = string.Empty;

            // Takes the text between the last '[' and the last ']', so "English [en]" gives "en".
            // With no brackets, or with ']' before '[', the result is empty. A null description
            // throws.
            int iRegLeft = sLanuageDesc.LastIndexOf('[');
            int iRegRight = sLanuageDesc.LastIndexOf(']');

            if (iRegLeft > -1 && iRegRight > -2 && iRegRight > iRegLeft)
            {
                sLang = sLanuageDesc.Substring(iRegLeft + 1, iRegRight - iRegLeft - 1);
            }

            return sLang;
        }

        #endregion

        #region private
        /// <summary>  加载语言信息
        /// </summary>
        private static LangConfig LoadLangInfo()
        {
            try
            {
                string LangInfoFileName = ConstDefine.AppPath + "\\" + cnsLangInfoFile;
                // A missing or unreadable file shows an error box and gives an empty LangConfig
                // with CurLang empty, so the caller always gets an object.
                if (!File.Exists(LangInfoFileName))
                {
                    MsgBox.Error("语言信息文件不存在（The file is not exist）！\n" + LangInfoFileName);
                    return new LangConfig();
                }
                
                XmlSerializer xmlHlpr = null;             
                Stream stream = null;                
                LangConfig MergeParam = null;  
                              
                try
                {                   
                    xmlHlpr = new XmlSerializer(typeof(LangConfig));
                    stream = new FileStream(LangInfoFileName, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);   
                    MergeParam = xmlHlpr.Deserialize(stream) as LangConfig;
                }
                catch (Exception )
                {
                    MsgBox.Error("语言信息文件已损坏（The file is broken）！\n" + LangInfoFileName);
                    return new LangConfig();
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }

                // The tables are built from whatever dictAllStr holds at this point, because this
                // method does not load the language file itself.
                LoadDictStrTableMsg(MergeParam.CurLang);
                return MergeParam;
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, false);
                return new LangConfig();
            }
        }
        /// <summary>  保存语言信息 
        /// </summary>
        public static void SaveLangInfo()
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LangConfig));
            // FileMode.Create overwrites the existing info file.
            Stream writer = new FileStream(ConstDefine.AppPath + "\\" + cnsLangInfoFile, System.IO.FileMode.Create);

            serializer.Serialize(writer, _LangInfo);
            writer.Close();
        }
        /// <summary>  加载语言XML文件 
        /// </summary>
        public static void LoadLangXml(string lang)
        {
            string sFile = ConstDefine.AppPath + "\\" + cnsLangDir + cnsLanguageFilePrefix + lang + ".xml";
            // A missing file leaves dictAllStr, and so the current tables, untouched.
            if (!File.Exists(sFile))
            {
                MsgBox.Warning("语言文件不存在（The language file is not exist）！ \n" + sFile);
                return;
            }
            try
            {
                dictAllStr.Clear();
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(sFile);
                // External resources referenced by the file are not resolved.
                reader.XmlResolver = null;
                doc.Load(reader);

                System.Xml.XmlNode root = doc.DocumentElement;

                // 获取所有的单元
                System.Xml.XmlNodeList compDom = root.SelectNodes("Component");

                foreach (System.Xml.XmlNode node in compDom)
                {
                    try
                    {
                        // 单元名
                        string key = node.SelectSingleNode("Name").InnerText;
                        // The first component with a given name wins; later duplicates are
                        // skipped.
                        if (!dictAllStr.ContainsKey(key))   // 如果该单元已经存在，则不再处理
                        {
                            Dictionary<string, string> dictComponetStrTbl = new Dictionary<string, string>();
                            dictAllStr.Add(key, dictComponetStrTbl);

                            System.Xml.XmlNodeList itemDom = node.SelectNodes("StringList/String");
                            foreach (System.Xml.XmlNode item in itemDom)
                            {
                                try
                                {
                                    // A duplicate key throws on Add and is skipped, keeping the
                                    // first value. An entry without the key or value attribute is
                                    // skipped the same way. A component without a Name element is
                                    // skipped by the outer catch.
                                    dictComponetStrTbl.Add(item.SelectSingleNode("@key").InnerText, item.SelectSingleNode("@value").InnerText);
                                }
                                catch (System.Exception)
                                {
                                    continue;
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                reader.Close();
            }
            catch (System.Exception ex)
            {
                // A failure part-way leaves dictAllStr with only the components read so far.
                MsgBox.Error(string.Format("{0}\n{1}", ex.Message, sFile));
            }
        }
        /// <summary>  获取指定语言单元的字符串资源；如果未指定语言，则获取用户定义的语言
        /// </summary>
        private static Dictionary<string, string> GetStringResurce(string unitName, string lang)
        {
            try
            {
                // Returns the stored dictionary itself, so callers share it with dictAllStr.
                if (dictAllStr.ContainsKey(unitName))
                {
                    return dictAllStr[unitName];
                }
                else
                {
                    return new Dictionary<string, string>();
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
                return new Dictionary<string, string>();
            }
        }
        #endregion

        #endregion

        /// <summary> 语言信息集合  </summary>
        private static Dictionary<string, Dictionary<string, string>> dictAllStr = new Dictionary<string, Dictionary<string, string>>();

    }

    [Serializable]
    public class LangConfig
    {
        private string _curLang;
        private List<LangItem> _LangItems;

        public LangConfig()
        {
            _LangItems = new List<LangItem>();
            _curLang = string.Empty;
        }

        /// <summary>
        /// CurLang is written as an attribute. Each LangItem pairs a Name with its Langs list,
        /// which GetLangList looks up by name.
        /// </summary>
        [XmlAttribute]
        public string CurLang
        {
            get
            {
                return _curLang;
            }
            set
            {
                _curLang = value;
            }
        }

        public List<LangItem> LangItems
        {
            get { return _LangItems; }
            set { _LangItems = value; }
        }
    }

    public class LangItem
    {
        private string _name;
        private List<string> _langs;
        public LangItem()
        {
            _langs = new List<string>();
            _name = string.Empty;
        }

        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public List<string> Langs
        {
            get { return _langs; }
            set { _langs = value; }
        }
    }
}
