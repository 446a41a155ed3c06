/*
 * Drives an RFID reader through repeated tag writes. Commands are built as packets and handed to
 * TxRspParsed subscribers, and the reader's replies come back through ParseRsp, which marks the
 * pending step OK or ERROR. The designer's 50 ms timer passes AutoWriteProc to mAutoWrite. While
 * IsRun is set, AutoWriteProc picks a state machine for the mode (quick, import, copy-TID or none)
 * and the option, and steps it once per call. mPublicTag holds settings shared by all tags,
 * mCurrentTag the last tag read, and mStandbyTag the PC and EPC about to be written. listViewEPC
 * logs written tags, refuses tags written before, and is exported to or imported from
 * comma-separated text; syncParameters, then AutoStart, must run before writing.
 */
using System;
using System.Windows.Forms;
using ReaderLib.Tag;
using ReaderLib.Control.AutoWrite;
using ReaderLib.Protocol;
using System.Collections.Generic;

namespace ReaderLib.Control
{
    public partial class EpcFullWriteControl : UserControl
    {
        /// <summary>
        /// Reused for every outgoing command. Each send replaces it with a new packet, so only the
        /// last packet built is kept here.
        /// </summary>
        private ProtocolPacket ptk = new ProtocolPacket();
        /// <summary>
        /// Only 1 makes GetLanguageString return the Chinese text. ChangeLanguage also uses 2 for
        /// its traditional-character label set, but status messages fall back to English for 2.
        /// </summary>
        private int Language = 0;//0:English 1:Chinese 2:Taiwan
        /// <summary>
        /// Holds the current auto-write step (GetStatusType), the outcome ParseRsp records for that
        /// step (GetStatusAction), the IsRun flag, and the send state set before each command goes
        /// out.
        /// </summary>
        private AutoWriteClass mAutoWrite = new AutoWriteClass();
        /// <summary>
        /// Mode and option flags. SetWriteType is set from the combo box and Encrypt from the check
        /// box. The additional options (encrypt, lock, U9 lock, none) and the ChooseAccessPwd value
        /// that AutoStart reads also live here.
        /// </summary>
        private AutoWriteType autoWriteType = new AutoWriteType();
        /// <summary>
        /// Settings common to every tag: the access password taken at start, the standby EPC shown
        /// in the panel, and the encryption type and key reported by the reader's 0x85 reply.
        /// </summary>
        private AutoTagInfo mPublicTag = new AutoTagInfo();
        /// <summary>
        /// The data PackStandbyTag builds in place for the next write: password bytes, bank, start
        /// word, word count and the PC+EPC bytes, plus the EPC and access strings the lock steps
        /// compare.
        /// </summary>
        private AutoTagInfo mStandbyTag = new AutoTagInfo();
        /// <summary>
        /// The last tag parsed from a successful 0x22 reply, together with the status byte and
        /// count of failed replies since then.
        /// </summary>
        private AutoTagInfo mCurrentTag = new AutoTagInfo();
        /// <summary>
        /// Set by AutoStart. AutoStop subtracts it from the current time to show how long the run
        /// took.
        /// </summary>
        private DateTime dtStartWrite = DateTime.Now;
        /// <summary>
        /// Set from the 0x51 reply in ParseRsp when its first payload byte is above 20.
        /// InitAutoWriteBasePara sends the 0x52 command once while it is set and then clears it.
        /// </summary>
        private bool mInitPower = false;
        /// <summary>
        /// Raised with the raw bytes of every command this control builds. A host must subscribe
        /// and pass the bytes to the reader; with no subscriber the ?.Invoke calls do nothing and
        /// no command is sent.
        /// </summary>
        public event ProtocolEventHandler TxRspParsed;

        public EpcFullWriteControl()
        {
            InitializeComponent();
        }

        //*************需要，各语言提示************************************************
        public void SetLanguage(int language)
        {
            // Stores the choice for GetLanguageString and ChangeLanguage and passes it to the
            // embedded tagDataWrite1. Visible labels change only when ChangeLanguage is called
            // afterwards.
            Language = language;
            tagDataWrite1.SetLanguage(language);
        }

        /// <summary>
        /// A two-way choice: 1 gives the Chinese text, and any other value, 2 included, gives the
        /// English text.
        /// </summary>
        public string GetLanguageString(string en, string ch)
        {
            if (1 == Language)
                return ch;
            else
                return en;
        }

        /// <summary>
        /// Relabels the list headers, labels and buttons from one of three tables, then has
        /// tagDataWrite1 relabel itself. Each table holds 15 entries, one for each assignment
        /// below.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Entries are read by position, so an entry added or moved in one table must be
                // matched in the other two tables and by an assignment in the same place below.
                string[] LANGUAGE_EN = { "STANDBY EPC", "NEW EPC", "TID", "Count",
                                       "Standby PC", "Current PC", "Acceess Pwd",
                                       "Current EPC", "Current TID",
                                       "Write Type:","Start",
                                       "Stop", "Export(txt)", "Clear","Import(txt)"};
                string[] LANGUAGE_CN_GB = { "待写EPC", "已写EPC", "TID", "当前读次数",
                                      "待写入EPC", "当前标签PC","访问密码",
                                      "当前标签EPC", "当前标签TID", 
                                      "数据写入方式:", "开始写数据", "停止写数据",
                                      "导出TXT文件", "清屏","导入文件(TXT)"};
                string[] LANGUAGE_CN_BIG5 = { "待寫EPC", "已寫EPC", "TID", "當前讀次數",
                                      "待寫入EPC",  "当前標籤PC","访问密码",
                                      "当前標籤EPC", "当前標籤TID", 
                                      "數據寫入方式:", "開始寫數據", "停止寫數據",
                                      "導出TXT文件", "清屏","導入文件(TXT)"};
                string[] language_items;
                // 1 picks the simplified-character table, 2 the traditional one, and any other
                // value English.
                switch (Language)
                {
                    case 1:
                        language_items = LANGUAGE_CN_GB;
                        break;
                    case 2:
                        language_items = LANGUAGE_CN_BIG5;
                        break;
                    default:
                        language_items = LANGUAGE_EN;
                        break;
                }
                // index advances once per assignment. If a table were shorter, the out-of-range
                // read would be swallowed by the empty catch and the controls after it would keep
                // their old text.
                int index = 0;
                this.cOLDEPC.Text = language_items[index++];
                this.cEPC.Text = language_items[index++];
                this.cTID.Text = language_items[index++];
                this.cCOUNT.Text = language_items[index++];
                this.lblStandbyEPC.Text = language_items[index++];
                this.lblCurPC.Text = language_items[index++];
                this.lblAccessPwd.Text = language_items[index++];
                this.lblCurEPC.Text = language_items[index++];
                this.lblCurTID.Text = language_items[index++];
                this.lblWriteType.Text = language_items[index++];
                this.btnStart.Text = language_items[index++];
                this.btnStop.Text = language_items[index++];
                this.btnExport.Text = language_items[index++];
                this.btnClear.Text = language_items[index++];
                this.btnImport.Text = language_items[index++];
            }
            catch
            {
            }

