using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using 防盗编程器.dos;

namespace 防盗编程器
{
    public partial class MainForm : Form
    {
        private int lanIndex = 0;
        private Font curFont = new Font("Microsoft YaHei", 12F);
        private int fontIndex = 2;
        private int searchIndex = 0;
        private bool brandIsVisible = false;
        private bool lanIsVisible = false;
        private bool fontIsVisible = false;
        private bool moving = false;
        private Point oldMousePosition;
        private bool mallFlag = false;
        private DESCryptoServiceProvider des;

        private static string curJwi = "";
        private static long curExp = 0;
        private static string curCc = "";
        private string curSerialNo = "";

        private int _maxItemWidth1 = 0;
        private int _maxItemWidth2 = 0;
        private int _maxItemWidth3 = 0;
        private int _maxItemWidth4 = 0;

        /// <summary>
        /// 选中项的底色跟随当前配色方案
        /// </summary>
        private Color listItemColor
        {
            get { return PlatformColor1; }
        }

        private Color PlatformColor1;
        private Color PlatformColor2;
        private Color preLeaveColor;
        private Color tailLeaveColor;
        private Color preEnterColor;
        private Color tailEnterColor;
        private static Color startColor1 = Color.FromArgb(26, 156, 218);
        private static Color endColor1 = Color.FromArgb(22, 79, 122);
        private static Color startColor2 = Color.FromArgb(61, 208, 78);
        private static Color endColor2 = Color.FromArgb(51, 128, 49);

        // 菜单数据：键为 品牌、车型、TCU/ECU、模式 直接相连
        private List<string> brandList = new List<string>();
        private List<string> brandStrList = new List<string>();
        private List<string> modelStrList = new List<string>();
        private List<string> engineStrList = new List<string>();
        private List<string> findEcuList = new List<string>();
        private string ECUStr = "";
        private int filterNum = 0;
        private string brandCur = "";
        private string modelCur = "";
        private string engineCur = "";
        private string ecuCur = "";
        private Dictionary<string, List<string>> brand2ModelDic = new Dictionary<string, List<string>>();
        private Dictionary<string, List<string>> brandModel2TcuDic = new Dictionary<string, List<string>>();
        private Dictionary<string, List<string>> brandModel2EcuDic = new Dictionary<string, List<string>>();
        private Dictionary<string, List<string>> brandModel2EngineDic = new Dictionary<string, List<string>>();
        private Dictionary<string, List<string>> brandModelEngine2EcuDic = new Dictionary<string, List<string>>();
        private Dictionary<string, uint> brandModelEngineEcu2TaskId = new Dictionary<string, uint>();
        private Dictionary<string, List<string>> brandModelEngineEcu2WiringModeDic = new Dictionary<string, List<string>>();
        private Dictionary<string, uint> brandModelEcuMode2TaskId = new Dictionary<string, uint>();
        private Dictionary<string, uint> brandModelTcuMode2TaskId = new Dictionary<string, uint>();

        /// <summary>
        /// listBox2 的行号 → lanIndex：简体中文 0，English 1，العربية 14
        /// </summary>
        private Dictionary<int, int> lanIndexIndexDic = new Dictionary<int, int>() { { 0, 0 }, { 1, 1 }, { 2, 14 } };

        private string waitTitleStr;
        private string dealingData;
        private string cancelStr;
        private string retryStr;
        private string warningStr;
        private string mallStr;
        private string getSerialNoFail;
        private string tipStrConnectedSuccess;
        private string tipStrNotConnected;
        private string tipStrConfirmConnect;

        private ImmoProgClass.CallbackGetLanIndex CGetLanIndex1;
        private ImmoProgClass.CallbackShowMessageBoxForm ShowMessageBoxForm1;
        private ImmoProgClass.CallbackShowMessageBoxFormOne ShowMessageBoxFormOne1;
        private ImmoProgClass.CallbackShowMessageBoxFormTwo ShowMessageBoxFormTwo1;
        private ImmoProgClass.CallbackCloseForm CCloseForm1;
        private ImmoProgClass.CallbackGetAccessTokenAndJwiCC GetAccessTokenAndJwiCC1;
        private ImmoProgClass.CallbackWaitForm CWaitForm1;
        private ImmoProgClass.CallbackDosSendUrl DosSendUrl1;

