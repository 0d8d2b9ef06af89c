using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using log4netTest;

namespace 防盗编程器
{
    public partial class MainForm : Form
    {
        #region 选择框选项
        /// <summary>
        /// Marshals onto the UI thread when called from elsewhere; selecting an item raises
        /// BrandListBox_SelectedIndexChanged, which refills the model list.
        /// </summary>
        private void SetBrandSelected(string str)
        {
            if (BrandListBox.InvokeRequired)
            {
                Action<string> call = x => BrandListBox.SelectedItem = x;
                BrandListBox.Invoke(call, str);
            }
            else
            {
                BrandListBox.SelectedItem = str;
            }
        }

        private void SetModelSelected(string str)
        {
            if (modelListBox.InvokeRequired)
            {
                Action<string> call = x => modelListBox.SelectedItem = x;
                modelListBox.Invoke(call, str);
            }
            else
            {
                modelListBox.SelectedItem = str;
            }
        }

        private void SetEngineSelected(string str)
        {
            if (engineListBox.InvokeRequired)
            {
                Action<string> call = x => engineListBox.SelectedItem = x;
                engineListBox.Invoke(call, str);
            }
            else
            {
                engineListBox.SelectedItem = str;
            }
        }

        private void SetEcuSelected(string str)
        {
            if (ecuListBox.InvokeRequired)
            {
                Action<string> call = x => ecuListBox.SelectedItem = x;
                ecuListBox.Invoke(call, str);
            }
            else
            {
                ecuListBox.SelectedItem = str;
            }
        }
        #endregion

        #region 界面回调
        /// <summary>
        /// Fills the brand list and clears the three lists below it, since their contents depend on
        /// the brand. If brandStrList has entries, only those are shown and its first entry is
        /// preselected. Otherwise every entry of brandList is shown and the first one is
        /// preselected. If both are empty, the list stays empty and nothing is selected.
        /// </summary>
        public int InitBrand() /*核心菜单的树状选项代码段*/
        {
            ClearBrandListBox();
            ClearModelListBox();
            ClearEngineListBox();
            ClearEcuListBox();
            int defBrandIndex = -1;
            string defBrand = "";
            // Used only to measure item text, so the horizontal scroll extent can fit the widest
            // entry.
            Graphics g = this.CreateGraphics();
            // Reset on every fill so a shorter list does not keep an old, wider extent.
            _maxItemWidth1 = 0;

            if (brandStrList.Count > 0)
            {
                defBrand = brandStrList[0];
                for (int i = 0; i < brandStrList.Count; i++)
                {
                    AddBrandListBox(brandStrList[i]);
                    SizeF itemSize = g.MeasureString(brandStrList[i], BrandListBox.Font);
                    if (itemSize.Width > _maxItemWidth1)
                    {
                        _maxItemWidth1 = (int)itemSize.Width;
                    }
                }
            }
            else if (brandList.Count > 0)
            {
                defBrandIndex = 0;
                for (int i = 0; i < brandList.Count; i++)
                {
                    AddBrandListBox(brandList[i]);
                    SizeF itemSize = g.MeasureString(brandList[i], BrandListBox.Font);
                    if (itemSize.Width > _maxItemWidth1)
                    {
                        _maxItemWidth1 = (int)itemSize.Width;
                    }
                }
            }

            if (brandCur != "" && brandList.Contains(brandCur))
            {
                SetBrandSelected(brandCur);
            }
            // These selections come after the brandCur one, so when a default exists it is the
            // selection that stays in effect.
            if (-1 != defBrandIndex)
            {
                SetBrandSelected(brandList[defBrandIndex]);
            }
            else if (defBrand != "")
            {
                SetBrandSelected(defBrand);
            }

            // The extent adds the vertical scrollbar width so the widest item is not hidden under
            // the scrollbar. For example, a 180 px item with a 17 px scrollbar gives an extent of
            // 197.
            if (BrandListBox.InvokeRequired)
            {
                Action<int> call = x => BrandListBox.HorizontalExtent = x + SystemInformation.VerticalScrollBarWidth;
                BrandListBox.Invoke(call, _maxItemWidth1);
            }
            else
            {
                BrandListBox.HorizontalExtent = _maxItemWidth1 + SystemInformation.VerticalScrollBarWidth;
            }
            g.Dispose();
            return 0;
        }

