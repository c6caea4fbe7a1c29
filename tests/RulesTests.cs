/*
 * Tests three pieces of program logic without opening any note window: reading and writing .sif
 * info files, sorting manager list rows, and string encryption. Only the encryption test uses
 * App.Run, because a failed decryption shows a message box.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SimpleMemo.Tests
{
    public class RulesTests
    {
        [Fact]
        public void IniValuesRoundTripThroughFileManager()
        {
            string folder = Path.Combine(Path.GetTempPath(), "simple-memo-ini");
            Directory.CreateDirectory(folder);
            string file = folder + "\\note.sif";
            // The file is deleted first so the read that follows sees a missing file, which must
            // give a list of empty strings.
            File.Delete(Path.Combine(folder, "note.sif"));
            Assert.All(FileManager.ReadMemoInfo(file), x => Assert.Equal("", x));

            FileManager.WriteMinSize(file, true, new Size(200, 24), new Size(284, 156));
            FileManager.WriteMemoColor(file, Color.Red, Color.Blue);
            FileManager.WriteMemoTitle(file, "첫 제목");
            FileManager.WriteMemoPassword(file, "True", "abc=");
            // Writing the title a second time replaces the first. The full read then shows the new
            // title at index 7, and the raw file has exactly one Title= line.
            FileManager.WriteMemoTitle(file, "새 제목");
            // WriteMemoColor's first colour is stored at index 5 and its second at index 4. Index
            // 3 and index 6 were never written here, so they stay empty.
            Assert.Equal(new[] { "True", "200, 24", "284, 156", "", Color.Blue.ToArgb().ToString(), Color.Red.ToArgb().ToString(), "", "새 제목", "True", "abc=" }, FileManager.ReadMemoInfo(file));
            Assert.Equal(1, File.ReadAllText(Path.Combine(folder, "note.sif")).Split('\n').Count(x => x.StartsWith("Title=")));
        }

        [Fact]
        public void ComparerSortsByTheColumnInBothOrders()
        {
            ListViewItem a = new ListViewItem(new[] { "2.smd", "가" });
            ListViewItem b = new ListViewItem(new[] { "1.smd", "나" });
            // Sorting on column 1 puts the row whose second column is 가 before the one with 나 when
            // ascending, and after it when descending.
            Assert.True(new ListviewItemComparer(1, "asc").Compare(a, b) < 0);
            Assert.True(new ListviewItemComparer(1, "desc").Compare(a, b) > 0);
            // The parameterless comparer puts a after b, which matches its first column, where
            // 2.smd sorts after 1.smd.
            Assert.True(new ListviewItemComparer().Compare(a, b) > 0);
        }

        [Fact]
        public void EncryptionRoundTripsAndAWrongPasswordGivesTheInputBack()
        {
            App.Run(() =>
            {
                // Recorded messages are cleared first, because this test does not call App.Start
                // and checks for exactly one message.
                Dialogs.Reset();
                string secret = Encrypt.EncryptString("메모 본문", "pw");
                Assert.NotEqual("메모 본문", secret);
                Assert.Equal("메모 본문", Encrypt.DecryptString(secret, "pw"));
                // A wrong password gives the encrypted input back unchanged and shows exactly one
                // failure message.
                Assert.Equal(secret, Encrypt.DecryptString(secret, "wrong"));
                Assert.Equal("복호화에 실패했습니다.", Assert.Single(Dialogs.Messages));
            });
        }
    }
}