        public MainForm()
        {
            InitializeComponent();
            curDlg = this;
            des = new DESCryptoServiceProvider();
            des.Key = Encoding.Default.GetBytes("KEY8BYTE");
            des.IV = Encoding.Default.GetBytes("IV8BYTES");

            // setting.ini 的 lan（zh、en、ar）对应 listBox2 的行
            string lanStr = Files.FilesINI.INIRead("setting", "lan", Application.StartupPath + "\\setting.ini").ToLower();
            int lanRow = Math.Max(0, Array.IndexOf(new string[] { "zh", "en", "ar" }, lanStr));
            lanIndex = lanIndexIndexDic[lanRow];
            curLanIndex = lanIndex;
            label7.Text = listBox2.Items[lanRow].ToString();

            listBox4_SelectedIndexChanged(1);
            SetLanText(lanIndex);
            UpdateMenu(lanIndex);
            readKey();
        }

        public int AddBrandListBox(string text)
        {
            return addListBoxText(BrandListBox, text);
        }

        public int AddModelListBox(string text)
        {
            return addListBoxText(modelListBox, text);
        }

        public int AddEngineListBox(string text)
        {
            return addListBoxText(engineListBox, text);
        }

        public int AddEcuListBox(string text)
        {
            return addListBoxText(ecuListBox, text);
        }

        public int ClearBrandListBox()
        {
            return clearListBox(BrandListBox);
        }

        public int ClearModelListBox()
        {
            return clearListBox(modelListBox);
        }

        public int ClearEngineListBox()
        {
            return clearListBox(engineListBox);
        }

        public int ClearEcuListBox()
        {
            return clearListBox(ecuListBox);
        }

        /// <summary>
        /// One text of language.ini for a lanIndex; the dialogs take their texts from it too.
        /// </summary>
        public static string LanText(int lanIndex, string key)
        {
            return Files.FilesINI.INIRead(lanIndex.ToString(), key, Application.StartupPath + "\\language.ini");
        }

        /// <summary>
        /// Sets every visible text and the tip strings from language.ini beside the program; its
        /// sections are the lanIndex values (0 中文, 1 English, 14 العربية).
        /// </summary>
        public void SetLanText(int lanIndex)
        {
            Func<string, string> lan = key => LanText(lanIndex, key);

            Text = lan("title");
            label5.Text = Text;
            PlatformButton.Text = lan("PlatformButton");
            DealDataButton.Text = lan("DealDataButton");
            SettingButton.Text = lan("SettingButton");
            button1.Text = lan("button1");
            button2.Text = lan("button2");
            mallStr = lan("mallStr");
            button3.Text = mallFlag ? mallStr : lan("button3");
            button7.Text = lan("button7");
            // Items are replaced in place, so the selection and its handler stay untouched.
            string[] searchNames = lan("listBox1").Split('|');
            for (int i = 0; i < listBox1.Items.Count && i < searchNames.Length; i++)
            {
                listBox1.Items[i] = searchNames[i];
            }
            label6.Text = listBox1.Items[searchIndex].ToString();
            string[] colorNames = lan("listBox4").Split('|');
            for (int i = 0; i < listBox4.Items.Count && i < colorNames.Length; i++)
            {
                listBox4.Items[i] = colorNames[i];
            }

            OkStr = lan("OkStr");
            tipStrCheckInternet = lan("tipStrCheckInternet");
            waitTitleStr = lan("waitTitleStr");
            dealingData = lan("dealingData");
            cancelStr = lan("cancelStr");
            retryStr = lan("retryStr");
            warningStr = lan("warningStr");
            getSerialNoFail = lan("getSerialNoFail");
            tipStrConnectedSuccess = lan("tipStrConnectedSuccess");
            tipStrNotConnected = lan("tipStrNotConenected");
            tipStrConfirmConnect = lan("tipStrConfirmConnect");
        }

