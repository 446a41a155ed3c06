using System.Reflection;
using System.Windows.Forms;
using ReaderLib.Control.AutoWrite;
using ReaderLib.Control.Components;
using ReaderStub;
using Xunit;

namespace ReaderLib.Control.Tests
{
    /// <summary>C9: the EPC generator inside the control.</summary>
    public class GeneratorTests
    {
        /// <summary>
        /// The generator's byte boxes in display order; index 0 is the first byte of AllTag.
        /// </summary>
        private static FormatTextBox Box(UiHost host, int index)
        {
            return (FormatTextBox)host.Find<FlowLayoutPanel>("flpnlTagValue").Controls[index];
        }

        /// <summary>
        /// The protected key handlers are called through reflection in the order a real keystroke
        /// raises them, so the box's own key filtering and focus moves run.
        /// </summary>
        private static void Key(FormatTextBox box, char c, Keys key)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(key) });
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs(c) });
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Modes of cmbAddType: 0 leaves the field, 1 adds one in hex and 2 subtracts one, and 3
        /// and 4 do the same in decimal, all wrapping: FFFFFF plus one gives 000000, and 999999
        /// plus one in decimal gives 000000.
        /// </summary>
        [Theory]
        [InlineData(0, "000129", "000129")]
        [InlineData(1, "0000FF", "000100")]
        [InlineData(1, "FFFFFF", "000000")]
        [InlineData(2, "000100", "0000FF")]
        [InlineData(2, "000000", "FFFFFF")]
        [InlineData(3, "000129", "000130")]
        [InlineData(3, "999999", "000000")]
        [InlineData(4, "000000", "999999")]
        public void NextCardCarriesAndWrapsAndPrevCardUndoesIt(int mode, string field, string next)
        {
            UiHost.Run(new ReaderStandIn(0, 0, "5AA5", 30), host =>
            {
                TagDataWrite generator = host.Find<TagDataWrite>("tagDataWrite1");
                host.Find<ComboBox>("cmbAddType").SelectedIndex = mode;
                // Boxes 9 to 11 take the field two hex digits each, the last three of twelve
                // bytes.
                for (int i = 0; i < 3; i++)
                    Box(host, 9 + i).Value = field.Substring(i * 2, 2);
                generator.NextCard();
                // The first nine bytes keep their starting values 01 to 09.
                Assert.Equal("010203040506070809" + next, generator.AllTag);
                generator.PrevCard();
                // PrevCard restores the field exactly, even after a wrap.
                Assert.Equal("010203040506070809" + field, generator.AllTag);
            });
        }

        [Fact]
        public void TypingLengthPositionStepAndTheUndoButtonEditTheCode()
        {
            UiHost.Run(new ReaderStandIn(0, 0, "5AA5", 30), host =>
            {
                TagDataWrite generator = host.Find<TagDataWrite>("tagDataWrite1");
                // With PC choice 0 the code is four bytes, so box 4 is hidden and the start list
                // offers two positions.
                host.Find<ComboBox>("cmbTagChangePC").SelectedIndex = 0;
                Assert.Equal("01020304", generator.AllTag);
                Assert.False(Box(host, 4).Visible);
                Assert.Equal(2, host.Find<ComboBox>("cmbStart").Items.Count);

                Box(host, 0).Focus();
                Box(host, 0).SelectionStart = 0;
                // x is not a hex digit and is dropped, and letters come out in upper case, giving
                // AB.
                Key(Box(host, 0), 'a', Keys.A);
                Key(Box(host, 0), 'x', Keys.X);
                Key(Box(host, 0), 'b', Keys.B);
                Assert.Equal("AB020304", generator.AllTag);
                // A full box passes focus to the next one.
                Assert.True(Box(host, 1).Focused);
                Box(host, 1).SelectionStart = 0;
                Box(host, 1).SelectionLength = 0;
                // Backspace at the very start of a box moves focus back to the previous one.
                Key(Box(host, 1), '\b', Keys.Back);
                Assert.True(Box(host, 0).Focused);

                host.Find<ComboBox>("cmbStart").SelectedIndex = 0;
                // With start position 0 and step 2, the asserted result has the third byte raised
                // from 03 to 05.
                host.Find<NumericUpDown>("nudAddStep").Value = 2;
                generator.NextCard();
                Assert.Equal("AB020504", generator.AllTag);
                // The undo button has the same effect as PrevCard.
                host.Click("btnPrevTag");
                Assert.Equal("AB020304", generator.AllTag);
            });
        }
    }
}
