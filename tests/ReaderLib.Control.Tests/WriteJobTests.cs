using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReaderLib.Protocol;
using ReaderStub;
using Xunit;

namespace ReaderLib.Control.Tests
{
    /// <summary>The write jobs C1 to C8 and C10, through the example's form and the reader stand-in.</summary>
    public class WriteJobTests
    {
        /// <summary>
        /// Column 0 is the item's own text, so the written values are read from columns 1 to 5. An
        /// index past the row or its sub-items throws instead of returning an empty string.
        /// </summary>
        private static string Cell(UiHost host, int row, int column)
        {
            return host.List.Items[row].SubItems[column].Text;
        }

        private static bool Done(UiHost host, ReaderStandIn reader, int rows)
        {
            return host.List.Items.Count == rows && reader.Current == null;
        }

        /// <summary>Import mode, then Import(txt) with a file of these lines.</summary>
        private static void Import(UiHost host, params string[] lines)
        {
            // GetTempFileName creates an empty file with a unique name, and WriteAllLines then
            // replaces its content with one line per argument.
            host.FileName = Path.GetTempFileName();
            File.WriteAllLines(host.FileName, lines);
            host.Find<ComboBox>("cmbWriteType").SelectedIndex = 2;
            host.Click("btnImport");
        }

        [Fact]
        public void C1_QuickWriteWritesTheGeneratorCodeLogsItAndStepsTheGenerator()
        {
            ReaderStandIn reader = new ReaderStandIn(2, 0, "5AA5", 30);
            UiHost.Run(reader, host =>
            {
                host.Click("btnStart");
                // Single throws if starting shows no message box or several, so exactly one box
                // must appear, and it must mention a single tag.
                Assert.Contains("single tag", host.Boxes.Single());
                Assert.True(host.Wait(() => host.List.Items.Count == 1));
                // Columns 1 to 5 of the first row are the code to write, the PC (C4 reads it from
                // column 2), the EPC read back, the tag's TID (the value C3 copies as EPC) and a
                // count of 1.
                Assert.Equal(new[] { "010203040506070809101112", "3000", "010203040506070809101112", "E28011602000000000100001", "1" },
                    Enumerable.Range(1, 5).Select(c => Cell(host, 0, c)));
                Assert.True(host.Wait(() => Done(host, reader, 2)));
                host.Click("btnStop");
                // The generator steps by one per tag, so the second row and the second tag end in
                // ...113 where the first ended in ...112.
                Assert.Equal("010203040506070809101113", Cell(host, 1, 3));
                Assert.Equal("010203040506070809101113", reader.Tags[1].EPC);
                Assert.Contains(reader.Received, p => p.Code == 0xD8);
                // Only the prefix is checked, because the elapsed time after Stop varies.
                Assert.StartsWith("Use Time: ", host.Find<Label>("lblResult").Text);
            });
        }

        [Fact]
        public void C2_ImportWriteFillsEachRowAndStopsWhenNoneIsLeft()
        {
            // Three tags but only two import rows, so the job must stop with one tag unwritten.
            // The third tag is expected to keep E2...0003.
            ReaderStandIn reader = new ReaderStandIn(3, 0, "5AA5", 30);
            UiHost.Run(reader, host =>
            {
                Import(host, "010203040506070809101112", "0a0b0c0d0e0f");
                Assert.True(host.Find<Button>("btnStart").Visible);
                host.Click("btnStart");
                // Start becomes enabled again once no row is left to write, and that is the signal
                // the test waits on.
                Assert.True(host.Wait(() => host.Find<Button>("btnStart").Enabled));
                Assert.Equal("The Tag is Locked successfully,please change tag!", host.Status);
                Assert.Equal("E28011602000000000100001", Cell(host, 0, 4));
                // The lower-case hex in the file is written and shown in upper case, and a 6-byte
                // row is accepted next to a 12-byte one.
                Assert.Equal("0A0B0C0D0E0F", Cell(host, 1, 3));
                Assert.Equal("0A0B0C0D0E0F", reader.Tags[1].EPC);
                Assert.Equal("E20000000000000000000003", reader.Tags[2].EPC);
            });
        }

        [Fact]
        public void C2_ImportMarksBadRowsAndShowsNoStart()
        {
            UiHost.Run(new ReaderStandIn(1, 0, "5AA5", 30), host =>
            {
                // Only the first row is accepted. 0102030G contains a character that is not a hex
                // digit, and 010203 is rejected too. Rejected rows are still listed, but painted
                // red.
                Import(host, "01020304", "0102030G", "010203");
                Assert.Equal(new[] { false, true, true }, host.List.Items.Cast<ListViewItem>().Select(i => i.BackColor == System.Drawing.Color.Red));
                Assert.StartsWith("Error importing data", host.Status);
                Assert.False(host.Find<Button>("btnStart").Visible);
            });
        }

