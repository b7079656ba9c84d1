/*
 * Exercises the main window's serial link and map-file handling through TestSupport. It covers
 * linking to ports that cannot open, ending the read thread on unlink, the framing and checksum of
 * link commands, and the order in which the writer thread sends repeated and concurrent frames. It
 * also decodes, edits and saves a map passed on the command line. Tests that fake a link reset the
 * static Comm_Mix.IsPortOpen and ReadyEvent afterwards, because those are shared by every test in
 * the process.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace talteTro.Tests
{
    public class LinkAndMapFileTests
    {
        /// <summary>
        /// Writes the bytes to a new temporary file and returns its path; each caller deletes it
        /// when done.
        /// </summary>
        static string TempMap(byte[] bytes)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Both port names are expected to fail to open, so the link attempt must leave the status
        /// label and the button in their unlinked state.
        /// </summary>
        [Theory]
        [InlineData("Com1")]
        [InlineData("bluetooth*")]
        public void Link_ToAPortThatCannotOpen_StaysNotLinked(string port)
        {
            using (Main main = TestSupport.StartMain())
            {
                TestSupport.Field<ComboBox>(main, "TSComboBox_Port").SelectedItem = port;
                TestSupport.Click(main, "button_mLink_Click");
                Assert.False(Comm_Mix.IsPortOpen);
                Assert.Equal("Not linked", TestSupport.Field<Label>(main, "label_linkstatus").Text);
                Assert.Equal("Link", TestSupport.Field<Button>(main, "button_mLink").Text);
            }
        }

        [Fact]
        public void Unlink_EndsTheReadThread()
        {
            using (Main main = TestSupport.StartMain())
            {
                TestSupport.FakeLink(main);
                var comm = TestSupport.Field<Comm_Mix>(main, "comm");
                // Runs the read loop by reflection on a background thread, so a loop that never
                // ends cannot keep the test process alive; Join(2000) then shows that unlinking
                // stops it within two seconds.
                var reader = new Thread(() => TestSupport.Call(comm, "ReadData_Thread")) { IsBackground = true };
                reader.Start(); // as OpenPort starts it
                // The link button toggles: with the port faked open, the same click handler that
                // links in the test above now unlinks.
                TestSupport.Click(main, "button_mLink_Click");
                Assert.False(Comm_Mix.IsPortOpen);
                Assert.True(reader.Join(2000));
            }
        }

        [Fact]
        public void LinkCommands_AreFramed_WithAZeroSumChecksum()
        {
            using (Main main = TestSupport.StartMain())
            {
                // The buffer is fetched once and checked after each send, so each command must
                // overwrite this same array.
                byte[] sent = TestSupport.Field<byte[]>(TestSupport.FakeLink(main), "SendOutArray");
                var comm = TestSupport.Field<Comm_Mix>(main, "comm");
                try
                {
                    foreach (Action send in new Action[] { comm.send2424, comm.Force_LogStop })
                    {
                        send();
                        // 16-bit little-endian length, payload, checksum: payload plus checksum is 0 mod 256.
                        Assert.Equal(2, sent[0] + sent[1] * 256);
                        // For a payload of 0x10, 0x20 the checksum would be 0xD0, since 0x10 +
                        // 0x20 + 0xD0 = 256, which is 0 mod 256.
                        Assert.Equal(0, sent.Skip(2).Take(3).Sum(b => b) % 256);
                    }
                }
                finally
                {
                    // IsPortOpen and ReadyEvent are static, so a faked link would otherwise carry
                    // over into later tests.
                    Comm_Mix.IsPortOpen = false;
                    Comm_Mix.ReadyEvent.Reset();
                }
            }
        }

        // The link's stream: Write waits at the gate, then keeps what the buffer holds by then.
        class GatedStream : MemoryStream
        {
            /// <summary>
            /// Starts open, so writes pass straight through until a test resets the gate to hold
            /// one write in progress.
            /// </summary>
            public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);
            public volatile bool Entered;

            public override void Write(byte[] buffer, int offset, int count)
            {
                // Set before waiting, so the test can tell that a write has begun and is now held
                // at the gate.
                Entered = true;
                Gate.Wait();
                base.Write(buffer, offset, count);
            }
        }

        [Fact]
        public void Writer_RepeatsAMultiWrite_AndSendsAFrameHandedOnDuringASend()
        {
            var link = new GatedStream();
            var wc = new WriteControl { LinkDevice_IsBT = true, BT_Stream = link };
            var writer = new Thread(wc.Write_Work) { IsBackground = true };
            // Both frames wrap a one-byte payload and so have the same length; the later wait for
            // 5 * a.Length relies on that.
            byte[] a = WriteTable_ToRecord.Frame(new byte[] { 1 }), b = WriteTable_ToRecord.Frame(new byte[] { 2 });
            writer.Start();
            try
            {
                // Asks the writer to send a three times; the spin then allows up to two seconds
                // for all three copies to reach the stream.
                wc.MultiWrite_Set(a, 3, 1);
                SpinWait.SpinUntil(() => link.Length >= 3 * a.Length, 2000);
                Assert.Equal(a.Concat(a).Concat(a), link.ToArray());

                // b is handed on while a is being sent: a goes out whole, then b.
                link.Gate.Reset();
                link.Entered = false;
                // With the gate closed, this send of a blocks inside the stream's Write, after
                // Entered is set.
                wc.Write_out(a);
                SpinWait.SpinUntil(() => link.Entered, 2000);
                // b is handed on from a second thread while a is held; Join(200) gives it time to
                // reach the writer before the gate opens.
                var other = new Thread(() => wc.Write_out(b)) { IsBackground = true };
                other.Start();
                other.Join(200);
                link.Gate.Set();
                SpinWait.SpinUntil(() => link.Length >= 5 * a.Length, 2000);
                // The expected stream is the three repeats, then a whole, then b, so b must be
                // neither lost nor mixed into a.
                Assert.Equal(a.Concat(a).Concat(a).Concat(a).Concat(b), link.ToArray());
            }
            finally
            {
                // Aborts the writer loop and opens the gate so no thread stays blocked; the static
                // ReadyEvent is reset for later tests.
                writer.Abort();
                link.Gate.Set();
                Comm_Mix.ReadyEvent.Reset();
            }
        }

        [Fact]
        public void MapFromCommandLine_DecodesEncodesAndSaves()
        {
            // Byte i holds the value i, so a table at offset 10 reads the raw byte 10.
            byte[] bytes = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();
            string path = TempMap(bytes), copy = path + ".copy";
            using (Main main = TestSupport.StartMain(path))
            {
                Assert.Equal(Path.GetFileName(path), TestSupport.Field<Label>(main, "label_mapStarus").Text);
                var map = TestSupport.Field<AMPData_Analyze>(main, "MFile");
                // One cell at offset 10, scaled by Mulv / Divv: 10 * 1 / 2 gives the expected 5.
                var tinf = new Table_Information { Offset = 10, Length = 1, Cols = 1, Rows = 1, Mulv = 1, Divv = 2 };
                Assert.Equal(5f, map.Get_TableValue(tinf)[0][0]);
                float raw = 200;
                map.Save_TableValue(tinf, ref raw);
                // After SaveAll the file must equal the original bytes, with only byte 10 changed
                // to the 200 that was saved.
                TestSupport.Click(main, "SaveAll_Click");
                bytes[10] = 200;
                Assert.Equal(bytes, File.ReadAllBytes(path));

                // Saving to another path writes the same bytes there and makes that path the map's
                // current file.
                TestSupport.Call(main, "SaveTableToAMSFile", copy);
                Assert.Equal(bytes, File.ReadAllBytes(copy));
                Assert.Equal(copy, map.CurAMP_FilePath);
            }
            File.Delete(path);
            File.Delete(copy);
        }

        [Fact]
        public void UnreadableMap_KeepsTheOpenOne_AndCloseForgetsIt()
        {
            string path = TempMap(new byte[] { 1, 2, 3 });
            using (Main main = TestSupport.StartMain(path))
            {
                // A failed open returns false, leaves the map already loaded untouched and reports
                // the failure in the status label.
                Assert.False((bool)TestSupport.Call(main, "DO_FileOpen", path + ".missing"));
                Assert.Equal(new byte[] { 1, 2, 3 }, TestSupport.Field<AMPData_Analyze>(main, "MFile").BMPSi_Data);
                Assert.Contains("Cannot open", TestSupport.Field<Label>(main, "label_mapStarus").Text);

                // Close drops the loaded data, so BMPSi_Data becomes null.
                TestSupport.Click(main, "tStripMenuItem_Close_Click");
                Assert.Null(TestSupport.Field<AMPData_Analyze>(main, "MFile").BMPSi_Data);
            }
            File.Delete(path);
        }
    }
}