        /// <summary>
        /// Fills the model list for one brand and clears the TCU and ECU lists. A brand missing
        /// from brand2ModelDic leaves the list empty, and only the extent is reset.
        /// </summary>
        public int InitModel(string brand)      /*核心菜单的树状选项代码段*/
        {
            ClearModelListBox();
            ClearEngineListBox();
            ClearEcuListBox();

            Graphics g = this.CreateGraphics();
            _maxItemWidth2 = 0;
            if (brand2ModelDic.ContainsKey(brand))
            {
                // When modelStrList has entries, it acts as a filter. Its entries are brand and
                // model joined with no separator, so brand "A" with model "B6" must appear as
                // "AB6".
                if (modelStrList.Count > 0)
                {
                    string defModel = "";
                    List<string> elems = brand2ModelDic[brand];
                    for (int i = 0; i < elems.Count; i++)
                    {
                        if (modelStrList.Contains(brand + elems[i]))
                        {
                            AddModelListBox(elems[i]);
                            // The first model that passes the filter becomes the fallback
                            // selection when modelCur is empty or not in this brand.
                            if (defModel == "")
                            {
                                defModel = elems[i];
                            }
                            SizeF itemSize = g.MeasureString(elems[i], modelListBox.Font);
                            if (itemSize.Width > _maxItemWidth2)
                            {
                                _maxItemWidth2 = (int)itemSize.Width;
                            }
                        }
                    }
                    if (modelCur != "" && modelStrList.Contains(brand + modelCur))
                    {
                        SetModelSelected(modelCur);
                    }
                    else if (defModel != "")
                    {
                        SetModelSelected(defModel);
                    }
                }
                else
                {
                    // The first model is the fallback when modelCur does not belong to this brand;
                    // a brand with no models leaves the list unselected.
                    List<string> elems = brand2ModelDic[brand];
                    for (int i = 0; i < elems.Count; i++)
                    {
                        AddModelListBox(elems[i]);
                        SizeF itemSize = g.MeasureString(elems[i], modelListBox.Font);
                        if (itemSize.Width > _maxItemWidth2)
                        {
                            _maxItemWidth2 = (int)itemSize.Width;
                        }
                    }
                    if (elems.Count > 0)
                    {
                        if (modelCur != "" && elems.Contains(modelCur))
                        {
                            SetModelSelected(modelCur);
                        }
                        else
                        {
                            SetModelSelected(elems[0]);
                        }
                    }
                }
            }

            if (modelListBox.InvokeRequired)
            {
                Action<int> call = x => modelListBox.HorizontalExtent = x + SystemInformation.VerticalScrollBarWidth;
                modelListBox.Invoke(call, _maxItemWidth2);
            }
            else
            {
                modelListBox.HorizontalExtent = _maxItemWidth2 + SystemInformation.VerticalScrollBarWidth;
            }
            g.Dispose();
            return 0;
        }

        [Obsolete("新菜单TCU启用，函数弃用")]
        public int InitEngine(string brand, string model)
        {
            // 清空发动机列表框  
            ClearEngineListBox();
            ClearEcuListBox();
            Graphics g = this.CreateGraphics();
            _maxItemWidth3 = 0;
            // Keys are brand and model joined with no separator, the same scheme as modelStrList.
            if (brandModel2EngineDic.ContainsKey(brand + model))
            {
                if (engineStrList.Count > 0)
                {
                    string defEngine = "";
                    List<string> elems = brandModel2EngineDic[brand + model];
                    for (int i = 0; i < elems.Count; i++)
                    {
                        if (engineStrList.Contains(brand + model + elems[i]))
                        {
                            AddEngineListBox(elems[i]);
                            if (defEngine == "")
                            {
                                defEngine = elems[i];
                            }
                            SizeF itemSize = g.MeasureString(elems[i], engineListBox.Font);
                            if (itemSize.Width > _maxItemWidth3)
                            {
                                _maxItemWidth3 = (int)itemSize.Width;
                            }
                        }
                    }
                    if (engineCur != "" && elems.Contains(engineCur))
                    {
                        SetEngineSelected(engineCur);
                    }
                    else if (defEngine != "")
                    {
                        SetEngineSelected(defEngine);
                    }
                }
                else
                {
                    List<string> elems = brandModel2EngineDic[brand + model];
                    for (int i = 0; i < elems.Count; i++)
                    {
                        AddEngineListBox(elems[i]);
                        SizeF itemSize = g.MeasureString(elems[i], engineListBox.Font);
                        if (itemSize.Width > _maxItemWidth3)
                        {
                            _maxItemWidth3 = (int)itemSize.Width;
                        }
                    }
                    if (elems.Count > 0)
                    {
                        if (engineCur != "" && elems.Contains(engineCur))
                        {
                            SetEngineSelected(engineCur);
                        }
                        else
                        {
                            SetEngineSelected(elems[0]);
                        }
                    }
                }
            }

            if (engineListBox.InvokeRequired)
            {
                Action<int> call = x => engineListBox.HorizontalExtent = x + SystemInformation.VerticalScrollBarWidth;
                engineListBox.Invoke(call, _maxItemWidth3);
            }
            else
            {
                engineListBox.HorizontalExtent = _maxItemWidth3 + SystemInformation.VerticalScrollBarWidth;
            }
            g.Dispose();
            return 0;
        }