            // Sits outside the try, so tagDataWrite1 is relabelled even when the assignments above
            // stop early.
            tagDataWrite1.ChangeLanguage();
        }

        /// <summary>
        /// Queries the reader for settings that later steps depend on, and both replies arrive
        /// through ParseRsp. The 0x85 reply fills the encryption type and key in mPublicTag, and
        /// the 0x51 reply sets mInitPower. Run it before AutoStart: CheckAutoWritePara refuses to
        /// start with the encrypt option while encrypt_type is 0.
        /// </summary>
        public void syncParameters()
        {
            // Pumps pending UI messages and waits about 40 ms before the first query, and again
            // between the two queries.
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);

            // The four payload bytes are sent as given. In ParseRsp, the first payload byte of the
            // reply selects the encryption type.
            ptk = new ProtocolPacket(0xFFFF, 0x85, 0x32, new byte[] { 0x55, 0xAA, 0xAA, 0x55 });
            TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);

            // Carries no payload. ParseRsp compares the first byte of the reply with 20.
            ptk = new ProtocolPacket(0xFFFF, 0x51, 0x00);
            TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
        }

        public void Stop()
        {
            // Takes the same path as the Stop button: AutoStop shows the elapsed time, clears
            // IsRun and resets the step.
            btnStop_Click(btnStop, new EventArgs());//停止
        }

        public void ShowStatus(System.Drawing.Color color, string msg, float size = 12f)
        {
            // Recreates the font only when the size differs and keeps the control's font family.
            // Every call in this control passes 12, so a new font is made at most once.
            if (lblStatus.Font.Size != size) lblStatus.Font = new System.Drawing.Font(this.Font.FontFamily, size);
            lblStatus.Text = msg;
            lblStatus.ForeColor = color;
        }

        /// <summary>
        /// Splits the reply's data bytes into an access password and a TID, then shows the PC, EPC
        /// and TID with an input mask sized to each value. Bits 5 to 7 of TagType decide the split:
        /// for TagType 0x20, (0x20 &gt;&gt; 5) &amp; 7 is 1, so bytes 0-3 are the access password
        /// and the rest the TID; otherwise every byte is TID. The parts are stored in the passed
        /// TagInfo, which PackCurrentTag reads afterwards.
        /// </summary>
        public void ShowTagInfo(TagInfo tagInfo)
        {
            string inputmask = "HH";
            if (((tagInfo.TagType >> 5) & 7) == 1)
            {
                tagInfo.SetACCESSBytes(tagInfo.DataBytes, 0, 4);
                tagInfo.SetTIDBytes(tagInfo.DataBytes, 4, tagInfo.DataBytes.Length - 4);
            }
            else
            {
                tagInfo.SetTIDBytes(tagInfo.DataBytes, 0, tagInfo.DataBytes.Length);
            }
            // Each field is updated only when present, so a reply without one of them leaves the
            // previous tag's value on screen.
            if (tagInfo.PCBytes != null)
            {
                txtCurPC.Text = tagInfo.PCString;
            }
            if (tagInfo.EPCBytes != null)
            {
                inputmask = "HH";
                // One HH group per byte, joined by dashes: a 12-byte EPC gives HH plus 11 more -HH
                // groups. The mask is replaced before the value is assigned.
                for (int i = 0; i < tagInfo.EPCBytes.Length - 1; i++)
                {
                    inputmask += "-HH";
                }
                ftxtCurEPC.InputMask = inputmask;
                ftxtCurEPC.Value = tagInfo.EPCString;
            }
            if (tagInfo.TIDBytes != null)
            {
                inputmask = "HH";
                for (int i = 0; i < tagInfo.TIDBytes.Length - 1; i++)
                {
                    inputmask += "-HH";
                }
                ftxtCurTID.InputMask = inputmask;
                ftxtCurTID.Value = tagInfo.TIDString;
            }
        }

        /// <summary>
        /// Appends a row that holds only a standby EPC, then selects it, enables Export and beeps.
        /// The empty EPC cell marks the row as not yet written, which is what GetCurStandbyEpc
        /// looks for.
        /// </summary>
        private bool AddNewStandbyEpc(string standbyepc)
        {
            // The row number is the current count plus one. This control only ever clears rows as
            // a whole, so the numbers run 1..n.
            ListViewItem item = new ListViewItem((listViewEPC.Items.Count + 1).ToString());
            item.SubItems.Add(standbyepc);
            item.SubItems.Add("");
            item.SubItems.Add("");
            // The EPC cell's Tag holds the access password of the written tag. Rows loaded by
            // import have none (null), and CheckCurrentTag_Repeat then matches them without it.
            item.SubItems[cEPC.Index].Tag = "";//存储原Access密码，用于写Access标识的标签
            // The TID and Count cells complete the six columns, so every cell index the checks use
            // exists on this row.
            item.SubItems.Add("");
            item.SubItems.Add("");
            listViewEPC.Items.Add(item);
            {
                item.Selected = true;
                item.EnsureVisible();
            }
            // Export is enabled whenever a row is added, and btnClear_Click treats that flag as a
            // sign of unsaved rows.
            btnExport.Enabled = true;
            beep();
            return true;
        }

        /// <summary>
        /// Returns the standby EPC of the first row whose EPC cell is still empty, which is the
        /// next imported entry to write. Returns null when every row is written or the list is
        /// empty; PackPublicTag turns null into the end of the run.
        /// </summary>
        private string GetCurStandbyEpc()
        {
            for (int index = 0; index < listViewEPC.Items.Count; index++)
            {
                if (listViewEPC.Items[index].SubItems[cEPC.Index].Text == "")
                {                     
                    return listViewEPC.Items[index].SubItems[cOLDEPC.Index].Text;                 
                }
            }
            return null;
        }

        /// <summary>
        /// Colours red every imported row whose standby EPC is not hex or is not a whole number of
        /// 16-bit words; a hex length of 8 passes and 6 fails. Returns true when at least one row
        /// failed, and btnImport_Click shows Start and Stop only when it returns false.
        /// </summary>
        private bool CheckImportTags()
        {
            bool bError = false;
            foreach (ListViewItem item in listViewEPC.Items)
            {
                string oldEpc = item.SubItems[cOLDEPC.Index].Text;
                if (TagInfo.IsHex(oldEpc) == false)
                {
                    item.BackColor = System.Drawing.Color.Red;
                    bError = true;
                }
                else
                {
                    // A word is 4 hex digits, and PackStandbyTag derives the PC word count as
                    // length / 4. A 6-digit EPC would count as 1 word by integer division.
                    if (oldEpc.Length % 4 != 0)
                    {
                        item.BackColor = System.Drawing.Color.Red;
                        bError = true;
                    }
                }                
            }
            if (bError)
            {
                ShowStatus(System.Drawing.Color.Red, GetLanguageString("Error importing data to be written, \r\nplease proofread and reload!", "导入待写入数据错误,\r\n请校对重新载入!"), 12f);
            }
            return bError;
        }

        /// <summary>
        /// Fills in the imported row whose standby EPC equals the written EPC exactly. It stores
        /// PC, EPC and TID, the access password in the EPC cell's Tag, and a count of 1. Returns
        /// false and logs nothing when newEPC is empty or no row matches. Rows with an empty
        /// standby EPC are skipped.
        /// </summary>
        private bool AppendNewTag(string newPC, string newEPC, string newAccess, string newTID)
        {
            foreach (ListViewItem item in listViewEPC.Items)
            {
                // Both sides must be non-empty, so a blank EPC read from a tag can never match a
                // blank imported cell.
                if (newEPC != "" && item.SubItems[cOLDEPC.Index].Text != "")
                {
                    if (newEPC == item.SubItems[cOLDEPC.Index].Text)
                    {
                        listViewEPC.Focus();
                        item.SubItems[cPC.Index].Text = newPC;
                        item.SubItems[cEPC.Index].Text = newEPC;
                        item.SubItems[cEPC.Index].Tag = newAccess;
                        item.SubItems[cTID.Index].Text = newTID;
                        item.SubItems[cCOUNT.Index].Text = "1";
                        {
                            item.Selected = true;
                            item.EnsureVisible();
                        }
                        btnExport.Enabled = true;
                        beep();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a fully written row for the modes without an import list. The access password
        /// rides in the EPC cell's Tag, where CheckCurrentTag_Repeat compares it later. Always
        /// returns true.
        /// </summary>
        private bool AddNewTag(string oldEPC, string newPC, string newEPC, string newAccess, string newTID)
        {
            ListViewItem item = new ListViewItem((listViewEPC.Items.Count + 1).ToString());
            item.SubItems.Add(oldEPC);
            item.SubItems.Add(newPC);
            item.SubItems.Add(newEPC);
            // Set right after the EPC cell is added, because SubItems[cEPC.Index] only exists from
            // that point on.
            item.SubItems[cEPC.Index].Tag = newAccess;
            item.SubItems.Add(newTID);
            item.SubItems.Add("1");
            listViewEPC.Items.Add(item);
            {
                item.Selected = true;
                item.EnsureVisible();
            }
            btnExport.Enabled = true;
            beep();
            return true;
        }

        /// <summary>
        /// Selecting index 1 fires cmbWriteType_SelectedIndexChanged, so the control starts in
        /// quick mode with the standby panel and tagDataWrite1 shown.
        /// </summary>
        private void ucMEpcQuickWrite2_Load(object sender, EventArgs e)
        {
            cmbWriteType.SelectedIndex = 1;
        }

        #region 导入导出
        /// <summary>
        /// Static, so every instance shares it. It is the 0-based data column, counted after the
        /// row-number column, used as the dictionary key by both import and export; at 0 that is
        /// the standby EPC column.
        /// </summary>
        public static int KeyIndex { set; get; }//导出的标识索引
        /// <summary>
        /// 获取列表项中的字符串数组
        /// </summary>
        /// <param name="item">选中项的字符串</param>
        /// <returns>字符串数组</returns>
        public static string[] GetItems(string item)
        {
            // RemoveEmptyEntries drops empty fields, including the one after the trailing comma
            // that btnExport_Click writes. An empty field inside a line is dropped as well, so the
            // fields after it move one column left.
            char[] charSplit = { ',' };
            string[] items = item.Split(charSplit, StringSplitOptions.RemoveEmptyEntries);
            return items;
        }

        /// <summary>
        /// 导入TXT,第一项为待写EPC号
        /// </summary>
        /// <param name="loadPath">导入文件的文件路径</param>
        /// <param name="index">主键索引</param>
        /// <param name="isMassage">是否显示信息提示框</param>
        /// <returns>导入的字典列表</returns>
        public static Dictionary<string, string> ImportTxt(string loadPath = null, int index = 0, bool isMassage = false)
        {
            // A null path gives null. A missing file is created empty and gives an empty
            // dictionary, so callers can tell an unreadable file (null) from an empty one.
            Dictionary<string, string> etagDictionary = new Dictionary<string, string>();
            if (loadPath == null)
            {
                if (isMassage) MessageBox.Show("file error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // Creates the folder and an empty file when they are absent. ExportTxt relies on this:
            // it reads the target path through here, and an empty result sends it to the overwrite
            // branch.
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(loadPath)))
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(loadPath));
            if (!System.IO.File.Exists(loadPath))
            {
                using (System.IO.File.Create(loadPath)) { }//若不存在，则创建文件
            }
            using (System.IO.StreamReader sr = new System.IO.StreamReader(loadPath))
            {
                // Counts the lines already stored. When a line fails, it equals that line's
                // zero-based position, for example 2 for the third line.
                int index_line = 0;
                try
                {
                    string txt_item;
                    while ((txt_item = sr.ReadLine()) != null)//循环读取文件所有行
                    {
                        // Splits without dropping empty fields, unlike GetItems, so the key column
                        // is counted by raw position. With index 0, the line "E2001234,3000,..."
                        // is keyed by "E2001234".
                        string[] items = txt_item.Split(new[] { ',' });
                        // Add throws on a key seen before, and items[index] throws when a line has
                        // too few fields. Either ends the read with a null result, so the whole
                        // file is refused rather than partly loaded.
                        etagDictionary.Add(items[index].Trim(), txt_item);
                        index_line++;
                    }
                }
                catch (Exception ex)
                {
                    etagDictionary = null; if (isMassage) MessageBox.Show("HEX file error in Line " + index_line.ToString() + " : " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return etagDictionary;
        }

        /// <summary>
        /// 覆盖并保存文件到TXT中,第一项为EPC号
        /// </summary>
        /// <param name="newEtagDictionary">列表的新标签字典</param>
        /// <param name="savePath">导出文件的完整路径</param>
        /// <param name="index">主键索引</param>
        /// <param name="justExport">不管文件中是否已存在记录,一律导出</param>
        /// <param name="isMassage">是否显示信息提示框</param>
        /// <returns>新增标签记录的条数,文件无法读取时为-1且不写入</returns>
        public static int ExportTxt(Dictionary<string, string> newEtagDictionary, string savePath = null, int index = 0, bool justExport = false, bool isMassage = false)
        {
            // recordCount counts records added and changedCount counts records replaced; only
            // recordCount is returned.
            int recordCount = 0;
            Dictionary<string, string> etagDictionary = new Dictionary<string, string>();
            // justExport skips reading the file and leaves the dictionary empty, so the branch
            // below overwrites the file with the list alone.
            if (!justExport)
            {
                etagDictionary = ImportTxt(savePath, index, isMassage);
                // A file that cannot be read is left as it is, so its records are not lost.
                if (etagDictionary == null) return -1;
            }
            int changedCount = 0;
            // An empty or newly created target gets the list written as it is, one value per line,
            // and every entry counts as a new record.
            if (etagDictionary == null || etagDictionary.Count == 0)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(savePath, false))
                {
                    foreach (String readed_key in newEtagDictionary.Keys)
                    {
                        sw.WriteLine(newEtagDictionary[readed_key]);
                        sw.Flush();
                        recordCount++;
                    }
                }
                if (isMassage) MessageBox.Show("导出成功,新增记录 " + recordCount.ToString() + "条!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    // Keys are copied to an array first because the loop assigns into
                    // etagDictionary, and changing a Dictionary while enumerating its keys can
                    // throw.
                    string[] OldKeys = new string[etagDictionary.Keys.Count];
                    etagDictionary.Keys.CopyTo(OldKeys, 0);
                    for (int k = 0; k < OldKeys.Length; k++)
                    {
                        string epcIndex = OldKeys[k].Trim();
                        // A record in the file is replaced only when the list has the same key
                        // with a different line. For example, file A,B and list B',C give one
                        // change here and one addition below, and the file is rewritten as A, B',
                        // C.
                        if (newEtagDictionary.ContainsKey(epcIndex))
                        {
                            if (etagDictionary[epcIndex] != newEtagDictionary[epcIndex])
                            {
                                etagDictionary[epcIndex] = newEtagDictionary[epcIndex];
                                changedCount++;						                               
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                try
                {
                    string[] NewKeys = new string[newEtagDictionary.Keys.Count];
                    newEtagDictionary.Keys.CopyTo(NewKeys, 0);
                    for (int k = 0; k < NewKeys.Length; k++)
                    {
                        string epcIndex = NewKeys[k].Trim();
                        // Keys the file does not have are appended, and each one counts toward the
                        // returned number.
                        if (!etagDictionary.ContainsKey(epcIndex))
                        {
                            etagDictionary.Add(epcIndex, newEtagDictionary[epcIndex]);
                            recordCount++;						                               
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                // The whole file is rewritten from the merged dictionary rather than appended to.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(savePath, false))
                {
                    foreach (String readed_key in etagDictionary.Keys)
                    {
                        sw.WriteLine(etagDictionary[readed_key]);
                        sw.Flush();
                    }
                }
                if (isMassage) MessageBox.Show("导出成功,新增记录 " + recordCount.ToString() + " 条,修改记录 " + changedCount.ToString() + " 条!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);            
            }
            return recordCount;
        }

        #endregion

        #region 导入 导出 开始 停止 清除 改变
        /// <summary>
        /// Loads a text file into the list as rows to write, keyed by KeyIndex, then validates
        /// them. The list is cleared before the dialog opens, so a cancelled dialog leaves it empty
        /// with Start and Stop hidden.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            // Lets the disabled button repaint before the modal dialog and the load start.
            Application.DoEvents();
            this.listViewEPC.Items.Clear();
            try
            {
                Dictionary<string, string> etagDictionary = new Dictionary<string, string>();
                string[] items;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string loadPath = openFileDialog.FileName;
                    etagDictionary = ImportTxt(loadPath, KeyIndex, false);//以第index项为键值导入文件列
                }
                // null comes only from ImportTxt failing to read the file. A cancelled dialog
                // leaves the empty dictionary created above.
                if (etagDictionary == null)
                {
                    ((Button)sender).Enabled = true;
                    return;
                }
                foreach (string key in etagDictionary.Keys)
                {
                    items = GetItems(etagDictionary[key]);
                    ListViewItem item = new ListViewItem((listViewEPC.Items.Count + 1).ToString());
                    int index = 0;
                    // Six columns minus the number column gives 5 data cells. Longer lines are cut
                    // to 5 fields and shorter ones padded with empty cells, so every row has the
                    // cell indexes the checks use.
                    int MAX_ITEM_SIZE = listViewEPC.Columns.Count - 1;
                    for (; index < (items.Length > MAX_ITEM_SIZE ? MAX_ITEM_SIZE : items.Length); index++)
                    {
                        // Upper-cased before storing, because the cells are later compared with
                        // values read from tags as plain case-sensitive strings.
                        item.SubItems.Add(items[index].ToUpperInvariant());
                    }
                    for (; index < MAX_ITEM_SIZE; index++)
                        item.SubItems.Add("");
                    listViewEPC.Items.Add(item);
                    listViewEPC.Focus();
                    item.Selected = true;
                    item.EnsureVisible();
                    // Pumps UI messages after each row, so a long file shows progress instead of
                    // freezing the window.
                    Application.DoEvents();
                }
                if (listViewEPC.Items.Count > 0)
                {
                    listViewEPC.Items[0].Selected = true;
                    listViewEPC.Items[0].EnsureVisible();
                    Application.DoEvents();
                }
                // Start and Stop stay hidden unless every row passes CheckImportTags and the list
                // is not empty.
                btnStart.Visible = btnStop.Visible = false;
                if (CheckImportTags() == false)
                {
                    btnStart.Visible = btnStop.Visible = listViewEPC.Items.Count > 0;
                    GetCurStandbyEpc();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Environment.NewLine + ex.ToString());
            }
            Application.DoEvents();
            ((Button)sender).Enabled = true;
        }

        /// <summary>
        /// Builds one comma-joined line per row from every cell after the number, keyed by the
        /// KeyIndex column, and merges the lines into the chosen file through ExportTxt. A row 1 |
        /// E2001234 | 3000 | E2001234 | E2801105 | 1 becomes "E2001234,3000,E2001234,E2801105,1,"
        /// with a trailing comma.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string savePath = saveFileDialog.FileName;
                Dictionary<string, string> newEtagDictionary = new Dictionary<string, string>();
                bool justExport = false;
                try
                {
                    foreach (ListViewItem item in this.listViewEPC.Items)
                    {
                        string items = "";
                        for (int i = 1; i < item.SubItems.Count; i++)
                        {
                            items = items + item.SubItems[i].Text + ",";
                        }
                        // Two rows with the same key, such as several empty cells, make Add throw.
                        // So does a KeyIndex beyond the last cell. Both send the code to the
                        // fallback below.
                        newEtagDictionary.Add(item.SubItems[KeyIndex + 1].Text, items);
                    }
                }
                catch
                {
                    // The fallback keys each line by its row number, which is unique, and sets
                    // justExport, so the file is overwritten with the list instead of merged.
                    justExport = true;
                    newEtagDictionary = new Dictionary<string, string>();
                    foreach (ListViewItem item in this.listViewEPC.Items)
                    {
                        string items = "";
                        for (int i = 1; i < item.SubItems.Count; i++)
                        {
                            items = items + item.SubItems[i].Text + ",";
                        }
                        newEtagDictionary.Add(item.SubItems[0].Text, items);
                    }
                }
                // On -1 the rows stay in the list and Export stays enabled, so they can still be
                // saved elsewhere.
                if (ExportTxt(newEtagDictionary, savePath, KeyIndex, justExport, true) < 0) return;
                // Clearing after a successful export resets the unsaved-rows marker that
                // btnClear_Click checks.
                btnExport.Enabled = false;
                this.listViewEPC.Items.Clear();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // An enabled Export button means rows not yet exported. Answering Yes cancels the
            // clear so the user can export first; No clears the list.
            if (btnExport.Enabled)
            {
                if (DialogResult.Yes == MessageBox.Show("有数据未保存,是否先保存数据?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                { return; }
            }
            btnExport.Enabled = false;
            this.listViewEPC.Items.Clear();
        }

        /// <summary>
        /// Clears the log and switches the mode: index 0 maps to None, 1 to Quick, 2 to Import and
        /// 3 to CopyTID. The standby panel, tagDataWrite1 and the Import button are shown only in
        /// the modes that use them.
        /// </summary>
        private void cmbWriteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewEPC.Items.Clear();
            // Reset first, so an index outside 0..3 leaves the mode at None.
            autoWriteType.SetWriteType(AutoWriteType.WriteType.None);
            switch (cmbWriteType.SelectedIndex)
            {
                case 0:
                    pnlStandbyEPC.Visible = false;
                    autoWriteType.SetWriteType(AutoWriteType.WriteType.None);
                    tagDataWrite1.Visible = false;
                    btnImport.Visible = false;
                    break;
                case 1:
                    pnlStandbyEPC.Visible = true;
                    autoWriteType.SetWriteType(AutoWriteType.WriteType.Quick);
                    tagDataWrite1.Visible = true;
                    btnImport.Visible = false;
                    break;
                case 2:
                    pnlStandbyEPC.Visible = true;
                    autoWriteType.SetWriteType(AutoWriteType.WriteType.Import);
                    tagDataWrite1.Visible = false;
                    btnImport.Visible = true;
                    break;
                case 3:
                    pnlStandbyEPC.Visible = true;
                    autoWriteType.SetWriteType(AutoWriteType.WriteType.CopyTID);
                    tagDataWrite1.Visible = false;
                    btnImport.Visible = false;
                    break;
            }
            // The Encrypt flag is added back after the mode is set, so a checked box keeps its
            // effect across mode changes.
            if (chkSecret.Checked)
            {
                autoWriteType.AddWriteType(AutoWriteType.WriteType.Encrypt);
            }
        }

        private void chkSecret_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the Encrypt flag in step with the box. PackStandbyTag reads chkSecret.Checked
            // directly when it decides whether to mark the PC.
            if (chkSecret.Checked)
            {
                autoWriteType.AddWriteType(AutoWriteType.WriteType.Encrypt);
            }
            else
            {
                autoWriteType.ClearWriteType(AutoWriteType.WriteType.Encrypt);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            AutoStart();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            AutoStop();
        }

        private void btnPrevTag_Click(object sender, EventArgs e)
        {
            // Hands the request to tagDataWrite1.PrevCard, the counterpart of the NextCard call
            // that CheckWriteTag makes after each quick write.
            tagDataWrite1.PrevCard();
        }
        #endregion

        //*************解析标签数据，需要************************************************
        public void ParseRsp(ProtocolPacket Data)
        {
            // Routes each reply by command code and records the outcome of the step it answers. A
            // Type whose low 7 bits are 0 is success; other values are failures, and their first
            // payload byte is the status that CheckCurrentTag_Status reads. Read and write replies
            // set the outcome only when CheckStatus matches one of the steps listed for that code.
            switch (Data.Code)
            {
                case 0x22:
                    if ((Data.Type & 0x7F) == 0x00)
                    {
                        // A successful read is parsed into mCurrentTag before the step is marked
                        // OK, so the state machine sees the new tag on its next call.
                        TagInfo tagInfo = Rcp.RcpBase.ParsePacket(Data);
                        PackCurrentTag(tagInfo);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_INFO)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_INFO2)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_TID)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_TID2)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                    }
                    else if ((Data.Type & 0x7F) == 0x01)
                    {
                        // Only Type 1 counts as a read failure here; other failure types leave the
                        // step waiting.
                        PackCurrentTag_Status(Data.Payload[0]);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_INFO)) mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_INFO2)) mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_TID)) mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_READ_TID2)) mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                    }
                    break;
                //写数据
                case 0x23:
                    if ((Data.Type & 0x7F) == 0x00)
                    {
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_WRITE_ACCESS)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_WRITE_DATA)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                    }
                    else
                    {
                        // For writes, any non-zero type is a failure, and its status byte is kept
                        // before the step is marked.
                        PackCurrentTag_Status(Data.Payload[0]);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_WRITE_ACCESS)) mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_WRITE_DATA)) mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                    }
                    break;
                case 0x27:
                    if ((Data.Type & 0x7F) == 0x00)
                    {
                        // Lock and code 0x2B replies set the outcome without checking which step
                        // is pending, unlike the read and write replies.
                        mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                    }
                    else
                    {
                        mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                    }
                    break;
                case 0x2B:
                    if ((Data.Type & 0x7F) == 0x00)
                    {
                        mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                    }
                    else
                    {
                        mAutoWrite.SetStatus(AWTagStatus.TAG_ERROR);
                    }
                    break;
                //选择标签
                //清除选择标签
                case 0x2E:
                    // Only success is handled, so a failed select or clear leaves its step
                    // waiting.
                    if ((Data.Type & 0x7F) == 0x00)
                    {
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_SELECT)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                        if (mAutoWrite.CheckStatus(AWTagStatus.TAG_CLEAR)) mAutoWrite.SetStatus(AWTagStatus.TAG_OK);
                    }
                    break;
                case 0x85:
                    if ((Data.Type & 0x7F) == 0x00)
                    {
                        // A reply without payload changes nothing.
                        if (Data.Length > 0)
                        {
                            // Type 1 keeps one key byte and type 2 keeps two, each as a hex
                            // string; bytes 0x12 0x34 give "1234". Any other value stores type 0,
                            // which CheckAutoWritePara reports as no encryption set.
                            byte encrypt_type = Data.Payload[0];
                            if (encrypt_type == 1)
                            {
                                PackPublicTag_encrypt(1, TagInfo.ByteArrayToHexString(Data.Payload, 1, 1));
                            }
                            else if (encrypt_type == 2)
                            {
                                PackPublicTag_encrypt(2, TagInfo.ByteArrayToHexString(Data.Payload, 1, 2));
                            }
                            else
                            {
                                PackPublicTag_encrypt(0, "00000000");
                            }
                        }
                    }
                    break;
                case 0x51:
                    if ((Data.Type & 0x7F) == 0x00)
                    {
                        if (Data.Length > 0)
                        {
                            // Above 20 flags that InitAutoWriteBasePara must send its 0x52
                            // command; 20 or below leaves the flag off.
                            mInitPower = Data.Payload[0] > 20;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the standby EPC shared by all modes and shows it with one HH group per byte, so a
        /// 24-digit EPC gives 12 groups. A null argument is what GetCurStandbyEpc returns once
        /// every imported row is written; it shows the finished message, stops the run and returns
        /// null.
        /// </summary>
        private AutoTagInfo PackPublicTag(string standbyepc)
        {
            if (standbyepc == null)
            {
                ShowStatus(System.Drawing.Color.Red, GetLanguageString("The Tag is Locked successfully,please change tag!", "导入标签信息已写入完成,\r\n请重新导入并启动写数据!"), 12f);
                AutoStop();
                return null;
            }
            mPublicTag.standbyepc = standbyepc;
            string inputmask = "HH";
            for (int i = 0; i < (mPublicTag.standbyepc.Length / 2) - 1; i++)
            {
                inputmask += "-HH";
            }
            ftxtStandbyEPC.InputMask = inputmask;
            ftxtStandbyEPC.Value = mPublicTag.standbyepc;
            return mPublicTag;
        }

        private AutoTagInfo PackPublicTag_Access(string access)
        {
            // Called once by AutoStart with the password from the options. Every later password
            // write, lock and second read uses this value.
            mPublicTag.access = access;
            return mPublicTag;
        }

        private AutoTagInfo PackPublicTag_encrypt(int encrypt_type, string encrypt_pwd)
        {
            // Filled from the 0x85 reply. CheckCurrentTag_Encrypt and GetCurrentTag_Encrypt both
            // read these two values.
            mPublicTag.encrypt_type = encrypt_type;
            mPublicTag.encrypt_pwd = encrypt_pwd;
            return mPublicTag;
        }

        private AutoTagInfo PackStandbyTag(AutoTagInfo publicTag, AutoTagInfo currentTag)
        {
            // Builds the PC+EPC to write from the current tag and the mode. Quick takes
            // tagDataWrite1.AllTag, import the standby EPC, copy-TID the tag's own TID, and none
            // the tag's current EPC. Quick and copy-TID also copy their value into the standby
            // panel, so the lock steps later find epc equal to standbyepc.
            mStandbyTag.ap = TagInfo.HexStringToByteArray(publicTag.access);
            mStandbyTag.tid = currentTag.tid;
            mStandbyTag.pc = currentTag.pc;
            mStandbyTag.access = publicTag.access;

            if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.Quick))
            {
                mStandbyTag.epc = tagDataWrite1.AllTag;
                PackPublicTag(tagDataWrite1.AllTag);
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.Import))
            {
                mStandbyTag.epc = publicTag.standbyepc;
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.CopyTID))
            {
                mStandbyTag.epc = currentTag.tid;
                PackPublicTag(mStandbyTag.tid);
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.None))
            {
                mStandbyTag.epc = currentTag.epc;
            }
            // Bank 1 from word 1. In EPC Gen2 that is the PC word, so dt below starts with the PC
            // and continues with the EPC.
            mStandbyTag.mb = 1;
            mStandbyTag.sa = 1;
            //PC
            byte _epccc = (byte)((mStandbyTag.epc.Length / 4) << 3);
            // The word count (hex length / 4) shifted left 3 fills the top five bits of the PC's
            // first byte. A 24-digit EPC is 6 words, and 6 << 3 = 48 = "30"; a 4-digit EPC gives
            // 8, padded to "08". The byte cast keeps 8 bits, so up to 31 words fit.
            string EPCCC = Convert.ToString(_epccc, 16).PadLeft(2, '0');
            // The second PC byte, characters 2-3, is kept from the tag as read, so pc must hold at
            // least 4 hex digits.
            mStandbyTag.pc = EPCCC + mStandbyTag.pc.Substring(2, 2);
            // With the box checked, that byte is replaced by GetCurrentTag_Encrypt's value for the
            // new EPC. CheckCurrentTag_Encrypt recomputes the same value when the tag is read
            // back.
            if (chkSecret.Checked)
            {
                string pcencrypt = GetCurrentTag_Encrypt(mPublicTag, mStandbyTag.epc);
                mStandbyTag.pc = mStandbyTag.pc.Substring(0, 2) + pcencrypt;
            } 
            //DT
            mStandbyTag.dt = TagInfo.HexStringToByteArray(mStandbyTag.pc + mStandbyTag.epc);
            // dl is in 16-bit words: 2 PC bytes plus 12 EPC bytes is 14 bytes, which is 7 words.
            mStandbyTag.dl = (byte)(mStandbyTag.dt.Length / 2);
            
            return mStandbyTag;
        }

        /// <summary>
        /// Copies the parsed tag into mCurrentTag after ShowTagInfo has split its data bytes. It
        /// also resets the error count used by CheckCurrentTag_Status and clears the status line.
        /// An access string containing "/" is stored as eight zeros, so the lock checks still get
        /// an 8-digit value.
        /// </summary>
        private AutoTagInfo PackCurrentTag(TagInfo tagInfo)
        {
            ShowTagInfo(tagInfo);
            mCurrentTag.pc = tagInfo.PCString;
            mCurrentTag.epc = tagInfo.EPCString;
            mCurrentTag.tid = tagInfo.TIDString;
            mCurrentTag.access = tagInfo.ACCESSString.Contains("/") ? "00000000" : tagInfo.ACCESSString;
            mCurrentTag.error_count = 0;
            ShowStatus(System.Drawing.Color.Black, "", 12f);
            return mCurrentTag;
        }

        /// <summary>
        /// Records the status byte of a failed reply and counts failures in a row; a successful
        /// read resets the count in PackCurrentTag.
        /// </summary>
        private AutoTagInfo PackCurrentTag_Status(int error_status)
        {
            mCurrentTag.error_status = error_status;
            mCurrentTag.error_count++;
            return mCurrentTag;
        }

        /// <summary>
        /// Shows a message for the last failure and returns its status, or returns 0 when nothing
        /// needs reporting yet. For status 9 it waits out repeats: the 4th failure clears the
        /// status line, the 6th shows "no tag", resets the count and returns 9, and counts 1-3 and
        /// 5 return 0. With isShow false, 0x16, 0xA4 and 0xB4 are returned silently with the count
        /// kept; the lock flows use this to retry with the shared password.
        /// </summary>
        private int CheckCurrentTag_Status(bool isShow)
        {
            if (mCurrentTag.error_status == 9)
            {
                if (mCurrentTag.error_count == 4)
                {
                    ShowStatus(System.Drawing.Color.Black, "", 12f);
                }
                if (mCurrentTag.error_count > 5)
                {
                    ShowStatus(System.Drawing.Color.Red, GetLanguageString("No tag,please change tag!", "未识别标签,\r\n请移动并重放标签!"), 12f);
                    mCurrentTag.error_count = 0;
                    return mCurrentTag.error_status;
                }
            }
            else if (mCurrentTag.error_status == 0x10 || mCurrentTag.error_status == 0x13 || mCurrentTag.error_status == 0x12)
            {
                ShowStatus(System.Drawing.Color.Red, GetLanguageString("Action tag error,,\r\nplease change tag!", "操作标签错误,\r\n请移动并重放标签!"), 12f);//读, 写 操作标签错误
                mCurrentTag.error_count = 0;
                return mCurrentTag.error_status;
            }
            else if (mCurrentTag.error_status == 0x16)
            {
                if (isShow)
                {
                    ShowStatus(System.Drawing.Color.Red, GetLanguageString("Access password error,\r\nplease change tag!", "访问密码不正确,\r\n无法操作,请重放标签!"), 12f);
                    mCurrentTag.error_count = 0;
                }
                return mCurrentTag.error_status;
            }
            else if (mCurrentTag.error_status == 0xA4 || mCurrentTag.error_status == 0xB4)
            {
                if (isShow)
                {
                    ShowStatus(System.Drawing.Color.Red, GetLanguageString("The Tag is Locked,\r\nplease change tag!", "此标签已被其他密码锁定,\r\n无法操作,请重放标签!"), 12f);
                    mCurrentTag.error_count = 0;
                }
                return mCurrentTag.error_status;
            }
            else if (mCurrentTag.error_status == 0xA3 || mCurrentTag.error_status == 0xB3)
            {
                ShowStatus(System.Drawing.Color.Red, GetLanguageString("Memory overrun!", "标签容量不够,不能读写!"), 12f);
                mCurrentTag.error_count = 0;
                return mCurrentTag.error_status;
            }
            else if (mCurrentTag.error_status == 0xAB || mCurrentTag.error_status == 0xBB)
            {
                ShowStatus(System.Drawing.Color.Red, GetLanguageString("Insufficient power!", "一次性标签,不能读写!"), 12f);
                mCurrentTag.error_count = 0;
                return mCurrentTag.error_status;
            }
            return 0;
        }

        /// <summary>
        /// Looks for a logged row with the same TID but a different EPC, which the message treats
        /// as a tag written before. On a hit it counts the row, selects it, shows the warning and
        /// returns true. The scan stops at the first row lacking an EPC or a TID, so in import mode
        /// only the written rows ahead of the next pending one are searched.
        /// </summary>
        private bool CheckCurrentTag_TID(AutoTagInfo publicTag, AutoTagInfo currentTag)
        {
            foreach (ListViewItem item in listViewEPC.Items)
            {
                if (item.SubItems[cEPC.Index].Text == "" || item.SubItems[cTID.Index].Text == "")
                {
                    break;
                }
                if (currentTag.tid == item.SubItems[cTID.Index].Text && currentTag.epc != item.SubItems[cEPC.Index].Text)
                {
                    // The Count cell must hold an integer here, because Convert.ToInt32 throws on
                    // text such as an empty cell.
                    item.SubItems[cCOUNT.Index].Text = (Convert.ToInt32(item.SubItems[cCOUNT.Index].Text) + 1).ToString();
                    item.Selected = true;
                    item.EnsureVisible();
                    ShowStatus(System.Drawing.Color.Red, GetLanguageString("The tag has written data, please check the current EPC and written EPC,\r\nIF the data is incorrect, please record and manually process the tag", "该标签已写过数据,请检查当前EPC和已写入EPC,\r\n如果数据不对,请记录并手动处理该标签!"), 12f);
                    return true;
                }
            }
            return false;
        }

        private bool CheckCurrentTag_Repeat(AutoTagInfo publicTag, AutoTagInfo currentTag)
        {
            // Finds a logged row identical to the tag just read, which means a tag already written
            // with this data, bumps its count and asks for another tag. It stops early in the same
            // way as CheckCurrentTag_TID.
            foreach (ListViewItem item in listViewEPC.Items)
            {
                if (item.SubItems[cEPC.Index].Text == "" || item.SubItems[cTID.Index].Text == "")
                {
                    break;
                }
                // A repeat needs PC, EPC, stored access password (kept in the EPC cell's Tag, null
                // for imported rows) and TID to all match the logged row.
                if (currentTag.pc == item.SubItems[cPC.Index].Text
                    && currentTag.epc == item.SubItems[cEPC.Index].Text
                    && (item.SubItems[cEPC.Index].Tag == null || currentTag.access == item.SubItems[cEPC.Index].Tag.ToString())
                    && currentTag.tid == item.SubItems[cTID.Index].Text)
                {
                    item.SubItems[cCOUNT.Index].Text = (Convert.ToInt32(item.SubItems[cCOUNT.Index].Text) + 1).ToString();
                    item.Selected = true;
                    item.EnsureVisible();
                    ShowStatus(System.Drawing.Color.Red, GetLanguageString("Is written,please change tag!", "已写入数据,请重新放标签!"), 12f);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tests whether the tag's second PC byte carries the mark GetCurrentTag_Encrypt would
        /// write for it. Type 1: the key's hex string must contain PC characters 2-3, as key "5A"
        /// does for PC "305A". Type 2: the low byte of CRC16_AOSID over the EPC bytes followed by
        /// the key bytes must equal PC byte 1. Any other type fails, and without the encrypt option
        /// every tag passes.
        /// </summary>
        private bool CheckCurrentTag_Encrypt(AutoTagInfo publicTag, AutoTagInfo currentTag)
        {
            //若选择加密
            if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt) == false) return true;

            switch (publicTag.encrypt_type)
            {
                case 1:
                    if (publicTag.encrypt_pwd.Contains(currentTag.pc.Substring(2, 2)))//加密方式
                    {
                        return true;
                    }
                    break;
                case 2:
                    byte[] epc_key = TagInfo.HexStringToByteArray(currentTag.epc + publicTag.encrypt_pwd);
                    byte epccrc = (byte)CRCEncryptionProvider.CRC16_AOSID(epc_key);
                    byte pcshow = TagInfo.HexStringToByteArray(currentTag.pc)[1];
                    if (epccrc == pcshow)//加密方式
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        private string GetCurrentTag_Encrypt(AutoTagInfo publicTag, string epc)
        {
            // Gives the two hex digits PackStandbyTag puts in the second PC byte. Type 1 gives the
            // key itself, type 2 the low CRC byte over the new EPC plus the key, and "00"
            // otherwise.
            string pwd = "00";
            switch (publicTag.encrypt_type)
            {
                case 1:
                    pwd = publicTag.encrypt_pwd;
                    break;
                case 2:
                    byte[] epc_key = TagInfo.HexStringToByteArray(epc + publicTag.encrypt_pwd);
                    byte epccrc = (byte)CRCEncryptionProvider.CRC16_AOSID(epc_key);
                    pwd = TagInfo.ByteArrayToHexString(new byte[] { epccrc });//加密方式
                    break;
            }
            return pwd;
        }

        /// <summary>
        /// Decides whether the tag just read already holds what this mode writes; if so it logs the
        /// tag and shows the success message. Each mode compares the EPC with its target by
        /// Contains, so an EPC with the target inside it counts too: "00E2001234" contains
        /// "E2001234". The encrypt option adds the PC mark test, the lock option requires the tag's
        /// access password to contain the shared one, and the U9 lock option never matches here.
        /// </summary>
        private bool CheckWriteTag(AutoTagInfo publicTag, AutoTagInfo currentTag)
        {
            bool isWrite = false;

            if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.Quick))
            {
                if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))//若选择加密
                {
                    if (CheckCurrentTag_Encrypt(publicTag, currentTag) && currentTag.epc.Contains(tagDataWrite1.AllTag))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))//若选择锁
                {
                    if (currentTag.access.Contains(publicTag.access) && currentTag.epc.Contains(tagDataWrite1.AllTag))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
                {

                }
                else//仅写EPC
                {
                    if (currentTag.epc.Contains(tagDataWrite1.AllTag))
                    {
                        isWrite = true;
                    }
                }
                if (isWrite)
                {
                    // Quick mode logs a new row with the target as the standby value, then
                    // advances tagDataWrite1 so the next tag gets the next value.
                    AddNewTag(tagDataWrite1.AllTag, currentTag.pc, currentTag.epc, currentTag.access, currentTag.tid);
                    tagDataWrite1.NextCard();
                }
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.Import))
            {
                //若选择加密
                if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
                {
                    if (CheckCurrentTag_Encrypt(publicTag, currentTag) && currentTag.epc.Contains(publicTag.standbyepc))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))//若选择锁
                {
                    if (currentTag.access.Contains(publicTag.access) && currentTag.epc.Contains(publicTag.standbyepc))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
                {

                }
                else//仅写EPC
                {
                    if (currentTag.epc.Contains(publicTag.standbyepc))
                    {
                        isWrite = true;
                    }
                }
                if (isWrite)
                {
                    // Import mode fills the matching imported row. If AppendNewTag finds none,
                    // nothing is logged, but this method still returns true.
                    AppendNewTag(currentTag.pc, currentTag.epc, currentTag.access, currentTag.tid);
                }
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.CopyTID))
            {
                //若选择加密
                if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
                {
                    if (CheckCurrentTag_Encrypt(publicTag, currentTag) && currentTag.epc.Contains(currentTag.tid))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))//若选择锁
                {
                    if (currentTag.access.Contains(publicTag.access) && currentTag.epc.Contains(currentTag.tid))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
                {

                }
                else//仅写EPC
                {
                    if (currentTag.epc.Contains(currentTag.tid))
                    {
                        isWrite = true;
                    }
                }
                if (isWrite)
                {
                    // Copy-TID logs the TID both as the standby value and as the tag's TID.
                    AddNewTag(currentTag.tid, currentTag.pc, currentTag.epc, currentTag.access, currentTag.tid);
                }
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.None))
            {
                //若选择加密
                if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
                {
                    if (CheckCurrentTag_Encrypt(publicTag, currentTag))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))//若选择锁
                {
                    if (currentTag.access.Contains(publicTag.access))
                    {
                        isWrite = true;
                    }
                }
                else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
                {

                }
                // None mode writes no new EPC, so the current EPC is logged as both the old and
                // the new value. Without the encrypt or lock option this mode never reports a
                // match.
                if (isWrite) AddNewTag(currentTag.epc, currentTag.pc, currentTag.epc, currentTag.access, currentTag.tid);
            }

            if (isWrite)
            {
                ShowStatus(System.Drawing.Color.Green, GetLanguageString("Is Written OK,please change tag!", "写入完成,请重新放标签!"), 12f);
            }
            return isWrite;
        }

        /// <summary>
        /// Sends the fixed setup commands before a run, each followed by about 40 ms of waiting and
        /// UI pumping. Then it sends the 0x52 command if the last 0x51 reply flagged it. The status
        /// line shows the start and the end.
        /// </summary>
        private void InitAutoWriteBasePara()
        {
            ShowStatus(System.Drawing.Color.Black, GetLanguageString("Initialize write tag parameters...", "初始化写标签参数..."), 12f);
            //设置工作模式
            String mode = "01 00 02 0A 01 02 1E 0A 0F 00 02 00 00 00 00 00 02 00 06 00 06 00 00 00 00 00 00";
            ptk = new ProtocolPacket(0xFFFF, 0x82, 0x31, TagInfo.HexStringToByteArray(mode));
            TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();

            ptk = new ProtocolPacket(0xFFFF, 0x88, 0x31, new byte[1] { 0x00 });
            TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();

            //修改功率
            if (mInitPower)
            {
                // Cleared first, so the command goes out once per 0x51 reply. 0x14 is 20, the same
                // bound ParseRsp tests.
                mInitPower = false;
                ptk = new ProtocolPacket(0xFFFF, 0x52, 0x00, new byte[1] { 0x14 });
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            ShowStatus(System.Drawing.Color.Black, GetLanguageString("Initialization complete!", "初始化完成!"), 12f);
        }

        /// <summary>
        /// Stops a start with the encrypt option when the reader has reported type 0, which means
        /// no encryption is set. Without that option it always passes.
        /// </summary>
        private bool CheckAutoWritePara()
        {
            //若选择加密
            if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
            {
                if (mPublicTag.encrypt_type == 0)
                {
                    ShowStatus(System.Drawing.Color.Red, GetLanguageString("The reader is not encrypt,please encrypt first!", "读卡器未设置加密,请先设置!"), 12f);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Queues the buzzer command on the UI thread with BeginInvoke, so the row-adding methods
        /// return without waiting for it.
        /// </summary>
        private void beep()
        {
            this.BeginInvoke((MethodInvoker)delegate()
            {
                List<byte> Payload = new List<byte>();
                Payload.Add(0x00);//beep glogle
                Payload.Add(0x64);//beep time
                ptk = new ProtocolPacket(0xFFFF, 0xD8, 0x00, Payload.ToArray());
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            });
        }
        /// <summary>
        /// Sends a read (code 0x22) with the access password, then the byte 0x04 and three
        /// start/length pairs. A call from another thread re-posts itself through BeginInvoke with
        /// the same arguments and returns at once.
        /// </summary>
        private void ReadInfo(byte[] ap, byte mb, byte sa, byte dl, byte sa1, byte dl1, byte sa2, byte dl2)
        {
            if (InvokeRequired)
            {
                ReadInfoUnsafe unsafeHandler = new ReadInfoUnsafe(ReadInfo);
                this.BeginInvoke(unsafeHandler, ap, mb, sa, dl, sa1, dl1, sa2, dl2);
            }
            else
            {
                // Marks a send in progress on mAutoWrite before the bytes go out; the read, write,
                // lock, clear and select senders all do this.
                mAutoWrite.SetSendStatus(AWSendStatus.START);
                List<byte> Payload = new List<byte>();
                Payload.AddRange(ap);
                //Area Params
                Payload.Add(0x04);//Area
                Payload.Add(sa);
                Payload.Add(dl);
                //03
                Payload.Add(sa1);
                Payload.Add(dl1);
                //13
                Payload.Add(sa2);
                Payload.Add(dl2);
                ptk = new ProtocolPacket(0xFFFF, 0x22, 0x00, Payload.ToArray());
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            }
        }
        /// <summary>
        /// Sends a plain read: password, bank, start word and length in words. The state machines
        /// read bank 2 from word 0 for 6 words, which is the TID bank in EPC Gen2.
        /// </summary>
        private void ReadTagData(byte[] ap, byte mb, byte sa, byte dl)
        {
            if (InvokeRequired)
            {
                ReadDataUnsafe unsafeHandler = new ReadDataUnsafe(ReadTagData);
                this.BeginInvoke(unsafeHandler, ap, mb, sa, dl);
            }
            else
            {
                mAutoWrite.SetSendStatus(AWSendStatus.START);
                List<byte> Payload = new List<byte>();
                Payload.AddRange(ap);
                Payload.Add(mb);
                Payload.Add(sa);
                Payload.Add(dl);
                ptk = new ProtocolPacket(0xFFFF, 0x22, 0x00, Payload.ToArray());
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            }
        }
        /// <summary>
        /// Sends a write (code 0x23): password, bank, start word and word count, followed by the
        /// data. dl must equal dt's length in words, as PackStandbyTag makes it.
        /// </summary>
        private void WriteTagData(byte[] ap, byte mb, byte sa, byte dl, byte[] dt)
        {
            if (InvokeRequired)
            {
                WriteDataUnsafe unsafeHandler = new WriteDataUnsafe(WriteTagData);
                this.BeginInvoke(unsafeHandler, ap, mb, sa, dl, dt);
            }
            else
            {
                mAutoWrite.SetSendStatus(AWSendStatus.START);
                List<byte> Payload = new List<byte>();
                Payload.AddRange(ap);
                Payload.Add(mb);
                Payload.Add(sa);
                Payload.Add(dl);
                Payload.AddRange(dt);
                ptk = new ProtocolPacket(0xFFFF, 0x23, 0x00, Payload.ToArray());
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            }
        }
        /// <summary>
        /// Sends the lock command (code 0x27) with the password followed by the fixed 3-byte
        /// payload chosen by the caller.
        /// </summary>
        private void LockTag(byte[] ap, byte[] dt)
        {
            if (InvokeRequired)
            {
                LockUnsafe unsafeHandler = new LockUnsafe(LockTag);
                this.BeginInvoke(unsafeHandler, ap, dt);
            }
            else
            {
                mAutoWrite.SetSendStatus(AWSendStatus.START);
                List<byte> Payload = new List<byte>();
                Payload.AddRange(ap);
                Payload.AddRange(dt);
                ptk = new ProtocolPacket(0xFFFF, 0x27, 0x00, Payload.ToArray());
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));
            }
        }

        /// <summary>
        /// Sends code 0x2E with two zero bytes; ParseRsp marks a pending TAG_CLEAR step OK on
        /// success.
        /// </summary>
        private void ClearTag()
        {
            if (InvokeRequired)
            {
                ActionNonUnsafe unsafeHandler = new ActionNonUnsafe(ClearTag);
                this.BeginInvoke(unsafeHandler);
            }
            else
            {
                mAutoWrite.SetSendStatus(AWSendStatus.START);
                List<byte> Payload = new List<byte>();
                //清除选择标签
                Payload.Add(0x00);
                Payload.Add(0x00);
                ptk = new ProtocolPacket(0xFFFF, 0x2E, 0x00, Payload.ToArray());
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));//改变状态
            }
        }

        /// <summary>
        /// Sends code 0x2E with start 2 and the EPC's byte count: "E2001234" gives dl 4 and four
        /// data bytes. An empty EPC sends nothing and leaves the step unanswered.
        /// </summary>
        private void SelectTag(string strepc)
        {
            if (InvokeRequired)
            {
                ActionStringUnsafe unsafeHandler = new ActionStringUnsafe(SelectTag);
                this.BeginInvoke(unsafeHandler, strepc);
            }
            else
            {
                if (strepc.Length == 0) return;
                mAutoWrite.SetSendStatus(AWSendStatus.START);
                byte sa = 0x02;//2 EPC 1 PC+EPC
                byte dl = (byte)(strepc.Length / 2);
                byte[] dt = TagInfo.HexStringToByteArray(strepc);
                List<byte> Payload = new List<byte>();
                Payload.Add(sa);
                Payload.Add(dl);
                Payload.AddRange(dt);
                ptk = new ProtocolPacket(0xFFFF, 0x2E, 0x00, Payload.ToArray());
                TxRspParsed?.Invoke(this, new ProtocolEventArgs(ptk.ToArray()));//改变状态
            }
        }

        private void WriteStandbyTag_Data(AutoTagInfo standbyTag)
        {
            // Writes the PC+EPC that PackStandbyTag built in a single command, using the shared
            // password as the access password.
            WriteTagData(standbyTag.ap, standbyTag.mb, standbyTag.sa, standbyTag.dl, standbyTag.dt);
        }

        private void WriteStandbyTag_Access(string oldaccess, string newaccess)
        {
            // Writes the new access password into bank 0 from word 2 for 2 words, the
            // access-password words in EPC Gen2, and authenticates with the old password. Both
            // strings must be 8 hex digits to match the 2-word length.
            WriteTagData(TagInfo.HexStringToByteArray(oldaccess), 0x00, 0x02, 0x02, TagInfo.HexStringToByteArray(newaccess));
        }

        private void LockStandbyTag(AutoTagInfo standbyTag)
        {
            // Locks using the tag's new access password, which WriteStandbyTag_Access has just
            // written.
            byte[] ap = TagInfo.HexStringToByteArray(standbyTag.access);
            byte[] data = TagInfo.HexStringToByteArray("0A8AA2");
            LockTag(ap, data);
        }

        private void LockStandbyTag_U9(AutoTagInfo standbyTag)
        {
            // Follows the same pattern as LockStandbyTag, with a different fixed payload.
            byte[] ap = TagInfo.HexStringToByteArray(standbyTag.access);
            byte[] data = TagInfo.HexStringToByteArray("ffffff");
            LockTag(ap, data);
        }

        private void UnLockStandbyTag(AutoTagInfo standbyTag)
        {
            // Follows the same pattern as LockStandbyTag, with a third fixed payload.
            byte[] ap = TagInfo.HexStringToByteArray(standbyTag.access);
            byte[] data = TagInfo.HexStringToByteArray("0A8800");
            LockTag(ap, data);
        }


        /// <summary>
        /// 启动自动写
        /// </summary>
        private void AutoStart()
        {
            //获取公共密码access
            PackPublicTag_Access(autoWriteType.ChooseAccessPwd);
            //初始化通用参数
            InitAutoWriteBasePara();
            // Returns before IsRun is set, so a failed check leaves the run stopped, even though
            // the setup commands above were already sent.
            if (!CheckAutoWritePara()) return;
            MessageBox.Show(GetLanguageString(
                "Only for writing single tag, do not place multiple tags near the reader!\r\nOtherwise, it will lead to disordered tags!",
                "仅用于写单标签,请勿将多个标签放置在读卡器附近!\r\n否则会导致写乱标签!"), 
                GetLanguageString("Important tips", "重要提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // From here the run starts. The step is reset to TAG_NON, so the next timer call
            // begins a fresh read.
            dtStartWrite = DateTime.Now;
            lblResult.Text = "";
            ftxtAccessPwd.Enabled = false;
            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
            // AutoWriteProc checks IsRun on every call; the buttons below follow it, so only one
            // of Start and Stop is enabled.
            mAutoWrite.IsRun = true;
            Application.DoEvents();
            btnStart.Enabled = !mAutoWrite.IsRun;
            btnStop.Enabled = mAutoWrite.IsRun;
            listViewEPC.Select();            
        }

        /// <summary>
        /// 结束自动写
        /// </summary>
        private void AutoStop()
        {
            // The elapsed time is shown only when a run was active; 12.34 seconds shows as
            // "12.3s".
            if (mAutoWrite.IsRun)
            {
                lblResult.Text = GetLanguageString("Use Time: ", "总耗时: ") + DateTime.Now.Subtract(dtStartWrite).TotalSeconds.ToString("0.0s");
            }
            ftxtAccessPwd.Enabled = true;
            // Resetting to TAG_NON means the next start begins with the first read, whatever step
            // the run was in.
            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
            mAutoWrite.IsRun = false;
            Application.DoEvents();
            btnStart.Enabled = !mAutoWrite.IsRun;
            btnStop.Enabled = mAutoWrite.IsRun;
        }

        /// <summary>
        /// 非导入直接获取标签数据写入方式自动写
        /// </summary>
        private void AutoNon_WriteProc()
        {
            //若选择加密
            if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
            {
                AutoNon_WriteProc_Encrypt();
            }
            //若选择锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))
            {
                AutoNon_WriteProc_Lock();
            }
            //若选择U9锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
            {
                AutoNon_WriteProc_U9Lock();
            }
            //若啥都没选
            else
            {
                // In none mode an option is required. Without encrypt, lock or U9 lock there is
                // nothing to do, so the run stops with an error.
                AutoStop();
                MessageBox.Show(GetLanguageString("Have not this write type!", "无此写入方式!"), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 非导入直接获取标签数据写入方式自动写 加密
        /// </summary>
        private void AutoNon_WriteProc_Encrypt()
        {
            // One step per call. TAG_NON starts a TID read. On success the tag is refused if it
            // was logged before or is already correct; otherwise its PC+EPC is written, it is read
            // again in TAG_READ_TID2, and it is logged if it verifies. Errors return to TAG_NON
            // after CheckCurrentTag_Status reports them, and calls that find neither OK nor ERROR
            // do nothing.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID);
                    // Reads with the password typed in the panel, which is 4 bytes from 8 hex
                    // digits.
                    ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                    break;
                #endregion
                #region 态状-读全数据TID
                case AWTagStatus.TAG_READ_TID:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            // The checks run in order: TID conflict, identical repeat, then
                            // already correct. Any hit ends the work on this tag.
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                            // PackStandbyTag runs first as the argument, so mStandbyTag is current
                            // when the write goes out.
                            WriteStandbyTag_Data(PackStandbyTag(mPublicTag, mCurrentTag));
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-读全数据TID
                case AWTagStatus.TAG_READ_TID2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            // The repeat check is skipped on read-back, because this tag's row is
                            // only created by CheckWriteTag here.
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            // A read-back that does not verify returns to TAG_NON, so the next
                            // call starts over with a fresh read and may write again.
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写数据
                case AWTagStatus.TAG_WRITE_DATA:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            // After a successful write the tag is read again to check the result.
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID2);
                            ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
            }
        }
        /// <summary>
        /// 非导入直接获取标签数据写入方式自动写 锁
        /// </summary>
        private void AutoNon_WriteProc_Lock()
        {
            // Lock flow for none mode. The first read uses the panel password; on success the
            // shared access password is written and the tag locked, then re-read with the shared
            // password and logged if CheckWriteTag passes. A first read that fails with a password
            // or lock status (0x16, 0xA4, 0xB4) is retried with the shared password.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                //无币时,读TID
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO);
                    // The 0x04 and the three start/length pairs are fixed arguments. All the lock
                    // flows use the same call.
                    ReadInfo(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            //若读标签信息正常
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            // Built before the password write, so the lock and later steps use
                            // this tag's values.
                            PackStandbyTag(mPublicTag, mCurrentTag);
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_ACCESS);
                            WriteStandbyTag_Access(ftxtAccessPwd.Value, mPublicTag.access);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            // false keeps the message and the count, so the retry below stays
                            // silent.
                            int errorstatus = CheckCurrentTag_Status(false);//当操作失败时
                            if (errorstatus == 0x16 || errorstatus == 0xA4 || errorstatus == 0xB4)
                            {
                                //用标签内的“Access Password”尝试解锁
                                mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                                ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            }
                            else
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            }

                            break;
                    }
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            // In this mode a tag that does not verify is not written again; the
                            // flow returns to TAG_NON.
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写AccessPwd
                case AWTagStatus.TAG_WRITE_ACCESS:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_LOCK);
                            // Locks with mStandbyTag.access, the shared password just written.
                            LockStandbyTag(mStandbyTag);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-EAS锁定
                case AWTagStatus.TAG_LOCK:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            // In none mode the lock is followed straight by a verifying read, with
                            // no data write.
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                            ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
            }
        }
        /// <summary>
        /// 非导入直接获取标签数据写入方式自动写 U9锁
        /// </summary>
        private void AutoNon_WriteProc_U9Lock()
        {

        }
        /// <summary>
        /// 快速写入方式自动写
        /// </summary>
        private void AutoQuick_WriteProc()
        {
            //若选择加密
            if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
            {
                // The encrypt flow also serves the no-option case below. There CheckWriteTag falls
                // back to its plain EPC comparison.
                AutoQuick_WriteProc_Encrypt();
            }
            //若选择锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))
            {
                AutoQuick_WriteProc_Lock();
            }
            //若选择U9锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
            {
                AutoQuick_WriteProc_U9Lock();
            }
            //若啥都没选
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseNone))
            {
                AutoQuick_WriteProc_Encrypt();
            }
            else
            {
                // Any other option state stops the run with an error.
                AutoStop();
                MessageBox.Show(GetLanguageString("Have not this write type!", "无此写入方式!"), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 快速写入方式自动写 加密
        /// </summary>
        private void AutoQuick_WriteProc_Encrypt()
        {
            // Quick-mode write. It reads the TID, refuses tags already logged or written, writes
            // PackStandbyTag's PC+EPC, then reads back in TAG_READ_TID2. A verified tag is logged,
            // and tagDataWrite1 moves to the next value.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID);
                    ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                    break;
                #endregion
                #region 态状-读信息TID
                case AWTagStatus.TAG_READ_TID:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                            // PackStandbyTag also moves tagDataWrite1.AllTag into the standby
                            // panel here.
                            WriteStandbyTag_Data(PackStandbyTag(mPublicTag, mCurrentTag));
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-读信息TID
                case AWTagStatus.TAG_READ_TID2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            // A failed verification returns to TAG_NON. NextCard ran only on
                            // success, so the same target is tried again on the next read.
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写数据
                case AWTagStatus.TAG_WRITE_DATA:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID2);
                            ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
            }
        }
        /// <summary>
        /// 快速写入方式自动写 锁
        /// </summary>
        private void AutoQuick_WriteProc_Lock()
        {
            // Quick-mode lock. After the first read it writes the shared password and locks, then
            // alternates between TAG_READ_INFO2 and TAG_WRITE_DATA. Each pass reads with the
            // shared password, stops if the tag is logged, repeated or already written, and
            // otherwise writes the new PC+EPC and reads again. The tag leaves the loop through
            // CheckWriteTag or an error.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                //无币时,读TID
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO);
                    ReadInfo(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            //若读标签信息正常
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            PackStandbyTag(mPublicTag, mCurrentTag);
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_ACCESS);
                            WriteStandbyTag_Access(ftxtAccessPwd.Value, mPublicTag.access);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            int errorstatus = CheckCurrentTag_Status(false);//当操作失败时
                            if (errorstatus == 0x16 || errorstatus == 0xA4 || errorstatus == 0xB4)
                            {
                                //用标签内的“Access Password”尝试解锁
                                mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                                ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            }
                            else
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            }

                            break;
                    }
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            // Rebuilt from the fresh read, so the PC byte and TID match the tag
                            // now in the field.
                            PackStandbyTag(mPublicTag, mCurrentTag);
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                            WriteStandbyTag_Data(mStandbyTag);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写AccessPwd
                case AWTagStatus.TAG_WRITE_ACCESS:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_LOCK);
                            LockStandbyTag(mStandbyTag);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写数据
                case AWTagStatus.TAG_WRITE_DATA:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            // The verifying read uses the shared password, because the tag now
                            // carries it.
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                            ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-EAS锁定
                case AWTagStatus.TAG_LOCK:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            // In quick mode PackStandbyTag copies AllTag into standbyepc, so the
                            // two match and the data write waits for the verifying read. The else
                            // branch writes at once.
                            if (mStandbyTag.epc == mPublicTag.standbyepc)
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                                ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            }
                            else
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                                WriteStandbyTag_Data(mStandbyTag);
                            }
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
            }
        }
        /// <summary>
        /// 快速写入方式自动写 U9锁
        /// </summary>
        private void AutoQuick_WriteProc_U9Lock()
        {

        }
        /// <summary>
        /// 导入写入方式自动写
        /// </summary>
        private void AutoImport_WriteProc()
        {
            //若选择加密
            if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
            {
                // As in quick mode, the encrypt flow also serves the no-option case below.
                AutoImport_WriteProc_Encrypt();
            }
            //若选择锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))
            {
                AutoImport_WriteProc_Lock();
            }
            //若选择U9锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
            {
                AutoImport_WriteProc_U9Lock();
            }
            //若啥都没选
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseNone))
            {
                AutoImport_WriteProc_Encrypt();
            }
            else
            {
                AutoStop();
                MessageBox.Show(GetLanguageString("Have not this write type!", "无此写入方式!"), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 导入写入方式自动写 加密
        /// </summary>
        private void AutoImport_WriteProc_Encrypt()
        {
            // Import-mode write. The target is the standby EPC that AutoWriteProc took from the
            // first unwritten row before the TAG_NON call. After a verified read-back,
            // AppendNewTag fills that row, so the next TAG_NON call moves on to the next row.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID);
                    ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                    break;
                #endregion
                #region 态状-读信息TID
                case AWTagStatus.TAG_READ_TID:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                            WriteStandbyTag_Data(PackStandbyTag(mPublicTag, mCurrentTag));
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-读信息TID
                case AWTagStatus.TAG_READ_TID2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            // An unverified tag leaves its row pending and is tried again from
                            // TAG_NON.
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写数据
                case AWTagStatus.TAG_WRITE_DATA:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID2);
                            ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// 导入写入方式自动写 锁
        /// </summary>
        private void AutoImport_WriteProc_Lock()
        {
            // Import-mode lock, with the same steps as the quick lock flow. The target comes from
            // the pending row, so a tag that never verifies holds that row until it succeeds or
            // the run stops.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                //无币时,读TID
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO);
                    ReadInfo(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            //若读标签信息正常
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            PackStandbyTag(mPublicTag, mCurrentTag);
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_ACCESS);
                            WriteStandbyTag_Access(ftxtAccessPwd.Value, mPublicTag.access);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            int errorstatus = CheckCurrentTag_Status(false);//当操作失败时
                            if (errorstatus == 0x16 || errorstatus == 0xA4 || errorstatus == 0xB4)
                            {
                                //用标签内的“Access Password”尝试解锁
                                mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                                ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            }
                            else
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            }

                            break;
                    }
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            PackStandbyTag(mPublicTag, mCurrentTag);
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                            WriteStandbyTag_Data(mStandbyTag);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写AccessPwd
                case AWTagStatus.TAG_WRITE_ACCESS:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_LOCK);
                            LockStandbyTag(mStandbyTag);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写数据
                case AWTagStatus.TAG_WRITE_DATA:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                            ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-EAS锁定
                case AWTagStatus.TAG_LOCK:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            // In import mode PackStandbyTag sets epc from standbyepc, so this
                            // branch normally takes the verifying read first.
                            if (mStandbyTag.epc == mPublicTag.standbyepc)
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                                ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            }
                            else
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                                WriteStandbyTag_Data(mStandbyTag);
                            }
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// 导入写入方式自动写 U9锁
        /// </summary>
        private void AutoImport_WriteProc_U9Lock()
        {

        }
        /// <summary>
        /// 复制TID写入方式自动写
        /// </summary>
        private void AutoCopyTID_WriteProc()
        {
            //若选择加密
            if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseEncrypt))
            {
                // The encrypt flow also serves the no-option case below, as in the other modes.
                AutoCopyTID_WriteProc_Encrypt();
            }
            //若选择锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseLock))
            {
                AutoCopyTID_WriteProc_Lock();
            }
            //若选择U9锁
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseU9Lock))
            {
                AutoCopyTID_WriteProc_U9Lock();
            }
            //若啥都没选
            else if (autoWriteType.CheckAdditional(AutoWriteType.ChooseOtherOption.ChooseNone))
            {
                AutoCopyTID_WriteProc_Encrypt();
            }
            else
            {
                AutoStop();
                MessageBox.Show(GetLanguageString("Have not this write type!", "无此写入方式!"), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 复制TID写入方式自动写 加密
        /// </summary>
        private void AutoCopyTID_WriteProc_Encrypt()
        {
            // Copy-TID write. The target EPC is the tag's own TID, so after verification the
            // logged row shows the TID as both the standby value and the TID.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID);
                    ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                    break;
                #endregion
                #region 态状-读全数据TID
                case AWTagStatus.TAG_READ_TID:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                            // PackStandbyTag also shows the TID as the standby EPC.
                            WriteStandbyTag_Data(PackStandbyTag(mPublicTag, mCurrentTag));
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-读全数据TID
                case AWTagStatus.TAG_READ_TID2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写数据
                case AWTagStatus.TAG_WRITE_DATA:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_TID2);
                            ReadTagData(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x02, 0x00, 0x06);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
            }
        }
        /// <summary>
        /// 复制TID写入方式自动写 锁
        /// </summary>
        private void AutoCopyTID_WriteProc_Lock()
        {
            // Copy-TID lock flow, step for step the same as the import one. The comparison in the
            // TAG_LOCK step holds because PackStandbyTag copied the TID into standbyepc.
            switch (mAutoWrite.GetStatusType())
            {
                #region 态状-无币
                //无币时,读TID
                case AWTagStatus.TAG_NON:
                    mAutoWrite.DTCur = DateTime.Now;
                    mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO);
                    ReadInfo(TagInfo.HexStringToByteArray(ftxtAccessPwd.Value), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            //若读标签信息正常
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            PackStandbyTag(mPublicTag, mCurrentTag);
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_ACCESS);
                            WriteStandbyTag_Access(ftxtAccessPwd.Value, mPublicTag.access);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            int errorstatus = CheckCurrentTag_Status(false);//当操作失败时
                            if (errorstatus == 0x16 || errorstatus == 0xA4 || errorstatus == 0xB4)
                            {
                                //用标签内的“Access Password”尝试解锁
                                mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                                ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            }
                            else
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            }

                            break;
                    }
                    break;
                #endregion
                #region 态状-读信息
                case AWTagStatus.TAG_READ_INFO2:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (CheckCurrentTag_TID(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckCurrentTag_Repeat(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            if (CheckWriteTag(mPublicTag, mCurrentTag))
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                                break;
                            }
                            PackStandbyTag(mPublicTag, mCurrentTag);
                            mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                            WriteStandbyTag_Data(mStandbyTag);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写AccessPwd
                case AWTagStatus.TAG_WRITE_ACCESS:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_LOCK);
                            LockStandbyTag(mStandbyTag);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-写数据
                case AWTagStatus.TAG_WRITE_DATA:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                            ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                #endregion
                #region 态状-EAS锁定
                case AWTagStatus.TAG_LOCK:
                    switch (mAutoWrite.GetStatusAction())
                    {
                        case AWTagStatus.TAG_OK:
                            if (mStandbyTag.epc == mPublicTag.standbyepc)
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_READ_INFO2);
                                ReadInfo(TagInfo.HexStringToByteArray(mPublicTag.access), 0x04, 0x02, 0x02, 0x00, 0x06, 0x00, 0x00);
                            }
                            else
                            {
                                mAutoWrite.SetStatus(AWTagStatus.TAG_WRITE_DATA);
                                WriteStandbyTag_Data(mStandbyTag);
                            }
                            break;
                        case AWTagStatus.TAG_ERROR:
                            mAutoWrite.SetStatus(AWTagStatus.TAG_NON);
                            CheckCurrentTag_Status(true);
                            break;
                    }
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// 复制TID写入方式自动写 U9锁
        /// </summary>
        private void AutoCopyTID_WriteProc_U9Lock()
        {

        }


        /// <summary>
        /// 自动定时器 被 Timer.Tick 调用
        /// </summary>
        private void AutoWriteProc()
        {
            // Pumps pending UI messages first, so clicks such as Stop are handled between steps.
            Application.DoEvents();
            // Nothing happens until AutoStart sets IsRun, and AutoStop ends the loop by clearing
            // it.
            if (!mAutoWrite.IsRun) return;
            if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.Quick))
            {
                AutoQuick_WriteProc();
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.Import))
            {
                // The pending imported row is fetched only at TAG_NON, so the target stays fixed
                // for the whole write-and-verify cycle of one tag.
                if (mAutoWrite.GetStatusType() == AWTagStatus.TAG_NON)
                {
                    //通过导入列表中的EPC作为公共standbyepc
                    if (PackPublicTag(GetCurStandbyEpc()) == null) return;
                }
                AutoImport_WriteProc();
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.CopyTID))
            {
                AutoCopyTID_WriteProc();
            }
            else if (autoWriteType.CheckWriteType(AutoWriteType.WriteType.None))
            {
                AutoNon_WriteProc();
            }
            else
            {
                // A mode outside the four stops the run with an error.
                AutoStop();
                MessageBox.Show(GetLanguageString("Have not this write type!", "无此写入方式!"), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            // Called on every tick of the designer's 50 ms timer, which starts enabled.
            // AutoWriteProc is passed to mAutoWrite.SendDelayTimer rather than being called
            // directly here.
            mAutoWrite.SendDelayTimer(AutoWriteProc);
        }
    }
}