        [Fact]
        public void C2_ReimportedWrittenRowsAreCountedNotWrittenAgain()
        {
            ReaderStandIn reader = new ReaderStandIn(1, 0, "5AA5", 30);
            UiHost.Run(reader, host =>
            {
                // The first row already carries every result column with a count of 1, in the
                // layout C8 exports, so it counts as written. The second row stays pending.
                Import(host, "0A0B,3000,E20000000000000000000001,E28011602000000000100001,1,", "0C0D");
                host.Click("btnStart");
                Assert.True(host.Wait(() => Cell(host, 0, 5) == "2"));
                host.Click("btnStop");
                Assert.Equal("Is written,please change tag!", host.Status);
                // C5 sees one 0x23 frame when a tag is written again, so the absence of 0x23 here
                // shows the matching row was only counted, not rewritten.
                Assert.DoesNotContain(reader.Received, p => p.Code == 0x23);
            });
        }

        [Fact]
        public void C3_CopyTidWritesTheTidAsEpcAndClearForgetsTheList()
        {
            ReaderStandIn reader = new ReaderStandIn(1, 0, "5AA5", 30);
            UiHost.Run(reader, host =>
            {
                // Index 3 selects the copy-TID job. Column 1, column 3 and the tag's EPC all end
                // up holding the TID.
                host.Find<ComboBox>("cmbWriteType").SelectedIndex = 3;
                host.Click("btnStart");
                Assert.True(host.Wait(() => Done(host, reader, 1)));
                Assert.Equal("E28011602000000000100001", Cell(host, 0, 1));
                Assert.Equal("E28011602000000000100001", Cell(host, 0, 3));
                Assert.Equal("E28011602000000000100001", reader.Tags[0].EPC);
                host.Click("btnStop");
                // The first Clear is answered with the host's starting Answer and keeps the row.
                // Only after Answer is set to No does the second Clear empty the list. Both clicks
                // raise the same prompt, which is counted at the end.
                host.Click("btnClear");
                Assert.Single(host.List.Items);
                host.Answer = DialogResult.No;
                host.Click("btnClear");
                Assert.Empty(host.List.Items);
                Assert.Equal(2, host.Boxes.Count(b => b.Contains("有数据未保存")));
            });
        }

        [Theory]
        [InlineData(1, "5A", 2, "305A")]
        [InlineData(2, "5AA5", 2, "3034")]
        [InlineData(2, "5AA5", 0, "3052")]
        public void C4_CheckCodeGoesIntoThePcAndIsVerified(int type, string password, int writeType, string pc)
        {
            ReaderStandIn reader = new ReaderStandIn(1, type, password, 30);
            UiHost.Run(reader, host =>
            {
                host.Find<CheckBox>("chkSecret").Checked = true;
                host.Find<ComboBox>("cmbWriteType").SelectedIndex = writeType == 0 ? 0 : 1;
                host.Click("btnStart");
                Assert.True(host.Wait(() => Done(host, reader, 1)));
                Assert.Equal(pc, Cell(host, 0, 2));
                // The tag's PC and EPC, in hex with the dashes removed, must start with the PC
                // shown in column 2. It is followed by the untouched starting EPC in mode 0, or by
                // the generator code otherwise. Example: with type 2, 5AA5 and mode 2, this is
                // 3034 then 010203040506070809101112.
                Assert.Equal(pc + (writeType == 0 ? "E20000000000000000000001" : "010203040506070809101112"),
                    System.BitConverter.ToString(reader.Tags[0].PCAndEPC()).Replace("-", ""));
            });
        }

        [Fact]
        public void C4_StartIsRefusedWithoutReaderCheckCodeAndAdditionalOnlyNeedsTheBox()
        {
            ReaderStandIn reader = new ReaderStandIn(1, 0, "5AA5", 30);
            UiHost.Run(reader, host =>
            {
                host.Find<CheckBox>("chkSecret").Checked = true;
                host.Click("btnStart");
                Assert.Equal("The reader is not encrypt,please encrypt first!", host.Status);
                Assert.True(host.Find<Button>("btnStart").Enabled);
                host.Find<CheckBox>("chkSecret").Checked = false;
                host.Find<ComboBox>("cmbWriteType").SelectedIndex = 0;
                host.Click("btnStart");
                // Index 0 with the box cleared is answered by a message box, which is polled
                // because it shows up later. Afterwards Start is enabled again and no 0x22 frame
                // has gone out.
                Assert.True(host.Wait(() => host.Boxes.Contains("Have not this write type!")));
                Assert.True(host.Find<Button>("btnStart").Enabled);
                Assert.DoesNotContain(reader.Received, p => p.Code == 0x22);
            });
        }

        [Fact]
        public void C5_AWrittenTagIsCountedNotWrittenAgain()
        {
            ReaderStandIn reader = new ReaderStandIn(1, 0, "5AA5", 30);
            UiHost.Run(reader, host =>
            {
                host.Click("btnStart");
                Assert.True(host.Wait(() => host.List.Items.Count == 1 && Cell(host, 0, 5) == "2"));
                host.Click("btnStop");
                Assert.Equal("Is written,please change tag!", host.Status);
                // Changing one byte of bank 1 makes the tag differ from its row. The next Start
                // then reports written data and raises the count to 3, and the single 0x23 frame
                // over the whole test shows the tag was not written a second time.
                reader.Tags[0].Banks[1][4] = 0xEE;
                host.Click("btnStart");
                Assert.True(host.Wait(() => Cell(host, 0, 5) == "3"));
                Assert.StartsWith("The tag has written data", host.Status);
                Assert.Single(reader.Received, p => p.Code == 0x23);
            });
        }