        /// <summary>
        /// Fills the middle list, named engineListBox, with transmission units for brand+model and
        /// clears the ECU list. When modelStrList is non-empty, the preselected unit is the one
        /// that contains the most words of ECUStr, compared case-insensitively as substrings.
        /// </summary>
        public int InitTCU(string brand, string model)
        {
            // 清空发动机列表框  
            ClearEngineListBox();
            ClearEcuListBox();
            Graphics g = this.CreateGraphics();
            _maxItemWidth3 = 0;
            if (brandModel2TcuDic.ContainsKey(brand + model))
            {
                if (modelStrList.Count > 0)
                {
                    string defEngine = "";
                    // Splitting on single spaces keeps empty pieces from double spaces. An empty
                    // piece is found in every item by IndexOf, so each such piece adds one match
                    // to every item.
                    string[] ECUKeyword = ECUStr.Split(' ');
                    List<string> elems = brandModel2TcuDic[brand + model];
                    int maxMatch = 0; // 存储最大匹配关键词数量
                    for (int i = 0; i < elems.Count; i++)
                    {
                        int currentMatch = 0; // 当前变速器匹配计数
                        // Every unit is listed. The keyword count only decides which unit is
                        // preselected.
                        AddEngineListBox(elems[i]);
                        foreach (string keyword in ECUKeyword)
                        {
                            if (elems[i].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                currentMatch++;
                            }
                        }
                        // A strict comparison means that on a tie the earlier item keeps the
                        // default. An item must match at least one keyword to become the default.
                        // For example, with ECUStr "ME 7", "ME7.5" scores 2 and "EDC 7" scores 1.
                        if (currentMatch > maxMatch)
                        {
                            defEngine = elems[i];
                            maxMatch = currentMatch;
                        }
                        SizeF itemSize = g.MeasureString(elems[i], engineListBox.Font);
                        if (itemSize.Width > _maxItemWidth3)
                        {
                            _maxItemWidth3 = (int)itemSize.Width;
                        }
                    }
                    if (engineCur != "" && elems.Contains(engineCur))
                    {
                        SetEngineSelected(engineCur);
                        // Selecting a TCU clears the ECU selection, so at most one of the two
                        // lists holds a selection.
                        ecuListBox.SelectedIndex = -1;
                    }
                    else if (defEngine != "")
                    {
                        SetEngineSelected(defEngine);
                        ecuListBox.SelectedIndex = -1;
                    }
                }
                else
                {
                    List<string> elems = brandModel2TcuDic[brand + model];
                    for (int i = 0; i < elems.Count; i++)
                    {
                        AddEngineListBox(elems[i]);
                        SizeF itemSize = g.MeasureString(elems[i], engineListBox.Font);
                        if (itemSize.Width > _maxItemWidth3)
                        {
                            _maxItemWidth3 = (int)itemSize.Width;
                        }
                    }
                    // A unit is preselected here only when brand+model has no ECU entries. When
                    // ECU entries exist, InitEcu2 makes the preselection in the ECU list instead.
                    if (elems.Count > 0&&!brandModel2EcuDic.ContainsKey(brand + model))
                    {
                        if (engineCur != "" && elems.Contains(engineCur))
                        {
                            SetEngineSelected(engineCur);
                            ecuListBox.SelectedIndex = -1;
                        }
                        else
                        {
                            SetEngineSelected(elems[0]);
                            ecuListBox.SelectedIndex = -1;
                        }
                    }
                }
            }

            if (engineListBox.InvokeRequired)
            {
                Action<int> call = x => engineListBox.HorizontalExtent = x + SystemInformation.VerticalScrollBarWidth;
                engineListBox.Invoke(call, _maxItemWidth3);
            }
            else
            {
                engineListBox.HorizontalExtent = _maxItemWidth3 + SystemInformation.VerticalScrollBarWidth;
            }
            g.Dispose();
            return 0;
        }

