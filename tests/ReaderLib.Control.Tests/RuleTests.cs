/*
 * Checks the rules the write jobs rely on, mostly without the UI. These cover how AutoWriteClass
 * tracks a step and its result, and when its send timer runs its action. They also cover the
 * check-code CRC, how a read reply is split into EPC, access password and TID, and how the
 * control's list import and export merge rows and refuse files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ReaderLib.Control.AutoWrite;
using ReaderLib.Control.Components;
using ReaderLib.Protocol;
using ReaderLib.Rcp;
using ReaderLib.Tag;
using ReaderStub;
using Xunit;

namespace ReaderLib.Control.Tests
{
    /// <summary>The rules the write jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void StatusKeepsTheStepWhenItsResultIsRecordedAndStartsOverOnNon()
        {
            AutoWriteClass state = new AutoWriteClass();
            // A step that is not a result becomes the type, and the action is reset to TAG_NON.
            state.SetStatus(AWTagStatus.TAG_READ_TID);
            Assert.True(state.CheckStatus(AWTagStatus.TAG_READ_TID));
            Assert.Equal(AWTagStatus.TAG_NON, state.GetStatusAction());
            // A result status is stored as the action and leaves the step type as it was.
            state.SetStatus(AWTagStatus.TAG_ERROR);
            Assert.Equal(AWTagStatus.TAG_READ_TID, state.GetStatusType());
            Assert.Equal(AWTagStatus.TAG_ERROR, state.GetStatusAction());
            // TAG_NON clears the step type.
            state.SetStatus(AWTagStatus.TAG_NON);
            Assert.Equal(AWTagStatus.TAG_NON, state.GetStatusType());
        }

        [Fact]
        public void TimerWaitsForTheReplyGivesUpAfterTheLimitAndDoesNotReenter()
        {
            AutoWriteClass state = new AutoWriteClass();
            int runs = 0;
            state.SetStatus(AWTagStatus.TAG_WRITE_DATA);
            // While a send is started and unanswered, the timer holds the action back.
            state.SetSendStatus(AWSendStatus.START);
            state.SendDelayTimer(() => runs++);
            Assert.Equal(0, runs);
            state.SetStatus(AWTagStatus.TAG_OK);
            // The 10 is added only from a nested call, so runs staying 0 shows that a call made
            // from inside the timer's action does not run.
            state.SendDelayTimer(() => state.SendDelayTimer(() => runs += 10));
            Assert.Equal(0, runs);
            state.SetSendStatus(AWSendStatus.START);
            // Waiting past SEND_TIMEOUT with the send still started makes the next call give up:
            // the action runs once and the step type is reset to TAG_NON.
            Thread.Sleep(AutoWriteClass.SEND_TIMEOUT + 50);
            state.SendDelayTimer(() => runs++);
            Assert.Equal(1, runs);
            Assert.Equal(AWTagStatus.TAG_NON, state.GetStatusType());
        }

        [Fact]
        public void CheckCodeCrcHasTheStatedParameters()
        {
            // 123456789 is the common check input for CRC-16 parameter sets; 0xD64E is the value
            // this variant must give.
            Assert.Equal(0xD64E, CRCEncryptionProvider.CRC16_AOSID(System.Text.Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void ReadReplyTakesTheEpcLengthFromThePcAndSplitsAccessFromTid()
        {
            // Reply type 0x20, PC 2000, then EPC, access password and TID bytes. PC 0x2000 has top
            // five bits 00100, that is 4 words, so the EPC is 8 bytes.
            byte[] payload = TagInfo.HexStringToByteArray("20 2000 1122334455667788 AABBCCDD E2801160");
            // The packet is serialised and parsed again so the parser sees a frame as it arrives.
            TagInfo tag = RcpBase.ParsePacket(new ProtocolPacket(new ProtocolPacket(0xFFFF, 0x22, 0x80, payload).ToArray()));
            Assert.Equal("1122334455667788", tag.EPCString);
            UiHost.Run(new ReaderStandIn(0, 0, "5AA5", 30), host =>
            {
                host.Control.ShowTagInfo(tag);
                // The four bytes after the EPC are the access password; the rest is the TID shown
                // in ftxtCurTID.
                Assert.Equal("AABBCCDD", tag.ACCESSString);
                Assert.Equal("E2801160", host.Find<FormatTextBox>("ftxtCurTID").Value);
                // The current-EPC box shows its bytes separated by dashes.
                Assert.Equal("11-22-33-44-55-66-77-88", host.Find<FormatTextBox>("ftxtCurEPC").Text);
            });
        }

        [Fact]
        public void PublicImportExportStaticsWriteMergeAndRefuseBadFiles()
        {
            // A path in a fresh directory that does not exist yet; importing it yields an empty
            // result, not an error.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "list.txt");
            Assert.Empty(EpcFullWriteControl.ImportTxt(file));
            Dictionary<string, string> rows = new Dictionary<string, string> { { "A1", "A1,1," }, { "B2", "B2,2," } };
            Assert.Equal(2, EpcFullWriteControl.ExportTxt(rows, file));
            rows = new Dictionary<string, string> { { "A1", "A1,9," }, { "C3", "C3,3," } };
            // Only C3 is new here, so 1 is returned; A1 already exists and is replaced in place.
            Assert.Equal(1, EpcFullWriteControl.ExportTxt(rows, file));
            // B2, absent from the second export, is kept from the first.
            Assert.Equal(new[] { "A1,9,", "B2,2,", "C3,3," }, File.ReadAllLines(file));
            // GetItems splits a stored row on commas, giving the key and value without the
            // trailing empty field.
            Assert.Equal(new[] { "A1", "9" }, EpcFullWriteControl.GetItems(EpcFullWriteControl.ImportTxt(file)["A1"]));
            File.AppendAllText(file, "A1,5,\n");
            // A repeated key makes the import refuse the whole file with null.
            Assert.Null(EpcFullWriteControl.ImportTxt(file));
        }
    }
}