        [Theory]
        [InlineData(0x16, "Access password error,\r\nplease change tag!")]
        [InlineData(0xB4, "The Tag is Locked,\r\nplease change tag!")]
        [InlineData(0xA3, "Memory overrun!")]
        [InlineData(0xAB, "Insufficient power!")]
        [InlineData(0x13, "Action tag error,,\r\nplease change tag!")]
        public void C6_FailedRepliesShowTheirMessage(byte error, string message)
        {
            UiHost.Run(new ReaderStandIn(1, 0, "5AA5", 30), host =>
            {
                var frames = host.Capture();
                host.Click("btnStart");
                Assert.True(host.Wait(() => frames.Any(f => f.Code == 0x22)));
                host.Control.ParseRsp(new ProtocolPacket(0xFFFF, 0x22, 0x81, new[] { error }));
                Assert.True(host.Wait(() => host.Status == message, 1000));
            });
        }

        [Fact]
        public void C6_NoTagIsSaidAfterMoreThanFiveFailuresAndALostReplyDoesNotStall()
        {
            UiHost.Run(new ReaderStandIn(0, 0, "5AA5", 30), host =>
            {
                host.Click("btnStart");
                Assert.True(host.Wait(() => host.Status == "No tag,please change tag!"));
                var frames = host.Capture();
                // Frames are captured only after the no-tag status appears. Seeing two more 0x22
                // frames within 2000 ms shows the job keeps retrying without ever getting a reply.
                Assert.True(host.Wait(() => frames.Count(f => f.Code == 0x22) == 2, 2000));
            });
        }

        [Theory]
        [InlineData(30, 1)]
        [InlineData(20, 0)]
        public void C7_PowerAboveTwentyIsLoweredOnceAndStartSetsTheWorkMode(int power, int lowered)
        {
            ReaderStandIn reader = new ReaderStandIn(0, 0, "5AA5", power);
            UiHost.Run(reader, host =>
            {
                host.Click("btnStart");
                host.Click("btnStop");
                host.Click("btnStart");
                Assert.Equal(new byte[] { 0x85, 0x51 }, reader.Received.Take(2).Select(p => p.Code));
                Assert.Equal(2, reader.Received.Count(p => p.Code == 0x82));
                Assert.Equal(2, reader.Received.Count(p => p.Code == 0x88));
                Assert.Equal(lowered, reader.Received.Count(p => p.Code == 0x52));
                Assert.Equal(lowered == 1 ? 20 : power, reader.Power);
            });
        }

        [Fact]
        public void C8_ExportMergesIntoTheFileAndEmptiesTheList()
        {
            string file = Path.GetTempFileName();
            // The target holds one row keyed by the first generated code and an FFFF row that
            // matches nothing. The bad file must be rejected and left unchanged.
            File.WriteAllLines(file, new[] { "010203040506070809101112,old,", "FFFF,3000,FFFF,,1," });
            string bad = Path.GetTempFileName();
            File.WriteAllLines(bad, new[] { "AA,1,", "AA,2," });
            ReaderStandIn reader = new ReaderStandIn(2, 0, "5AA5", 30);
            UiHost.Run(reader, host =>
            {
                host.Click("btnStart");
                Assert.True(host.Wait(() => Done(host, reader, 2)));
                host.Click("btnStop");
                host.FileName = bad;
                host.Click("btnExport");
                Assert.StartsWith("HEX file error in Line 1", host.Boxes.Last());
                Assert.Equal(2, host.List.Items.Count);
                host.FileName = file;
                host.Click("btnExport");
                Assert.Equal("导出成功,新增记录 1 条,修改记录 1 条!", host.Boxes.Last());
                Assert.Empty(host.List.Items);
                Assert.False(host.Find<Button>("btnExport").Enabled);
            });
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("010203040506070809101112,3000,010203040506070809101112,E28011602000000000100001,", lines[0]);
            Assert.Equal("FFFF,3000,FFFF,,1,", lines[1]);
            Assert.StartsWith("010203040506070809101113,", lines[2]);
            Assert.Equal(new[] { "AA,1,", "AA,2," }, File.ReadAllLines(bad));
        }

        [Theory]
        [InlineData(0, "Start", "EPC data(hex):")]
        [InlineData(1, "开始写数据", "16进制EPC号码:")]
        [InlineData(2, "開始寫數據", "EPC data(hex):")]
        public void C10_LanguageRelabelsBothControls(int language, string start, string epcLabel)
        {
            // The language index is Run's last argument. Both texts are read right after the form
            // opens.
            UiHost.Run(new ReaderStandIn(0, 0, "5AA5", 30), host =>
            {
                Assert.Equal(start, host.Find<Button>("btnStart").Text);
                Assert.Equal(epcLabel, host.Find<Label>("lblCardCode").Text);
            }, language);
        }
    }
}