        /// <summary>
        /// This fills the ECU list from brand+model+engine keys in brandModelEngine2EcuDic.
        /// </summary>
        [Obsolete("新菜单不适用")]
        public int InitEcu(string brand, string model, string engine)
        {
            //清空ECU列表框  				
            ClearEcuListBox();
            Graphics g = this.CreateGraphics();

            _maxItemWidth4 = 0;
            if (brandModelEngine2EcuDic.ContainsKey(brand + model + engine))
            {

                string[] ECUKeyword = ECUStr.Split(' ');
                List<string> elems = brandModelEngine2EcuDic[brand + model + engine];
                // Preselection here is first-keyword-match, not best-match. The ecuCur or default
                // selection is reapplied inside the loop after each item is added.
                if (ECUStr != "" && filterNum == 0)     //只选择第一个   每年每款发动机选项只有一个ECU
                {
                    string defEcu = "";
                    for (int i = 0; i < elems.Count; i++)
                    {
                        AddEcuListBox(elems[i]);
                        foreach (string keyword in ECUKeyword)
                        {
                            if (elems[i].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                if (defEcu == "")
                                {
                                    defEcu = elems[i];
                                }
                                break;
                            }
                        }

                        SizeF itemSize = g.MeasureString(elems[i], ecuListBox.Font);
                        if (itemSize.Width > _maxItemWidth4)
                        {
                            _maxItemWidth4 = (int)itemSize.Width;
                        }

                        if (ecuCur != "" && elems.Contains(ecuCur))
                        {
                            SetEcuSelected(ecuCur);
                            engineListBox.SelectedIndex = -1;
                        }
                        else if (defEcu != "")
                        {
                            SetEcuSelected(defEcu);
                            engineListBox.SelectedIndex = -1;
                        }
                    }
                }
                else  //全部选择
                {
                    string defEcu = "";
                    for (int j = 0; j < elems.Count; j++)
                    {
                        if (findEcuList.Count > 0)
                        {
                            foreach (string keyword in findEcuList)
                            {
                                if (elems[j].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    if (defEcu == "")
                                    {
                                        defEcu = elems[j];
                                    }
                                    break;
                                }
                            }
                        }
                        AddEcuListBox(elems[j]);
                        SizeF itemSize = g.MeasureString(elems[j], ecuListBox.Font);
                        if (itemSize.Width > _maxItemWidth4)
                        {
                            _maxItemWidth4 = (int)itemSize.Width;
                        }
                    }
                    if (ecuCur != "" && elems.Contains(ecuCur))
                    {
                        SetEcuSelected(ecuCur);
                        engineListBox.SelectedIndex = -1;
                    }
                    else if (defEcu != "")
                    {
                        SetEcuSelected(defEcu);
                        engineListBox.SelectedIndex = -1;
                    }
                    else if (elems.Count > 0)
                    {
                        SetEcuSelected(elems[0]);
                        engineListBox.SelectedIndex = -1;
                    }
                }
            }

            if (ecuListBox.InvokeRequired)
            {
                Action<int> call = x => ecuListBox.HorizontalExtent = x + SystemInformation.VerticalScrollBarWidth;
                ecuListBox.Invoke(call, _maxItemWidth4);
            }
            else
            {
                ecuListBox.HorizontalExtent = _maxItemWidth4 + SystemInformation.VerticalScrollBarWidth;
            }
            g.Dispose();
            return 0;
        }

