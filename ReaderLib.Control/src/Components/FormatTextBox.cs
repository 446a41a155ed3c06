/*
 * A TextBox whose text stays shaped by a mask. The Value setter spreads digits over the 'H'
 * positions and the getter collects them back, while key handling overwrites one position at a
 * time, so typing never changes the text length or the literal characters. Typing past the last
 * position, or backing out before the first, sets IsPrevOrNext so the owning form can move focus.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ReaderLib.Control.Components
{
    /// <summary>
    /// 格式输入框: 掩码中 'H' 为一位16进制数字, 其他字符原样显示. 只能输入16进制数字, 按位覆盖.
    /// </summary>
    public class FormatTextBox : TextBox
    {
        /// <summary>
        /// 掩码类型
        /// </summary>
        public enum InputMaskType
        {
            Custom
        }

        private string mInputMask = "";

        public InputMaskType StdInputMask { get; set; }

        /// <summary>
        /// 未填写位置显示的字符
        /// </summary>
        public char InputChar { get; set; } = '0';

        /// <summary>
        /// 输入非法字符时是否响铃
        /// </summary>
        public bool ErrorInvalid { get; set; }

        /// <summary>
        /// 2: 最后一位已输入, 应跳到下一个输入框; 1: 已退到第一位之前, 应跳到上一个输入框
        /// </summary>
        public int IsPrevOrNext { get; set; }

        public string InputMask
        {
            get { return mInputMask; }
            set
            {
                // Reads the digits under the old mask before replacing it, so they are laid out
                // again under the new one.
                string digits = Value;
                mInputMask = value;
                Value = digits;
            }
        }

        /// <summary>
        /// 去掉掩码字符后的数字
        /// </summary>
        public string Value
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < mInputMask.Length; i++)
                {
                    if (mInputMask[i] == 'H')
                        sb.Append(i < Text.Length ? Text[i] : InputChar);
                }
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = new StringBuilder();
                int index = 0;
                foreach (char c in mInputMask)
                {
                    if (c == 'H')
                        sb.Append(index < value.Length ? char.ToUpper(value[index++]) : InputChar);
                    else
                        sb.Append(c);
                }
                Text = sb.ToString();
            }
        }

        private int NextPlace(int start)
        {
            for (int i = start; i < mInputMask.Length; i++)
            {
                if (mInputMask[i] == 'H')
                    return i;
            }
            return -1;
        }

        private int PrevPlace(int start)
        {
            for (int i = start; i >= 0; i--)
            {
                if (mInputMask[i] == 'H')
                    return i;
            }
            return -1;
        }

        private void SetPlace(int place, char c)
        {
            // Replaces exactly one character and keeps the length. place must lie inside Text,
            // which holds when Text was built by the Value setter.
            Text = Text.Substring(0, place) + c + Text.Substring(place + 1);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left && SelectionStart == 0)
            {
                IsPrevOrNext = 1;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete would remove a character and shift the mask, so it is swallowed.
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Marks every key handled so the TextBox never inserts or removes characters itself;
            // all edits go through SetPlace.
            e.Handled = true;
            if (ReadOnly)
                return;
            if (e.KeyChar == '\b')
            {
                // With a selection, only the first digit position at or after its start is
                // cleared; otherwise the digit position before the caret is cleared.
                int place = SelectionLength > 0 ? NextPlace(SelectionStart) : PrevPlace(SelectionStart - 1);
                if (place < 0)
                {
                    IsPrevOrNext = 1;
                    return;
                }
                SetPlace(place, InputChar);
                SelectionStart = place;
            }
            else if (Uri.IsHexDigit(e.KeyChar))
            {
                int place = NextPlace(SelectionStart);
                if (place < 0)
                    return;
                SetPlace(place, char.ToUpper(e.KeyChar));
                // Example: with mask "HH-HH" and the caret at 1, position 1 is written and the
                // caret moves to 3, skipping the '-'. Writing position 4 finds no next place, so
                // the caret goes to 5 and IsPrevOrNext becomes 2.
                int next = NextPlace(place + 1);
                SelectionStart = next < 0 ? place + 1 : next;
                if (next < 0)
                    IsPrevOrNext = 2;
            }
            else if (ErrorInvalid)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            base.OnKeyPress(e);
        }
    }
}