        /// <summary>
        /// Loads menu.json beside the program (brand → model → TCUs and ECUs, each with its task id
        /// and optional wiring/mode list) into the menu dictionaries, then refills the brand list.
        /// </summary>
        public int UpdateMenu(int lanIndex)
        {
            brandList.Clear();
            brand2ModelDic.Clear();
            brandModel2TcuDic.Clear();
            brandModel2EcuDic.Clear();
            brandModelEngineEcu2TaskId.Clear();
            brandModelEngineEcu2WiringModeDic.Clear();
            brandModelEcuMode2TaskId.Clear();
            brandModelTcuMode2TaskId.Clear();

            JArray menu = JArray.Parse(File.ReadAllText(Path.Combine(Application.StartupPath, "menu.json")));
            foreach (JObject brandItem in menu)
            {
                string brand = (string)brandItem["brand"];
                brandList.Add(brand);
                brand2ModelDic[brand] = new List<string>();
                foreach (JObject modelItem in brandItem["models"])
                {
                    string model = (string)modelItem["model"];
                    brand2ModelDic[brand].Add(model);
                    AddMenuUnits(brand + model, modelItem["tcus"], brandModel2TcuDic, brandModelTcuMode2TaskId);
                    AddMenuUnits(brand + model, modelItem["ecus"], brandModel2EcuDic, brandModelEcuMode2TaskId);
                }
            }
            InitBrand();
            return 0;
        }

        /// <summary>
        /// A model without units of this kind gets no key, which the preselection rules of InitTCU
        /// and InitEcu2 rely on.
        /// </summary>
        private void AddMenuUnits(string brandModel, JToken units, Dictionary<string, List<string>> unitDic, Dictionary<string, uint> modeTaskIdDic)
        {
            if (units == null)
            {
                return;
            }
            unitDic[brandModel] = new List<string>();
            foreach (JObject unitItem in units)
            {
                string unit = (string)unitItem["name"];
                unitDic[brandModel].Add(unit);
                brandModelEngineEcu2TaskId[brandModel + unit] = (uint)unitItem["taskId"];
                if (unitItem["modes"] == null)
                {
                    continue;
                }
                brandModelEngineEcu2WiringModeDic[brandModel + unit] = new List<string>();
                foreach (JObject modeItem in unitItem["modes"])
                {
                    string mode = (string)modeItem["mode"];
                    brandModelEngineEcu2WiringModeDic[brandModel + unit].Add(mode);
                    modeTaskIdDic[brandModel + unit + mode] = (uint)modeItem["taskId"];
                }
            }
        }

        public void SetAllFont(Control control)
        {
            foreach (Control child in control.Controls)
            {
                child.Font = curFont;
                SetAllFont(child);
            }
        }