        /// <summary>
        /// Fills the ECU list for brand+model. The engine argument is not part of the lookup key.
        /// With ECUStr set, the default is the item that matches the most ECUStr words, scored as
        /// in InitTCU.
        /// </summary>
        public int InitEcu2(string brand, string model, string engine)
        {
            //清空ECU列表框  				
            ClearEcuListBox();
            Graphics g = this.CreateGraphics();

            _maxItemWidth4 = 0;
            if (brandModel2EcuDic.ContainsKey(brand + model))
            {

                string[] ECUKeyword = ECUStr.Split(' ');
                List<string> elems = brandModel2EcuDic[brand + model];
                // With an empty ECUStr, the default is the first item that contains any
                // findEcuList entry. If no item matches, the first item is used.
                if (ECUStr != "")
                {
                    string defEcu = "";
                    int maxMatchCount = 0;
                    for (int i = 0; i < elems.Count; i++)
                    {
                        int currentMatchCount = 0;
                        foreach (string keyword in ECUKeyword)
                        {
                            if (elems[i].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                currentMatchCount++;
                            }
                        }
                        // 如果当前元素的匹配数量大于之前最大匹配数量，则更新默认值
                        if (currentMatchCount > maxMatchCount)
                        {
                            defEcu = elems[i];
                            maxMatchCount = currentMatchCount;
                        }
                        AddEcuListBox(elems[i]);
                        SizeF itemSize = g.MeasureString(elems[i], ecuListBox.Font);
                        if (itemSize.Width > _maxItemWidth4)
                        {
                            _maxItemWidth4 = (int)itemSize.Width;
                        }
                    }
                    // A remembered ecuCur takes priority over the keyword match, as long as it
                    // exists in this list.
                    if (ecuCur != "" && elems.Contains(ecuCur))
                    {
                        SetEcuSelected(ecuCur);
                        // Keeps only one list selected, so that a double-click acts on a single
                        // unit.
                        engineListBox.SelectedIndex = -1;
                    }
                    else if (defEcu != "")
                    {
                        SetEcuSelected(defEcu);
                        engineListBox.SelectedIndex = -1;
                    }
                }
                else  //全部选择
                {
                    string defEcu = "";
                    for (int j = 0; j < elems.Count; j++)
                    {
                        if (findEcuList.Count > 0)
                        {
                            foreach (string keyword in findEcuList)
                            {
                                if (elems[j].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    if (defEcu == "")
                                    {
                                        defEcu = elems[j];
                                    }
                                    break;
                                }
                            }
                        }
                        AddEcuListBox(elems[j]);
                        SizeF itemSize = g.MeasureString(elems[j], ecuListBox.Font);
                        if (itemSize.Width > _maxItemWidth4)
                        {
                            _maxItemWidth4 = (int)itemSize.Width;
                        }
                    }
                    // When brand+model also has TCU entries, nothing is preselected in this
                    // branch. InitTCU has then left its own list unselected too, so neither list
                    // has a selection until the user picks one.
                    if (!brandModel2TcuDic.ContainsKey(brand + model))
                    {
                        if (ecuCur != "" && elems.Contains(ecuCur))
                        {
                            SetEcuSelected(ecuCur);
                            engineListBox.SelectedIndex = -1;
                        }
                        else if (defEcu != "")
                        {
                            SetEcuSelected(defEcu);
                            engineListBox.SelectedIndex = -1;
                        }
                        else if (elems.Count > 0)
                        {
                            SetEcuSelected(elems[0]);
                            engineListBox.SelectedIndex = -1;
                        }
                    }
                }
            }

            if (ecuListBox.InvokeRequired)
            {
                Action<int> call = x => ecuListBox.HorizontalExtent = x + SystemInformation.VerticalScrollBarWidth;
                ecuListBox.Invoke(call, _maxItemWidth4);
            }
            else
            {
                ecuListBox.HorizontalExtent = _maxItemWidth4 + SystemInformation.VerticalScrollBarWidth;
            }
            g.Dispose();
            return 0;
        }
        #endregion

        #region 选择框操作
        /// <summary>
        /// Each brand change rebuilds the model list, which in turn cascades into the TCU and ECU
        /// lists.
        /// </summary>
        private void BrandListBox_SelectedIndexChanged(object sender, EventArgs e)  /*选项单击事件*/
        {
            string curBrand = this.BrandListBox.SelectedItem?.ToString();
            if (curBrand != null)
            {
                brandCur = curBrand;
                this.InitModel(curBrand);
            }
        }
        /// <summary>
        /// InitTCU runs first and clears the ECU list. InitEcu2 then refills the ECU list. In the
        /// other order, the ECU entries would be wiped.
        /// </summary>
        private void modelListBox_SelectedIndexChanged(object sender, EventArgs e)      //显示 发动机、ecu
        {
            string brand = this.BrandListBox.SelectedItem?.ToString();
            if (brand != null)
            {
                string curModel = this.modelListBox.SelectedItem?.ToString();
                if (curModel != null)
                {
                    modelCur = curModel;
                    this.InitTCU(brand, curModel);
                    // The empty engine string is ignored, because InitEcu2 looks up by brand+model
                    // only.
                    this.InitEcu2(brand, curModel, "");
                }
            }
        }

