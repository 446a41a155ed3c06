/*
 * Provides an editor for a tag's EPC data as a row of two-hex-digit boxes, and steps a three-byte
 * window of that data up or down for successive writes. The hex string mAllTagMask is the shared
 * state: box edits are spliced into it, AddCard and SubtractCard rewrite the window inside it, and
 * ChangeValue pushes it back into the boxes. While ChangeValue runs, mIsChange stops the resulting
 * change events from writing back into the string. The EPC length combo sets how many bytes are
 * shown, and the start combo, also moved by the arrow buttons, sets where the window sits.
 * NextCard and PrevCard pick increment or decrement from the selected mode and repeat it by the
 * step value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ReaderLib.Control.Components;
using ReaderLib.Tag;

namespace ReaderLib.Control.AutoWrite
{
    public partial class TagDataWrite : UserControl
    {
        public TagDataWrite()
        {
            InitializeComponent();
        }
        #region 多语言
        int Language = 0;
        /// <summary>
        /// Any value other than 1 selects English in GetLanguageString; the labels change only when
        /// ChangeLanguage runs afterwards.
        /// </summary>
        public void SetLanguage(int language)
        {
            Language = language;
        }
        public string GetLanguageString(string en, string ch)
        {
            if (Language == 1)
                return ch;
            else
                return en;
        }
        public void ChangeLanguage()
        {
            lblCardCode.Text = GetLanguageString("EPC data(hex):", "16进制EPC号码:");
            lblTagChangePC.Text = GetLanguageString("EPC Length:", "EPC长度:");
            lblAddType.Text = GetLanguageString("Incremented mode:", "选择数据的递增方式:");
            lblAddStep.Text = GetLanguageString("Incremented step:", "选择数据的增量:");
            lblTagOut.Text = GetLanguageString("Select location:", "选择数据的位置:");
            // The combo is rebuilt, so its selection is saved first and restored after. The item
            // order must stay Stop, increment, decrement, decimal increment, decimal decrement,
            // because AddCard, SubtractCard, NextCard and PrevCard test these indices.
            int oldIndex = cmbAddType.SelectedIndex;
            cmbAddType.Items.Clear();
            cmbAddType.Items.Add(GetLanguageString("Stop", "停用"));
            cmbAddType.Items.Add(GetLanguageString("Auto increment", "自动递增"));
            cmbAddType.Items.Add(GetLanguageString("Auto decrement", "自动递减"));
            cmbAddType.Items.Add(GetLanguageString("Incremented in decimal", "按10进制递增"));
            cmbAddType.Items.Add(GetLanguageString("Decremented in decimal", "按10进制递减"));
            try
            {
                cmbAddType.SelectedIndex = oldIndex;
            }
            catch
            {
                // If the old index cannot be restored, auto increment is selected.
                cmbAddType.SelectedIndex = 1;
            }
        }
        #endregion

        /// <summary>
        /// Number of EPC bytes currently shown; it is set from the length combo and is 12 until
        /// then.
        /// </summary>
        int mAllTagLen = 12;
        /// <summary>
        /// Returns only the first mAllTagLen bytes as hex, e.g. 24 characters for 12 bytes, because
        /// mAllTagMask can hold bytes left over from a longer length.
        /// </summary>
        public string AllTag
        {
            get {
                return mAllTagMask.Substring(0, mAllTagLen * 2);
            }
        }
        /// <summary>
        /// Zero-based index of the first of the three highlighted bytes that AddCard and
        /// SubtractCard change; ChangeValue recomputes it from the start combo.
        /// </summary>
        int mTagStart = 10;
        public int TagStart {
            get {
                return mTagStart;
            }
        }
        /// <summary>
        /// Hex text of all bytes, two characters per box. It grows when a longer length is chosen
        /// but is never cut, so bytes survive when the length is shrunk and grown again.
        /// </summary>
        string mAllTagMask = "010203040506070809101112";
        readonly string mShortTag = "010203";
        /// <summary>
        /// Set while ChangeValue writes to the combo and the boxes, so the SelectedIndexChanged and
        /// TextChanged handlers return instead of feeding those programmatic changes back.
        /// </summary>
        bool mIsChange = false;
        private void TagDataWrite_Load(object sender, EventArgs e)
        {
            InitControl();
            // When the index changes, this raises cmbTagChangePC_SelectedIndexChanged, which sets
            // the length to 12 bytes and fills the boxes through ChangeValue, so the boxes must
            // already exist.
            cmbTagChangePC.SelectedIndex = 4;
            cmbAddType.SelectedIndex = 1;
            nudAddStep.Value = 1;
        }
        /// <summary>
        /// 初始化每个单元
        /// </summary>
        private void InitControl()
        {
            flpnlTagValue.Controls.Clear();
            // The sixty boxes are made once; ChangeValue only shows or hides them, so at most 60
            // bytes can be displayed.
            for (int i = 0; i < 60; i++)
            {
                FormatTextBox ftb = new FormatTextBox();
                ftb.Width = 30;
                // Tag holds the box's byte position, which the handlers use to find its two
                // characters in mAllTagMask and to find its neighbours.
                ftb.Tag = i;
                ftb.TabStop = false;
                ftb.InputMask = "HH";
                ftb.Value = (i + 1).ToString("00");
                ftb.TextAlign = HorizontalAlignment.Center;
                ftb.KeyUp += Ftb_KeyUp;
                ftb.TextChanged += Ftb_TextChanged;
                ftb.Font = new Font(new FontFamily("微软雅黑"), 12.5F, FontStyle.Bold);
                flpnlTagValue.Controls.Add(ftb);
            }
        }
        /// <summary>
        /// Rebuilds the start combo for the current length, recomputes mTagStart, pads mAllTagMask,
        /// and redraws every box with its byte, its highlight and its visibility.
        /// </summary>
        private void ChangeValue()
        {
            mIsChange = true;
            int index = cmbStart.SelectedIndex;
            cmbStart.Items.Clear();
            // Start positions 1 to length-2 are listed so that the three-byte window always fits.
            // For 12 bytes there are 10 items, and the last one, index 9, covers bytes 9 to 11.
            for (int i = 1; i <= mAllTagLen - 2; i++)
            {
                cmbStart.Items.Add(i);
            }
            // A kept index must be below the last item. Anything else, including -1 when nothing
            // was selected yet, snaps to the last position.
            if (index < cmbStart.Items.Count - 1 && index >= 0)
            {
                cmbStart.SelectedIndex = index;
                mTagStart = index;
            }
            else
            {
                cmbStart.SelectedIndex = cmbStart.Items.Count - 1;
                mTagStart = cmbStart.Items.Count - 1;
            }
            // Padding appends the one-based position of each missing byte, e.g. going from 12 to
            // 14 bytes appends "13" and then "14".
            for (int i = 0; i < mAllTagLen; i++)
            {
                string s = (i + 1).ToString("00");
                if (mAllTagMask.Length < (i + 1) * 2) 
                    mAllTagMask += s;
            }
            foreach (System.Windows.Forms.Control c in flpnlTagValue.Controls)
            {
                if (c is FormatTextBox)
                {
                    FormatTextBox itemFtb = (FormatTextBox)c;
                    int tag = Convert.ToInt32(itemFtb.Tag);
                    // The three boxes from mTagStart are drawn red to mark the window that gets
                    // stepped.
                    if (tag >= mTagStart && tag <= mTagStart + 2)
                    {
                        itemFtb.BackColor = Color.Red;
                        itemFtb.ForeColor = Color.White;
                    }
                    else
                    {
                        itemFtb.BackColor = Color.White;
                        itemFtb.ForeColor = Color.Black;
                    }
                    if (tag < mAllTagLen)
                    {
                        itemFtb.Value = mAllTagMask.Substring(tag * 2, 2);
                        itemFtb.Visible = true;
                    }
                    else
                    {
                        itemFtb.Visible = false;
                    }
                }
            }
            // Boxes wrap 16 per row at 34 pixels each, plus a 6 pixel margin: 12 bytes give 0*34 +
            // 34 + 6 = 40, and 32 bytes give 2*34 + 0 + 6 = 74.
            pnlVKOutTag.Height = mAllTagLen / 16 * 34 + (mAllTagLen % 16 > 0 ? 1 : 0) * 34 + 6;
            mIsChange = false;
        }
        #region 函数
        /// <summary>
        /// 修改完整变化的PC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTagChangePC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mIsChange)
                return;
            // Index 0 gives 4 bytes and each further index adds 2, so index 4 gives (4+1)*2+2 =
            // 12.
            mAllTagLen = (cmbTagChangePC.SelectedIndex + 1) * 2 + 2;
            ChangeValue();
        }
        /// <summary>
        /// 文本改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ftb_TextChanged(object sender, EventArgs e)
        {
            if (mIsChange)
                return;
            // Splices the box's text into mAllTagMask at two characters per byte and uppercases
            // the whole string; for box 3, the characters at offsets 6 and 7 are replaced.
            int index = Convert.ToInt32(((FormatTextBox)sender).Tag);
            string pre = mAllTagMask.Substring(0, index*2);
            string last = mAllTagMask.Substring(index*2 + 2);
            mAllTagMask = (pre + ((FormatTextBox)sender).Text + last).ToUpper();
        }
        private void Ftb_KeyUp(object sender, KeyEventArgs e)
        {
            // A flag of 1 moves focus to the previous box with its second character selected, and
            // 2 moves it to the next box with its first character selected. The flag is then reset
            // to 0 so each move happens once.
            int index = Convert.ToInt32(((FormatTextBox)sender).Tag);
            int prevOrNext = ((FormatTextBox)sender).IsPrevOrNext;
            Console.WriteLine(prevOrNext);

            if (prevOrNext == 1)
            {
                if (index > 0)
                {
                    foreach (System.Windows.Forms.Control c in flpnlTagValue.Controls)
                    {
                        if (c is FormatTextBox)
                        {
                            FormatTextBox itemFtb = (FormatTextBox)c;
                            int tag = Convert.ToInt32(itemFtb.Tag);
                            if (index - 1 == tag)
                            {
                                itemFtb.Focus();
                                itemFtb.SelectionStart = 1;
                                itemFtb.SelectionLength = 1;
                            }
                        }
                    }
                }
            }
            if (prevOrNext == 2)
            {
                if (index < mAllTagMask.Length / 2 - 1)
                {
                    foreach (System.Windows.Forms.Control c in flpnlTagValue.Controls)
                    {
                        if (c is FormatTextBox)
                        {
                            FormatTextBox itemFtb = (FormatTextBox)c;
                            int tag = Convert.ToInt32(itemFtb.Tag);
                            if (index + 1 == tag)
                            {
                                itemFtb.Focus();
                                itemFtb.SelectionStart = 0;
                                itemFtb.SelectionLength = 1;
                            }
                        }
                    }
                }
            }
            if (prevOrNext != 0)
            {
                ((FormatTextBox)sender).IsPrevOrNext = 0;
            }
        }

        private void cmbStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mIsChange)
                return;
            ChangeValue();
        }

        /// <summary>
        /// Changing the selection raises cmbStart_SelectedIndexChanged, which moves the highlighted
        /// window through ChangeValue.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (cmbStart.SelectedIndex > 0)
            {
                cmbStart.SelectedIndex = cmbStart.SelectedIndex - 1;
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (cmbStart.SelectedIndex < cmbStart.Items.Count - 1)
            {
                cmbStart.SelectedIndex = cmbStart.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// 增加数值
        /// </summary>
        /// <param name="count"></param>
        public void AddCard(int count = 1)
        {
            // The window is the six hex characters from mTagStart. The loop applies one step per
            // count, and the result is spliced back between pre and last.
            string pre = mAllTagMask.Substring(0, mTagStart * 2);
            string cur = mAllTagMask.Substring(mTagStart * 2, 6);
            string last = mAllTagMask.Substring(mTagStart * 2 + 6);
            for (int i = 0; i < count; i++)
            {
                // Modes 1 and 2 treat the window as three bytes and add one with carry from the
                // last byte, e.g. 0102FF becomes 010300 and FFFFFF wraps to 000000.
                if (cmbAddType.SelectedIndex == 1 || cmbAddType.SelectedIndex == 2)
                {
                    byte[] arr = TagInfo.HexStringToByteArray(cur);
                    for (int j = arr.Length - 1; j >= 0; j--)
                    {
                        if (arr[j] + 1 == 256)
                        {
                            arr[j] = 0;
                        }
                        else
                        {
                            arr[j]++;
                            break;
                        }
                    }
                    cur = TagInfo.ByteArrayToHexString(arr);
                }
                else if (cmbAddType.SelectedIndex == 3 || cmbAddType.SelectedIndex == 4)
                {
                    // Modes 3 and 4 read the six characters as a decimal number. Text with hex
                    // letters fails to parse and counts as 0, and 999999 wraps to 0; e.g. 000099
                    // becomes 000100.
                    ulong item = 0;
                    int len = cur.Length;
                    try
                    {
                        item = Convert.ToUInt64(cur);
                    }
                    catch
                    {
                        item = 0;
                    }
                    if (item >= (ulong)(Math.Pow(10, len) - 1)) item = 0; else item++;
                    cur = item.ToString().PadLeft(len, '0');
                }
            }
            // In Stop mode the window is unchanged, but ChangeValue still redraws the boxes.
            mAllTagMask = pre + cur + last;
            ChangeValue();
        }
        /// <summary>
        /// Mirrors AddCard with a borrow instead of a carry: byte mode turns 010300 into 0102FF and
        /// 000000 into FFFFFF.
        /// </summary>
        public void SubtractCard(int count = 1)
        {
            string pre = mAllTagMask.Substring(0, mTagStart*2);
            string cur = mAllTagMask.Substring(mTagStart * 2, 6);
            string last = mAllTagMask.Substring(mTagStart * 2 + 6);
            for (int i = 0; i < count; i++)
            {
                if (cmbAddType.SelectedIndex == 1 || cmbAddType.SelectedIndex == 2)
                {
                    byte[] arr = TagInfo.HexStringToByteArray(cur);
                    for (int j = arr.Length - 1; j >= 0; j--)
                    {
                        if (arr[j] == 0)
                        {
                            arr[j] = 255;
                        }
                        else
                        {
                            arr[j]--;
                            break;
                        }
                    }
                    cur = TagInfo.ByteArrayToHexString(arr);
                }
                else if (cmbAddType.SelectedIndex == 3 || cmbAddType.SelectedIndex == 4)
                {
                    ulong item = 0;
                    int len = cur.Length;
                    try
                    {
                        item = Convert.ToUInt64(cur);
                    }
                    catch
                    {
                        item = 0;
                    }
                    // Decimal mode wraps 0 to 999999, the largest six-digit value.
                    if (item == 0) item = (ulong)(Math.Pow(10, len) - 1); else item--;
                    cur = item.ToString().PadLeft(len, '0');
                }
            }
            mAllTagMask = pre + cur + last;
            ChangeValue();
        }
        /// <summary>
        /// 切换到下一个数据
        /// </summary>
        public void NextCard()
        {
            // Modes 1 and 3 count up and modes 2 and 4 count down, by the step value; Stop does
            // nothing. With a step of 3 in mode 1, the window 000001 becomes 000004.
            if (cmbAddType.SelectedIndex == 1 || cmbAddType.SelectedIndex == 3)
            {
                AddCard((int)nudAddStep.Value);
            }
            else if (cmbAddType.SelectedIndex == 2 || cmbAddType.SelectedIndex == 4)
            {
                SubtractCard((int)nudAddStep.Value);
            }
        }
        /// <summary>
        /// Steps in the opposite direction from NextCard for the same mode and step. It reverses a
        /// NextCard in hex mode, and in decimal mode when the window holds only digits.
        /// </summary>
        public void PrevCard()
        {
            if (cmbAddType.SelectedIndex == 1 || cmbAddType.SelectedIndex == 3)
            {
                SubtractCard((int)nudAddStep.Value);
            }
            else if (cmbAddType.SelectedIndex == 2 || cmbAddType.SelectedIndex == 4)
            {
                AddCard((int)nudAddStep.Value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Send states for stopped, started and finished, numbered 0 to 2.
    /// </summary>
    public enum AWSendStatus
    {
        /// <summary>
        /// 停止
        /// </summary>
        STOP = 0,
        /// <summary>
        /// 开始
        /// </summary>
        START = 1,
        /// <summary>
        /// 完成
        /// </summary>
        OVER = 2
    }
}