        public static void CWaitForm(string title, string text, bool flag, int type)
        {
            new waitMessageForm(title, text, flag, type).Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Hands the engine the current access token, jwi and cc; getToken renews them first when
        /// they are near expiry.
        /// </summary>
        public static int CGetAccessTokenAndJwiCC(StringBuilder accessToken, StringBuilder jwi, StringBuilder cc)
        {
            accessIdAndSignKeyInfo.getToken();
            accessToken.Append(accessIdAndSignKeyInfo.getAccssToken());
            jwi.Append(accessIdAndSignKeyInfo.getJwi());
            cc.Append(accessIdAndSignKeyInfo.getCC());
            return 0;
        }

        /// <summary>
        /// Renews the session with the refresh token and saves it; a refused refresh keeps the old
        /// values.
        /// </summary>
        public static void getNewcc()
        {
            string tokenStr = "";
            using (activation login = new activation(14 == curLanIndex))
            {
                if (0 != login.GetOidcLogin_refreshToken(ref curRefreshToken, accessIdAndSignKeyInfo.getSerialNum(), ref curAccessToken, ref curIdToken, ref tokenStr))
                {
                    return;
                }
            }
            setSessionFromTokens();
        }

        /// <summary>
        /// Takes jwi, exp and cc from curAccessToken / curIdToken into accessIdAndSignKeyInfo and
        /// saves the session in key/fc.dat.
        /// </summary>
        public static void setSessionFromTokens()
        {
            activation.getJwiFromAccessToken(curAccessToken, ref curJwi, ref curExp);
            curCc = activation.getccFromIdToken(curIdToken);
            activation.setAccessTokenAndJwi(curAccessToken, curJwi);
            accessIdAndSignKeyInfo.setAccessId(curCc);
            accessIdAndSignKeyInfo.setSignKey(curJwi);
            accessIdAndSignKeyInfo.setAccessToken(curAccessToken);
            accessIdAndSignKeyInfo.setExp(curExp);
            DosConfigUtil.saveConfig();
        }

        //配色方案：第一行蓝色，第二行绿色
        private void listBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox4_SelectedIndexChanged(listBox4.SelectedIndex + 1);
        }

        //搜索  button7
        private void button7_Click(object sender, EventArgs e)
        {
            Search(textBox1.Text);
        }

        //搜索历史：点选一条再搜索一次
        private void listBox5_Click(object sender, EventArgs e)
        {
            if (listBox5.SelectedItem != null)
            {
                textBox1.Text = listBox5.SelectedItem.ToString();
                Search(textBox1.Text);
            }
        }

        /// <summary>
        /// Fills the menu filters from the typed words and refreshes the menu. searchIndex (listBox1)
        /// picks what is compared: 0 all, 1 brand, 2 model, 3 TCU/ECU. A word hits a name that holds
        /// it, or a name part it is close to (GetRetSimilarity 0.8 or more). brandStrList gets the
        /// brands with a hit, modelStrList brand+model, findEcuList the units hit; ECUStr keeps the
        /// words when a unit holds one of them, otherwise the close matches in findEcuList decide the
        /// preselection. An empty search clears the filters. A new search goes to the history.
        /// </summary>
        private void Search(string text)
        {
            brandStrList.Clear();
            modelStrList.Clear();
            findEcuList.Clear();
            ECUStr = "";
            string[] words = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
            {
                bool unitHoldsWord = false;
                foreach (string brand in brandList)
                {
                    foreach (string model in brand2ModelDic[brand])
                    {
                        bool hit = (0 == searchIndex || 1 == searchIndex) && SearchHit(words, brand)
                            || (0 == searchIndex || 2 == searchIndex) && SearchHit(words, model);
                        if (0 == searchIndex || 3 == searchIndex)
                        {
                            List<string> units = new List<string>();
                            if (brandModel2TcuDic.ContainsKey(brand + model)) units.AddRange(brandModel2TcuDic[brand + model]);
                            if (brandModel2EcuDic.ContainsKey(brand + model)) units.AddRange(brandModel2EcuDic[brand + model]);
                            foreach (string unit in units.Where(u => SearchHit(words, u)))
                            {
                                hit = true;
                                findEcuList.Add(unit);
                                unitHoldsWord |= words.Any(w => unit.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0);
                            }
                        }
                        if (hit)
                        {
                            if (!brandStrList.Contains(brand)) brandStrList.Add(brand);
                            modelStrList.Add(brand + model);
                        }
                    }
                }
                if (unitHoldsWord)
                {
                    ECUStr = string.Join(" ", words);
                }
                if (!listBox5.Items.Contains(text.Trim()))
                {
                    listBox5.Items.Insert(0, text.Trim());
                    writeKey();
                }
            }
            InitBrand();
        }

        private bool SearchHit(string[] words, string name)
        {
            return words.Any(w => name.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0
                || name.Split(' ').Any(part => GetRetSimilarity(w.ToLower(), part.ToLower()) >= 0.8f));
        }
    }
}