        [Obsolete("新菜单下，不适用，不更新ECU")]
        private void engineListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string brand = this.BrandListBox.SelectedItem?.ToString();
            if (brand != null)
            {
                string model = this.modelListBox.SelectedItem?.ToString();
                if (model != null)
                {
                    string engine = this.engineListBox.SelectedItem?.ToString();
                    if (engine != null)
                    {
                        this.InitEcu2(brand, model, engine);

                    }
                }
            }
        }

        /// <summary>
        /// Opens the programming task as a modal dialog on the calling thread. The main form is
        /// hidden while the dialog is open and shown again afterwards. It reads curDlg, so it
        /// requires the main form to exist.
        /// </summary>
        public static void CallToChildThread(string title, string ecu, string param, uint taskId)
        {

            FunctionForm function = new FunctionForm(title, param, taskId, 0, 14 == curDlg.lanIndex)
            { Text = title, StartPosition = FormStartPosition.CenterParent };

            function.setColor(curDlg.PlatformColor1, curDlg.PlatformColor2);

            function.setFont(curDlg.curFont);

            function.SetLan(curDlg.lanIndex);

            // Darkens the main form while the child dialog is open. The normal background is
            // restored once the dialog returns.
            curDlg.BackColor = Color.FromArgb(143, 143, 143);	//纯粹为了颜色过渡
            function.setECU(ecu);
            // The language is applied a second time after setECU, so any text set by setECU also
            // follows the current language.
            function.SetLan(curDlg.lanIndex);
            curDlg.Hide();

            function.ShowDialog();

            function.Focus();
            // ShowDialog does not dispose the form when it closes, so it is disposed explicitly
            // here.
            function.Dispose();

            curDlg.BackColor = Color.FromArgb(243, 243, 243);	//纯粹为了颜色过渡

            curDlg.Show();
        }

        /// <summary>
        /// Reports whether the main form instance still exists and has not been disposed, for
        /// example after the user closed it directly.
        /// </summary>
        public static bool MainFormExists()
        {
            if (curDlg != null && !curDlg.IsDisposed)
            {// 注意防止用户直接关闭Form造成资源释放异常
                return true;
            }
            return false;
        }

