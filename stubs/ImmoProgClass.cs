// Stand-in for the box's engine (the maker's ImmoProg library and the programmer box behind it):
// a plain replacement that lets the program run. The box's state (connected, serial, the account
// stored in it) is read from box.ini beside the program; the engine talks back to the program only
// through the callbacks MainForm registers with initCallback…, as the real engine does.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace 防盗编程器
{
    public static class ImmoProgClass
    {
        public delegate int CallbackGetLanIndex();
        public delegate int CallbackShowMessageBoxForm(string title, string text, int count, string strings);
        public delegate int CallbackShowMessageBoxFormOne(string title, string text, string button1);
        public delegate int CallbackShowMessageBoxFormTwo(string title, string text, string button1, string button2);
        public delegate void CallbackCloseForm();
        public delegate int CallbackGetAccessTokenAndJwiCC(StringBuilder accessToken, StringBuilder jwi, StringBuilder cc);
        public delegate void CallbackWaitForm(string title, string text, bool flag, int type);
        public delegate int CallbackDosSendUrl(string jsonStr);

        private static CallbackGetLanIndex getLanIndex;
        private static CallbackShowMessageBoxForm showMessageBoxForm;
        private static CallbackShowMessageBoxFormOne showMessageBoxFormOne;
        private static CallbackShowMessageBoxFormTwo showMessageBoxFormTwo;
        private static CallbackWaitForm waitForm;
        private static CallbackCloseForm closeForm;
        private static CallbackGetAccessTokenAndJwiCC getAccessTokenAndJwiCC;
        private static CallbackDosSendUrl dosSendUrl;
        // The reply of the last DOS request, handed back by setDosRequestBackText.
        private static string dosBackText = "";

        public static void initCallbackGetLanIndex(CallbackGetLanIndex callback) { getLanIndex = callback; }
        public static void initCallbackShowMessageBoxForm(CallbackShowMessageBoxForm callback) { showMessageBoxForm = callback; }
        public static void initCallbackShowMessageBoxFormOne(CallbackShowMessageBoxFormOne callback) { showMessageBoxFormOne = callback; }
        public static void initCallbackShowMessageBoxFormTwo(CallbackShowMessageBoxFormTwo callback) { showMessageBoxFormTwo = callback; }
        public static void initCallbackWaitForm(CallbackWaitForm callback) { waitForm = callback; }
        public static void initCallbackCloseWaitForm(CallbackCloseForm callback) { closeForm = callback; }
        public static void initCallbackGetAccessTokenAndJwiCC(CallbackGetAccessTokenAndJwiCC callback) { getAccessTokenAndJwiCC = callback; }
        public static void initCallbackDosSendUrl(CallbackDosSendUrl callback) { dosSendUrl = callback; }

        private static string Box(string key)
        {
            return Files.FilesINI.INIRead("box", key, Application.StartupPath + "\\box.ini");
        }

        // Chinese for language 0, English for the others.
        private static string T(string zh, string en)
        {
            return getLanIndex() == 0 ? zh : en;
        }

        public static int CheckPCBoxConnect()
        {
            return Box("connected") == "1" ? 1 : 0;
        }

        public static int GetPCSerial(StringBuilder sn, ref int len)
        {
            string serial = Box("connected") == "1" ? Box("serial") : "";
            sn.Clear().Append(serial);
            len = serial.Length;
            return len > 0 ? 0 : -1;
        }

        public static int GetUserInfo(StringBuilder user, ref int userLen, StringBuilder pwd, ref int pwdLen)
        {
            string u = Box("user");
            string p = Box("pwd");
            user.Clear().Append(u);
            pwd.Clear().Append(p);
            userLen = u.Length;
            pwdLen = p.Length;
            return 0;
        }

        public static void wwaitForm(string title, string text, bool flag, int type)
        {
            waitForm(title, text, flag, type);
        }

        public static void closeWaitForm()
        {
            closeForm();
        }

        public static void setDosRequestBackText(string text, int len)
        {
            dosBackText = text.Substring(0, Math.Min(len, text.Length));
        }

        /// <summary>
        /// Runs task taskId for param (brand, model and ECU on three lines): asks the user, sends the
        /// task to the diagnostic service through the program and shows its reply. 0 when the
        /// service answered, -1 when the user declined, there is no sign-in or no reply came.
        /// </summary>
        public static int StartFunction(uint taskId, string param)
        {
            string title = T("功能", "Function") + " " + taskId;
            if (1 != showMessageBoxFormTwo(title, T("开始执行: ", "Start: ") + param.Replace("\n", " > ") + " ?", T("开始", "Start"), T("取消", "Cancel")))
            {
                return -1;
            }
            StringBuilder accessToken = new StringBuilder(4096);
            StringBuilder jwi = new StringBuilder(256);
            StringBuilder cc = new StringBuilder(256);
            getAccessTokenAndJwiCC(accessToken, jwi, cc);
            if (accessToken.Length == 0)
            {
                showMessageBoxFormOne(title, T("未登录", "Not signed in"), T("确定", "OK"));
                return -1;
            }
            wwaitForm(title, T("正在处理...", "Working..."), false, 1);
            JArray form = new JArray();
            form.Add(new JObject { { "type", "text" }, { "name", "taskId" }, { "value", taskId.ToString() } });
            form.Add(new JObject { { "type", "text" }, { "name", "param" }, { "value", param } });
            form.Add(new JObject { { "type", "text" }, { "name", "lan" }, { "value", getLanIndex().ToString() } });
            form.Add(new JObject { { "type", "text" }, { "name", "cc" }, { "value", cc.ToString() } });
            JObject request = new JObject
            {
                { "method", "POST" },
                { "urlRelatviePath", Files.FilesINI.INIRead("service", "diagnostic", Application.StartupPath + "\\setting.ini") + "/task/" + taskId },
                { "form", form },
                { "expectReturnType", "text" }
            };
            dosBackText = "";
            dosSendUrl(request.ToString());
            closeWaitForm();
            if (dosBackText == "")
            {
                showMessageBoxFormOne(title, T("服务无应答", "No reply from the service"), T("确定", "OK"));
                return -1;
            }
            showMessageBoxFormOne(title, dosBackText, T("确定", "OK"));
            return 0;
        }

        /// <summary>
        /// Hands the data file at filePath to the box: answers with its name, size and checksum
        /// (the byte sum, 16 bits). 0 when read, -1 when the file cannot be read.
        /// </summary>
        public static int DealData(string filePath)
        {
            string title = T("数据处理", "Data processing");
            byte[] data;
            try
            {
                data = File.ReadAllBytes(filePath);
            }
            catch (Exception)
            {
                showMessageBoxFormOne(title, T("无法读取文件: ", "Cannot read the file: ") + filePath, T("确定", "OK"));
                return -1;
            }
            wwaitForm(title, Path.GetFileName(filePath), false, 1);
            int sum = 0;
            foreach (byte b in data)
            {
                sum = (sum + b) & 0xFFFF;
            }
            closeWaitForm();
            showMessageBoxFormOne(title, Path.GetFileName(filePath) + "\r\n" + data.Length + T(" 字节, 校验和 ", " bytes, checksum ") + sum.ToString("X4"), T("确定", "OK"));
            return 0;
        }

        // The box's serial and the interface language, named in the answers below.
        private static string BoxInfo()
        {
            StringBuilder sn = new StringBuilder(15);
            int len = 15;
            GetPCSerial(sn, ref len);
            return T("设备序列号: ", "Box serial: ") + sn + "\r\n" + T("语言: ", "Language: ") + getLanIndex();
        }

        //设置: sends the program's settings (its language) to the box
        public static void UploadPCBox()
        {
            string title = T("设置", "Settings");
            if (0 == CheckPCBoxConnect())
            {
                showMessageBoxFormOne(title, T("设备未连接", "The box is not connected"), T("确定", "OK"));
                return;
            }
            if (1 != showMessageBoxFormTwo(title, T("把设置写入设备?", "Write the settings to the box?"), T("确定", "OK"), T("取消", "Cancel")))
            {
                return;
            }
            wwaitForm(title, T("正在写入...", "Writing..."), false, 1);
            string info = BoxInfo();
            closeWaitForm();
            showMessageBoxFormOne(title, T("设置已写入设备\r\n", "Settings written to the box\r\n") + info, T("确定", "OK"));
        }

        //邮件反馈: collects the feedback log of the box
        public static void FeedBacklOG()
        {
            string title = T("反馈", "Feedback");
            int id = showMessageBoxForm(title, T("反馈日志\r\n", "Feedback log\r\n") + BoxInfo(), 3, T("发送\t保存\t取消", "Send\tSave\tCancel"));
            if (1 == id || 2 == id)
            {
                showMessageBoxFormOne(title, (1 == id ? T("反馈日志已发送", "Feedback log sent") : T("反馈日志已保存", "Feedback log saved")) + "\r\n" + BoxInfo(), T("确定", "OK"));
            }
        }

        //帮助文档
        public static void HelpShow()
        {
            showMessageBoxFormOne(T("帮助", "Help"), T("帮助文档\r\n", "Help\r\n") + BoxInfo(), T("确定", "OK"));
        }

        //防盗论坛
        public static void TerraceShow()
        {
            showMessageBoxFormOne(T("论坛", "Forum"), T("防盗论坛\r\n", "Immobilizer forum\r\n") + BoxInfo(), T("确定", "OK"));
        }
    }
}