        /// <summary>
        /// Double-clicking an ECU starts its task. Clearing the TCU selection first keeps only this
        /// list selected.
        /// </summary>
        private void ecuListBox_DoubleClick(object sender, EventArgs e)
        {
            engineListBox.SelectedIndex = -1;
            string brand = this.BrandListBox.SelectedItem?.ToString() ?? "";
            if (brand != "")
            {
                string modelYear = this.modelListBox.SelectedItem?.ToString() ?? "";
                if (modelYear != "")
                {
                    int ecuIndex = ecuListBox.SelectedIndex;
                    if (-1 == ecuIndex)
                    {
                        return;
                    }

                    string ecu = this.ecuListBox.SelectedItem.ToString();
                    ecuCur = ecu;
                    if (ecu != "")
                    {
                        // Task ids are keyed by brand + model + ECU joined with no separator. This
                        // id is the default when no wiring/mode menu exists.
                        uint taskId = brandModelEngineEcu2TaskId[brand + modelYear + ecu];
                        // Newline-separated form of the same three parts, passed to the task form
                        // as its parameter.
                        string pBrandModel = brand + "\n" + modelYear + "\n" + ecu;
                        string brandModelEcu = brand + modelYear + ecu;
                        //菜单
                        if (brandModelEngineEcu2WiringModeDic.ContainsKey(brandModelEcu))
                        {
                            List<string> carModes = brandModelEngineEcu2WiringModeDic[brandModelEcu];
                            // Lets the user pick a wiring/mode when this ECU has several options.
                            SelectModeForm selFun = new SelectModeForm(ecu, carModes, 14 == lanIndex);
                            selFun.setColor(curDlg.PlatformColor1, curDlg.PlatformColor2);
                            this.BackColor = System.Drawing.Color.FromArgb(143, 143, 143);	//纯粹为了颜色过渡
                            selFun.SetLan(lanIndex);
                            DialogResult result = selFun.ShowDialog();
                            // Only Cancel aborts. Any other result, not just OK, goes on to start
                            // the task.
                            if (DialogResult.Cancel == result)
                            {
                                selFun.Dispose();
                                this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);	//纯粹为了颜色过渡
                                return;
                            }
                            // A mode-specific task id, keyed by brand+model+ECU+mode, replaces the
                            // default id when one exists.
                            if (brandModelEcuMode2TaskId.ContainsKey(brandModelEcu + selFun.curString))
                            {
                                taskId = brandModelEcuMode2TaskId[brandModelEcu + selFun.curString];
                            }
                            selFun.Dispose();

                            this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);	//纯粹为了颜色过渡
                        }
                        else
                        {
                            LogHelper.LogWarn(brand + " " + modelYear + " " + ecu + "没有找到菜单key");
                        }

                        //线束与模式选择框结束

                        CallToChildThread(brand + " > " + ecu, ecu, pBrandModel, taskId);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the ECU double-click, but for the TCU list. Its mode-specific ids come from
        /// brandModelTcuMode2TaskId.
        /// </summary>
        private void tcuListBox_DoubleClick(object sender, EventArgs e)
        {
            ecuListBox.SelectedIndex = -1;
            string brand = this.BrandListBox.SelectedItem?.ToString() ?? "";
            if (brand != "")
            {
                string modelYear = this.modelListBox.SelectedItem?.ToString() ?? "";
                if (modelYear != "")
                {
                    int ecuIndex = engineListBox.SelectedIndex;
                    if (-1 == ecuIndex)
                    {
                        return;
                    }

                    string ecu = this.engineListBox.SelectedItem.ToString();
                    engineCur = ecu;
                    if (ecu != "")
                    {
                        // TCUs share the brandModelEngineEcu2TaskId table with ECUs, keyed by
                        // brand+model+TCU.
                        uint taskId = brandModelEngineEcu2TaskId[brand + modelYear + ecu];
                        string pBrandModel = brand + "\n" + modelYear + "\n" + ecu;
                        string brandModelEcu = brand + modelYear + ecu;
                        //菜单
                        if (brandModelEngineEcu2WiringModeDic.ContainsKey(brandModelEcu))
                        {
                            List<string> carModes = brandModelEngineEcu2WiringModeDic[brandModelEcu];
                            SelectModeForm selFun = new SelectModeForm(ecu, carModes, 14 == lanIndex);
                            selFun.setColor(curDlg.PlatformColor1, curDlg.PlatformColor2);
                            this.BackColor = System.Drawing.Color.FromArgb(143, 143, 143);	//纯粹为了颜色过渡
                            selFun.SetLan(lanIndex);
                            DialogResult result = selFun.ShowDialog();
                            if (DialogResult.Cancel == result)
                            {
                                selFun.Dispose();
                                this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);	//纯粹为了颜色过渡
                                return;
                            }
                            if (brandModelTcuMode2TaskId.ContainsKey(brandModelEcu + selFun.curString))
                            {
                                taskId = brandModelTcuMode2TaskId[brandModelEcu + selFun.curString];
                            }
                            selFun.Dispose();

                            this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);	//纯粹为了颜色过渡
                        }
                        else
                        {
                            LogHelper.LogWarn(brand + " " + modelYear + " " + ecu + "没有找到菜单key");
                        }

                        //线束与模式选择框结束

                        CallToChildThread(brand + " > " + ecu, ecu, pBrandModel, taskId);
                    }
                }
            }
        }
        #endregion

        #region 四个功能按键

        private void SettingButton_Click(object sender, EventArgs e)
        {
            ImmoProgClass.UploadPCBox();
        }

        private void DealDataButton_Click(object sender, EventArgs e)
        {
            dealForm business = new dealForm(14 == lanIndex);
            business.setColor(PlatformColor1, PlatformColor2, tailLeaveColor, tailEnterColor);

            business.setFont(curFont);

            business.SetLan(lanIndex);

            business.StartPosition = FormStartPosition.CenterParent;

            BackColor = Color.FromArgb(143, 143, 143);

            business.ShowDialog();
            business.Dispose();

            BackColor = Color.FromArgb(243, 243, 243);
        }

        /// <summary>
        /// Starts dragging the borderless window from panel1. Dragging is disabled while the window
        /// is maximized.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                return;
            }
            oldMousePosition = e.Location;
            moving = true;
        }
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            moving = false;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && this.moving)
            {
                // e.Location is relative to panel1, so the cursor's offset from where the drag
                // began is how far the window moves.
                Point offset = new Point(e.Location.X - this.oldMousePosition.X, e.Location.Y - this.oldMousePosition.Y);
                Location += new Size(offset);
            }
        }

        private void panel1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the title panel toggles maximize, the same as the maximize button.
            if (panel1.Contains(button5))
            {
                button5.PerformClick();
            }
        }

        //最小化按钮单击事件
        private void button4_Click(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
                WindowState = FormWindowState.Minimized;
        }

        //最大化按钮单击事件
        private void button5_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Normal;
            else
                WindowState = FormWindowState.Maximized;
        }
        //关闭按钮单击事件
        private void button6_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SetButtonBkColor(Color color)
        {
            PlatformButton.BackColor = color;		//背景颜色
            DealDataButton.BackColor = color;		//背景颜色
            SettingButton.BackColor = color;		//背景颜色
            button1.BackColor = color;
            button2.BackColor = color;
            button3.BackColor = color;
        }
        #endregion

        #region 选项样式

        /// <summary>
        /// Owner-draw for the list boxes. The selected row is filled with listItemColor and drawn
        /// with white text; other rows are white with black text.
        /// </summary>
        void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            ListBox listbox = (ListBox)sender;

            // An index of -1 arrives when an empty list box is painted.
            if (e.Index < 0)
            {
                return;
            }

            string itemText = listbox.Items[e.Index].ToString();

            Brush selectedBrush = new System.Drawing.SolidBrush(listItemColor);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(selectedBrush, e.Bounds);
                // The leading space pads the text off the left edge of the row.
                e.Graphics.DrawString(" " + itemText, e.Font, Brushes.White, e.Bounds, stringFormat);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Graphics.DrawString(" " + itemText, e.Font, Brushes.Black, e.Bounds, stringFormat);
            }
            e.DrawFocusRectangle();
            selectedBrush.Dispose();
            stringFormat.Dispose();
        }
        #endregion

        #region 四个按键调用的下拉菜单功能

        //自动更新  button1     
        private void button1_Click(object sender, EventArgs e)
        {
            // The updater is expected beside this assembly and is named after it with
            // "Upgrade.exe" appended.
            string selfPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string selfFileName = Assembly.GetExecutingAssembly().GetName().Name;
            string exePath = Path.Combine(selfPath, selfFileName + "Upgrade.exe");

            // Spaces in the name become '+' so the name stays a single argument on the updater's
            // command line.
            string selfFileName2 = selfFileName.Replace(" ", "+");
            string version = Files.FilesINI.INIRead("setting", "version", Application.StartupPath + "\\setting.ini");
            string language = Files.FilesINI.INIRead("setting", "lan", Application.StartupPath + "\\setting.ini");
            language = language.ToLower();
            string codeStr = "IMMOPROG_PC_SETUP_MELNETO";
            // The argument order is name, code string, version, then language. The version and
            // language are read from setting.ini in the start-up folder.
            string param = selfFileName2 + " " + codeStr + " " + version + " " + language;
            ProcessStartInfo proI = new ProcessStartInfo
            {
                FileName = exePath,
                Arguments = param,
                UseShellExecute = false
            };
            Process.Start(proI)?.Dispose();
        }

        //邮件反馈   button2
        private void button2_Click(object sender, EventArgs e)
        {
            ImmoProgClass.FeedBacklOG();
        }

        //帮助文档   button3
        private void button3_Click(object sender, EventArgs e)
        {
            // When mallFlag is set, this button opens the shop link instead of help.
            if (mallFlag)
            {
                activation.mallLink(lanIndex);
            }
            else
            {
                ImmoProgClass.HelpShow();
            }
        }

        //MessageBox弹出框
        public static int ShowMessageBoxForm(string title, string text, int count, string strings)
        {
            // Button captions arrive as one string separated by tabs. The result is the id of the
            // button the user pressed.
            string[] buttonNames = strings.Split('\t');
            messageBoxForm messageBox = new messageBoxForm(title, text, buttonNames, false);
            messageBox.ShowDialog();
            int buttonId = messageBox.GetButtonId();
            // The dialog is disposed after the button id has been read from it.
            messageBox.Dispose();
            return buttonId;
        }

        public static int ShowMessageBoxFormOne(string title, string text, string button1)
        {
            messageBoxForm messageBox = new messageBoxForm(title, text, button1, 14 == curDlg.lanIndex);
            messageBox.ShowDialog();
            int buttonId = messageBox.GetButtonId();
            messageBox.Dispose();
            return buttonId;
        }

        public static int ShowMessageBoxFormTwo(string title, string text, string button1, string button2)
        {
            messageBoxForm messageBox = new messageBoxForm(title, text, button1, button2, 14 == curDlg.lanIndex);
            messageBox.ShowDialog();
            int buttonId = messageBox.GetButtonId();
            messageBox.Dispose();
            return buttonId;
        }

        //防盗论坛
        private void PlatformButton_Click(object sender, EventArgs e)
        {
            ImmoProgClass.TerraceShow();
        }
        #endregion

    }
}
