/*
 * Lists devices from shared grid rows and queries each one over TCP for two boolean flags. Each
 * device with either flag set gets a ListView row, plus an empty result file and data file named
 * from the row text and a timestamp. Starting a scan sends a request per set flag, then runs one
 * receiving thread per row, each with its own cancellation source; received JSON is counted on the
 * UI thread to update the done and fix columns. Stopping cancels and joins those threads and
 * appends each row's text to its result file through a reversible byte transform. It then recounts
 * the file and appends a timestamp-and-count line to the data file. The export and report handlers
 * reverse the transform into a shared temporary file, stream the JSON objects from it, and write
 * text files, with the parallel lists kept aligned with ListView row positions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VELSANIX.GlobalData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CatalogInterfaces;
using Localization;

namespace App.Devices
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared by SendRequest and selectDBToolStripMenuItem_Click, which create, use and null it
        /// in turn; the receiving threads use their own local sockets instead.
        /// </summary>
        protected Socket ClientSocket;

        // 직전 수신 데이터에서 집계한 완료/미조치 개수
        private Dictionary<int, int> lastDoneCounts = new Dictionary<int, int>();
        /// <summary>
        /// Keyed by row index like lastDoneCounts; ReceiveResult subtracts the previous entry
        /// before adding the new count, because each delivery carries the whole buffer received so
        /// far.
        /// </summary>
        private Dictionary<int, int> lastFixCounts = new Dictionary<int, int>();

        /// <summary>
        /// Replaced in the constructor by Global.SelectedRow; selectDBToolStripMenuItem_Click reads
        /// its cells by column name to find device addresses.
        /// </summary>
        private List<DataGridViewRow> DataGridViewRows = new List<DataGridViewRow>();

        // TCP통신 송신 포트
        public int Port = 3007;

        // IP, 옵션1, 옵션2, 결과파일, 수신데이터 목록
        List<string> IP_list = new List<string>();
        /// <summary>
        /// First status flag per ListView row; when true, startScanToolStripMenuItem_Click sends
        /// the CachedString1386 request to that device.
        /// </summary>
        List<bool> Options = new List<bool>();
        /// <summary>
        /// Second status flag per row; when true the CachedString1387 request is sent, after the
        /// first request if both flags are set.
        /// </summary>
        List<bool> Options2 = new List<bool>();
        /// <summary>
        /// Result file path per row, read by index in startScanToolStripMenuItem_Click and
        /// overwritten with a full path by the stop handler.
        /// </summary>
        List<string> ResultPath = new List<string>();
        /// <summary>
        /// Per-row text accumulated by a receiving thread; the stop handler appends it to the row's
        /// result file and then clears the list.
        /// </summary>
        List<string> DataPath = new List<string>();
        /// <summary>
        /// One thread per scanning row; the stop handler joins every entry and then empties the
        /// list.
        /// </summary>
        List<Thread> ThreadList = new List<Thread>();
        /// <summary>
        /// Cancellation sources matching ThreadList by position; cancelling one makes the matching
        /// ReceiveData loop exit after its current receive or timeout.
        /// </summary>
        List<CancellationTokenSource> SourceList = new List<CancellationTokenSource>();

        // 로그 기록 여부
        private bool WriteFile = true;

        // {************************************************************
        /// <summary>
        /// 기본 생성자(Defalt Constructor)
        /// </summary>
        public MainForm()
        {
            // 폼의 기본 구성요소 생성 
            InitializeComponent();

            // languageMenu_Click compares the Tag with this same string to decide which way to
            // toggle, so the initial Tag must match the Active image and WriteFile being true.
            언어ToolStripMenuItem.Tag = LazyStrings.CachedString1358();

            // Assigns the list reference from Global, replacing the empty list made by the field
            // initializer.
            DataGridViewRows = Global.SelectedRow;

            // 메시지 다국어 처리
            Global_Language_TranslateMessage();
        }

        #region 언어별 국제화 코드 처리
        // {************************************************************
        /// <summary>
        /// 메시지 다국어 처리
        /// </summary>
        private void Global_Language_TranslateMessage()
        {
            // Menu texts are looked up in Global.language_data; most keys equal the designer's
            // default text key, but toolStripMenuItem4 and toolStripMenuItem6 use keys that differ
            // from their designer defaults.
            toolStripMenuItem1.Text = Global.language_data[LazyStrings.CachedString939()].ToString();
            toolStripMenuItem5.Text = Global.language_data[LazyStrings.CachedString1359()].ToString();
            toolStripMenuItem9.Text = Global.language_data[LazyStrings.CachedString976()].ToString();
            toolStripMenuItem12.Text = Global.language_data[LazyStrings.CachedString1360()].ToString();
            toolStripMenuItem2.Text = Global.language_data[LazyStrings.CachedString1361()].ToString();
            toolStripMenuItem3.Text = Global.language_data[LazyStrings.CachedString1362()].ToString();
            toolStripMenuItem4.Text = Global.language_data[LazyStrings.CachedString1363()].ToString();
            toolStripMenuItem6.Text = Global.language_data[LazyStrings.CachedString1364()].ToString();
            toolStripMenuItem10.Text = Global.language_data[LazyStrings.CachedString1365()].ToString();
            toolStripMenuItem7.Text = Global.language_data[LazyStrings.CachedString1366()].ToString();
            toolStripMenuItem11.Text = Global.language_data[LazyStrings.CachedString1367()].ToString();
            toolStripMenuItem13.Text = Global.language_data[LazyStrings.CachedString1368()].ToString();
            toolStripMenuItem8.Text = Global.language_data[LazyStrings.CachedString1369()].ToString();
            언어ToolStripMenuItem.Text = Global.language_data[LazyStrings.CachedString1370()].ToString();

            // 리스트뷰 컨트롤 셋업
            ResultList.View = System.Windows.Forms.View.Details;
            // Column order fixes the subitem indices used everywhere: 1 status text, 2 done count,
            // 3 fix count, 4 result file name, 5 address, 6 and 7 the two flags.
            ResultList.Columns.Add(LazyStrings.CachedString25()).Width = 90;
            ResultList.Columns.Add(LazyStrings.CachedString1371()).Width = 120;
            ResultList.Columns.Add(LazyStrings.CachedString1372()).Width = 60;
            ResultList.Columns.Add(LazyStrings.CachedString17()).Width = 60;
            ResultList.Columns.Add(LazyStrings.CachedString1373()).Width = 280;
            // The last three columns have width 0, so the address and both flags are stored in
            // each row but not shown.
            ResultList.Columns.Add(LazyStrings.CachedString1374()).Width = 0;
            ResultList.Columns.Add(LazyStrings.CachedString1375()).Width = 0;
            ResultList.Columns.Add(LazyStrings.CachedString1376()).Width = 0;
            // Double-click is wired here rather than in InitializeComponent; the handler opens the
            // detail window only while no scan is running.
            ResultList.DoubleClick += ResultList_DoubleClick;

            // 일반 로그파일 미리 생성
            if (Directory.Exists(Global.DirPath))
            {
                // The general log file that selectDBToolStripMenuItem_Click appends query failures
                // to.
                string path = Path.Combine(Global.DirPath, LazyStrings.CachedString1377());
                try
                {
                    // FileMode.CreateNew throws IOException when the file already exists, which
                    // the empty catch absorbs, so an existing log is never truncated.
                    using (FileStream fs = new FileStream(path, FileMode.CreateNew, FileAccess.Write))
                    {
                        // do nothing.
                    }
                }
                catch (IOException)
                {
                }
            }
        }
        #endregion

        #region TCP/IP network programming

        /// <summary>
        /// Opens a fresh connection to port Port, waits up to Global.ConnectTimeOut milliseconds,
        /// sends the UTF-8 message and collects the reply until the peer closes or 2 seconds pass
        /// without data. On connect failure it returns CachedString45, which the scan handler
        /// treats as no reply.
        /// </summary>
        protected string SendRequest(string message, string _ip)
        {

            ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            ClientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

            // The callback and state are null because only the wait handle of the returned
            // IAsyncResult is used to bound the connect time.
            IAsyncResult asyncResult = ClientSocket.BeginConnect(_ip, Port, null, null);

            // ConnectTimeOut 밀리 초안에 연결대기
            if (!asyncResult.AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !ClientSocket.Connected)
            {
                // Disconnect is tried only on a connected socket; the socket is always closed and
                // the field cleared before returning.
                if (ClientSocket.Connected)
                    ClientSocket.Disconnect(false);
                ClientSocket.Close();
                ClientSocket = null;
                return LazyStrings.CachedString45();
            }

            // 메시지 전송
            byte[] send_command = Encoding.UTF8.GetBytes(message);
            ClientSocket.Send(send_command);

            // 서버가 보낸 응답을 받기 위한 준비
            StringBuilder responseData = new StringBuilder();
            // Replies longer than 1024 bytes arrive over several Receive calls and are appended
            // chunk by chunk.
            byte[] buffer = new byte[1024];
            int bytes = 0;

            // A peer that keeps the connection open without sending ends the loop after 2 seconds
            // of silence through a TimedOut SocketException.
            ClientSocket.ReceiveTimeout = 2000;

            do
            {
                try
                {
                    // Receive returns 0 once the peer closes its side, which ends the do-while
                    // loop.
                    bytes = ClientSocket.Receive(buffer);

                    if (bytes > 0)
                        responseData.Append(Encoding.UTF8.GetString(buffer, 0, bytes));
                }
                catch (SocketException ex)
                {
                    // Only a receive timeout is treated as end of reply; any other socket error
                    // propagates to the caller.
                    if (ex.SocketErrorCode == SocketError.TimedOut)
                        break;
                    else
                        throw;
                }
            }
            while (bytes > 0);

            string _return_value = responseData.ToString();

            // 연결 종료
            ClientSocket.Shutdown(SocketShutdown.Both);
            // Teardown runs only on the path where the connection succeeded; the early-return
            // branch above has its own cleanup.
            ClientSocket.Disconnect(false);
            ClientSocket.Close();
            ClientSocket.Dispose();
            ClientSocket = null;

            return _return_value;
        }

        /// <summary>
        /// Creates empty result and data files for one device in Global.DirPath and records the
        /// result path in ResultPath. If creation fails because the files already exist, it reuses
        /// the existing result file and loads its done and fix counts into subitems 2 and 3 of
        /// detaillist. Returns only the result file name, which becomes the row's column 4.
        /// </summary>
        protected string CreateAndCountRecords(string _macaddress, ref ListViewItem detaillist)
        {
            DateTime time = DateTime.Now;

            // Both file names share this timestamp, so they differ only in their last suffix; the
            // stop handler and GetDateTime rely on this to find the data file.
            string timeText = time.ToString(LazyStrings.CachedString1378());
            string resultPath = _macaddress + LazyStrings.CachedString1379() + timeText + LazyStrings.CachedString1380();
            string dataPath = _macaddress + LazyStrings.CachedString1379() + timeText + LazyStrings.CachedString1381();

            if (Directory.Exists(Global.DirPath))
            {
                string resultFilePath = Path.Combine(Global.DirPath, resultPath);
                string dataFilePath = Path.Combine(Global.DirPath, dataPath);

                try
                {
                    // CreateNew throws IOException if the file exists, which sends control to the
                    // catch block below.
                    using (FileStream fs = new FileStream(resultFilePath, FileMode.CreateNew, FileAccess.Write))
                    {
                        // do nothing.
                    }
                    using (FileStream fs = new FileStream(dataFilePath, FileMode.CreateNew, FileAccess.Write))
                    {
                        // do nothing.
                    }
                    // The full path is recorded only after both files were created; the catch
                    // branch records it for a reused file.
                    ResultPath.Add(resultFilePath);
                }
                catch (IOException ex)
                {
                    // Any IOException is absorbed when the result file exists, even if only the
                    // data file's creation failed; otherwise it is rethrown to the caller's catch,
                    // which logs the failure.
                    if (ex != null && File.Exists(resultFilePath))
                    {
                        ResultPath.Add(resultFilePath);

                        byte[] data = File.ReadAllBytes(resultFilePath);

                        int cnt_done = 0;
                        int cnt_fix = 0;

                        // Inverse of WriteLog's transform: subtract 1, then XOR with 255. A stored
                        // byte 191 becomes 190, then 65; byte arithmetic wraps in the default
                        // unchecked context, so stored 0 gives 255, then 0.
                        for (int i = 0; i < data.Length; i++)
                        {
                            data[i]--;
                            data[i] = (byte)((int)data[i] ^ 255);
                        }

                        // Every routine that parses a result file writes to and deletes this same
                        // temporary path, so they must not overlap.
                        string tempSumDataPath = Path.Combine(Global.DirPath, LazyStrings.CachedString1382());

                        File.WriteAllBytes(tempSumDataPath, data);

                        using (StreamReader sr = File.OpenText(tempSumDataPath))
                        {
                            using (JsonTextReader reader = new JsonTextReader(sr))
                            {
                                JsonSerializer serializer = new JsonSerializer();

                                // SupportMultipleContent lets the reader walk JSON objects written
                                // back to back with no enclosing array, which is how appended
                                // chunks end up in the file.
                                reader.SupportMultipleContent = true;
                                while (reader.Read())
                                {
                                    // Deserialize consumes the whole object, leaving the reader on
                                    // its closing token, so nested objects never start another
                                    // count.
                                    if (reader.TokenType == JsonToken.StartObject)
                                    {
                                        JObject objData4 = serializer.Deserialize<JObject>(reader);

                                        string eventString = objData4[LazyStrings.CachedString157()].ToString();

                                        // Only objects whose event text contains CachedString834
                                        // are counted; the boolean field under the CachedString183
                                        // object decides done or fix.
                                        if (eventString.Contains(LazyStrings.CachedString834()))
                                        {
                                            if (Extensions.Value<bool>(objData4[LazyStrings.CachedString183()][LazyStrings.CachedString1383()]))
                                                cnt_done++;
                                            else
                                                cnt_fix++;
                                        }
                                    }
                                }
                            }
                        }
                        File.Delete(tempSumDataPath);

                        // Writes into the caller's item, which already has subitems 2 and 3 when
                        // this method is called.
                        detaillist.SubItems[2].Text = cnt_done.ToString();
                        detaillist.SubItems[3].Text = cnt_fix.ToString();
                    }
                    else
                        throw;
                }
            }

            // Returns the bare file name, not resultFilePath; readers later join it with
            // Global.DirPath.
            return resultPath;
        }

        // {************************************************************
        /// <summary>
        /// 장비로부터 스캔 결과를 수신하여 취소될 때까지 누적한다.
        /// 수신 대기 시간이 지나면 누적된 데이터로 결과 개수를 갱신한다.
        /// </summary>
        private void ReceiveData(string ip, int port, CancellationToken token, string resultPath, int index)
        {
            // Any exception, including a failed blocking Connect, ends the thread through the
            // empty catch at the bottom, leaving DataPath[index] as it was.
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);
                    // Connect has no timeout of its own, so an unreachable device holds the thread
                    // until the connect attempt fails.
                    socket.Connect(ip, port);

                    StringBuilder responseData = new StringBuilder();
                    byte[] buffer = new byte[4096];
                    int bytes = 0;

                    // The 2-second receive timeout drives the loop: each quiet period is when
                    // accumulated data is handed to the UI and cancellation is rechecked.
                    socket.ReceiveTimeout = 2000;

                    // delivered blocks repeat deliveries of the same buffer; it is cleared on
                    // every second received chunk. Example: chunk 1 sets receiveCount to 1, a
                    // timeout delivers, chunk 2 brings the count to 2 and clears delivered, and
                    // the next timeout delivers again.
                    bool delivered = false;
                    int receiveCount = 0;

                    while (!token.IsCancellationRequested)
                    {
                        try
                        {
                            // Receive returns 0 when the device closes the connection, which
                            // breaks out of the loop.
                            bytes = socket.Receive(buffer);

                            if (bytes > 0)
                            {
                                receiveCount++;
                                responseData.Append(Encoding.UTF8.GetString(buffer, 0, bytes));

                                if (receiveCount == 2)
                                {
                                    delivered = false;
                                    receiveCount = 0;
                                }
                            }
                            else
                                break;
                        }
                        catch (SocketException ex)
                        {
                            // Only a timeout is handled here; any other socket error is rethrown
                            // and ends the thread through the outer catch.
                            if (ex.SocketErrorCode != SocketError.TimedOut)
                                throw;

                            // The whole text received since the thread started is re-encoded, so
                            // each delivery repeats earlier records and ReceiveResult subtracts
                            // the previous counts.
                            byte[] data = Encoding.UTF8.GetBytes(responseData.ToString());

                            // Nothing is delivered before the first byte arrives, or while
                            // delivered is still set from the previous quiet period.
                            if (!delivered && data.Length != 0)
                            {
                                // This runs on a worker thread, so the ListView update is
                                // marshalled to the UI thread through BeginInvoke.
                                if (ResultList.InvokeRequired)
                                    ResultList.BeginInvoke(new Action(() => ReceiveResult(index, data)));
                                else
                                    ReceiveResult(index, data);

                                delivered = true;
                            }
                        }

                        // Cancellation is seen only between receives, so stopping can take up to
                        // the 2-second receive timeout per thread.
                        if (token.IsCancellationRequested)
                            break;
                    }

                    // The stop handler reads this slot only after joining the thread.
                    DataPath[index] = responseData.ToString();

                    // 연결 종료
                    socket.Shutdown(SocketShutdown.Both);
                    // Reached only on cancellation or when the peer closes; error exits skip this
                    // and rely on the using block to dispose the socket.
                    socket.Disconnect(false);
                    socket.Close();
                    socket.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Counts result records in the received JSON, and adds the new done and fix counts to the
        /// row's displayed numbers after removing the counts from this row's previous delivery.
        /// Example: the column shows 3, the last delivery counted 2 and this one counts 5, so the
        /// column becomes 5 + 3 - 2 = 6.
        /// </summary>
        private void ReceiveResult(int index, byte[] data)
        {
            // Late BeginInvoke calls for a row that is no longer in the scanning state, or for an
            // index past the end of the list, are ignored.
            if (index >= 0 && index < ResultList.Items.Count && ResultList.Items[index].SubItems[1].Text == LazyStrings.CachedString1390())
            {
                int cnt_done = 0;
                int cnt_fix = 0;
                int cnt_write = 0;

                ListViewItem detaillist = ResultList.Items[index];

                // 서버가 보낸 응답을 임시 파일에 저장한 후 결과 개수를 집계
                if (Directory.Exists(Global.DirPath))
                {
                    string tempSumDataPath = Path.Combine(Global.DirPath, LazyStrings.CachedString1382());

                    // Writes the received bytes as they are; unlike the file readers, no inverse
                    // transform is applied because this data never went through WriteLog.
                    File.WriteAllBytes(tempSumDataPath, data);

                    using (StreamReader sr = File.OpenText(tempSumDataPath))
                    {
                        using (JsonTextReader reader = new JsonTextReader(sr))
                        {
                            JsonSerializer serializer = new JsonSerializer();

                            reader.SupportMultipleContent = true;
                            while (reader.Read())
                            {
                                if (reader.TokenType == JsonToken.StartObject)
                                {
                                    JObject objData4 = serializer.Deserialize<JObject>(reader);

                                    string eventString = objData4[LazyStrings.CachedString157()].ToString();

                                    if (eventString.Contains(LazyStrings.CachedString834()))
                                    {
                                        if (Extensions.Value<bool>(objData4[LazyStrings.CachedString183()][LazyStrings.CachedString1383()]))
                                            cnt_done++;
                                        else
                                            cnt_fix++;
                                        // All three event kinds raise cnt_write, matching
                                        // CountRecords, though only the done and fix counts are
                                        // shown here.
                                        cnt_write++;
                                    }
                                    else if (eventString.Contains(LazyStrings.CachedString1384()))
                                    {
                                        cnt_write++;
                                    }
                                    else if (eventString.Contains(LazyStrings.CachedString1385()))
                                    {
                                        cnt_write++;
                                    }
                                }
                            }
                        }
                    }
                    File.Delete(tempSumDataPath);

                    // TryGetValue sets the out value to 0 when the row has no entry yet, so the
                    // first delivery after a stop adds its full count.
                    int lastDone;
                    int lastFix;
                    lastDoneCounts.TryGetValue(index, out lastDone);
                    lastFixCounts.TryGetValue(index, out lastFix);

                    string past_Fix = detaillist.SubItems[2].Text;

                    int value_past = 0;
                    // If the column text is not an integer, TryParse sets value_past to 0, so the
                    // column then shows just the new count minus the last one.
                    int.TryParse(past_Fix, out value_past);
                    detaillist.SubItems[2].Text = (cnt_done + value_past - lastDone).ToString();

                    // value_past is reused; TryParse overwrites it with the fix column's value or
                    // 0.
                    int.TryParse(detaillist.SubItems[3].Text, out value_past);
                    detaillist.SubItems[3].Text = (cnt_fix + value_past - lastFix).ToString();

                    // These hold each row's counts from its most recent delivery and are
                    // cleared when a scan is stopped.
                    lastDoneCounts[index] = cnt_done;
                    // Together with lastDoneCounts, this makes the next delivery replace this
                    // delivery's contribution instead of adding to it.
                    lastFixCounts[index] = cnt_fix;
                }
            }
        }
        /// <summary>
        /// Appends msg to path as UTF-8 bytes passed through a byte transform, creating the file if
        /// needed. Every failure is absorbed, so callers cannot tell whether the append happened.
        /// </summary>
        private void WriteLog(string msg, string path)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(msg);

                // XOR with 255, then add 1: byte 65 becomes 190, then 191. Byte 0 becomes 255 and
                // wraps to 0. The readers undo this by subtracting 1 and XORing again.
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] ^= 255;
                    data[i]++;
                }

                using (FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write))
                {
                    using (BinaryWriter writer = new BinaryWriter(fs))
                    {
                        writer.Write(data, 0, data.Length);          // 압호화된 내용을 기록한다.
                    }
                }
            }
            catch (Exception e) { }
        }

        #endregion

        #region Event Handler Part
        // {************************************************************
        /// <summary>
        /// 스캔 실행
        /// - 목록의 장비에 옵션별 요청을 보낸 후 장비마다 수신 스레드를 시작
        /// </summary>
        private void startScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // host and result start as CachedString45; result keeps the latest reply and is
            // compared with that same constant below.
            string host = LazyStrings.CachedString45();
            int count = ResultList.Items.Count;
            bool option2 = false;
            string result = LazyStrings.CachedString45();

            // The detail, export and settings menus are disabled while rows exist and a scan runs;
            // the stop handler enables them again.
            if (count > 0)
            {
                toolStripMenuItem5.Enabled = false;
                toolStripMenuItem9.Enabled = false;
                toolStripMenuItem12.Enabled = false;
            }

            // Rows come only from selectDBToolStripMenuItem_Click, which adds a row only when at
            // least one flag is true, so each iteration sends at least one request.
            for (int i = 0; i < count; i++)
            {
                host = IP_list[i];
                bool option1 = Options[i];
                option2 = Options2[i];

                if (option1)
                {
                    string request = LazyStrings.CachedString1386();
                    result = SendRequest(request, host);
                }

                if (option2)
                {
                    string request = LazyStrings.CachedString1387();
                    result = SendRequest(request, host);
                }

                // Any reply other than CachedString45 moves every row still in state
                // CachedString1388 to CachedString1389, not only row i.
                if (result != LazyStrings.CachedString45())
                {
                    foreach (ListViewItem item in ResultList.Items)
                    {
                        if (item.SubItems[1].Text == LazyStrings.CachedString1388())
                            item.SubItems[1].Text = LazyStrings.CachedString1389();
                    }
                }
            }

            // ReceiveData and the stop handler address DataPath by row index, so it needs at least
            // one entry per row before the threads start.
            for (int i = 0; i < count; i++)
            {
                DataPath.Add(LazyStrings.CachedString110());

                string targetHost = IP_list[i];
                // ResultPath must have an entry for every row; it is filled by
                // CreateAndCountRecords or rebuilt by removeItemToolStripMenuItem_Click.
                string targetFile = ResultPath[i];

                CancellationTokenSource source = new CancellationTokenSource();
                CancellationToken token = source.Token;
                // Copying i into a local gives each lambda its own index; capturing the loop
                // variable would give all threads the value it has when they run.
                int index = i;

                // new Thread creates a foreground thread, so a running receiver keeps the process
                // alive until it is cancelled; fmClosing stops scans for this reason.
                Thread thread = new Thread(() => ReceiveData(targetHost, Port, token, targetFile, index));
                ThreadList.Add(thread);
                SourceList.Add(source);
                thread.Start();

                // Rows move from CachedString1389 to CachedString1390, the scanning state that the
                // stop, remove, closing and ReceiveResult code all test.
                foreach (ListViewItem item in ResultList.Items)
                {
                    if (item.SubItems[1].Text == LazyStrings.CachedString1389())
                        item.SubItems[1].Text = LazyStrings.CachedString1390();
                }
            }
        }

        // {************************************************************
        /// <summary>
        /// 스캔 중지
        /// - 수신 스레드를 종료하고 수신 데이터를 결과 파일에 기록한 후 개수를 다시 집계
        /// </summary>
        private void resetDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menus come back even when the check below returns early and no stop takes place.
            toolStripMenuItem5.Enabled = true;
            toolStripMenuItem9.Enabled = true;
            toolStripMenuItem12.Enabled = true;

            int maxRows = ResultList.Items.Count;

            // Stopping is all-or-nothing: if any row is not in the scanning state, the handler
            // returns without cancelling anything.
            for (int i = 0; i < maxRows; i++)
            {
                if (!ResultList.Items[i].SubItems[1].Text.Equals(LazyStrings.CachedString1390()))
                    return;
            }

            // Clearing these makes the next scan's first delivery count in full instead of being
            // offset by old numbers.
            lastDoneCounts.Clear();
            lastFixCounts.Clear();

            // All sources are cancelled before any join, so the threads wind down in parallel and
            // the total wait is about one receive timeout. BeginInvoke does not wait for the UI
            // thread, so the joins here do not block the workers.
            foreach (CancellationTokenSource source in SourceList)
                source.Cancel();

            foreach (Thread thread in ThreadList)
            {
                if (thread.IsAlive)
                    thread.Join();
            }

            ThreadList.Clear();
            SourceList.Clear();

            for (int k = 0; k < maxRows; k++)
            {
                int cnt_done = 0;
                int cnt_fix = 0;
                int cnt_write = 0;

                ListViewItem item = ResultList.Items[k];
                // Column 4 holds a bare file name, joined with Global.DirPath below.
                string fileName = item.SubItems[4].Text;

                if (Directory.Exists(Global.DirPath))
                {
                    string path = Path.Combine(Global.DirPath, fileName);

                    // Appends this row's received text to its result file in transformed form, so
                    // the file builds up across scans.
                    WriteLog(DataPath[k], path);

                    // The whole file is read back and inverted, so the counts below cover every
                    // scan stored in that file, replacing the running values shown during the
                    // scan.
                    byte[] data = File.ReadAllBytes(path);

                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i]--;
                        data[i] = (byte)((int)data[i] ^ 255);
                    }

                    string tempSumDataPath = Path.Combine(Global.DirPath, LazyStrings.CachedString1382());

                    File.WriteAllBytes(tempSumDataPath, data);

                    // cnt_write counts all three event kinds and is recorded in the data file for
                    // GetDateTime to match record positions against.
                    CountRecords(tempSumDataPath, ref cnt_done, ref cnt_fix, ref cnt_write);

                    File.Delete(tempSumDataPath);

                    item.SubItems[2].Text = cnt_done.ToString();
                    item.SubItems[3].Text = cnt_fix.ToString();

                    // 데이터 파일에 수신 시각과 기록 개수를 남긴다.
                    string dataFilePath = Path.ChangeExtension(path, LazyStrings.CachedString1381());

                    if (File.Exists(dataFilePath))
                    {
                        // GetDateTime reads these lines back, splits each at its last space into a
                        // timestamp and a count, and parses the timestamp with the same
                        // CachedString1391 format.
                        string line = DateTime.Now.ToString(LazyStrings.CachedString1391(), CultureInfo.InvariantCulture) + LazyStrings.CachedString110() + cnt_write.ToString() + LazyStrings.CachedString72();
                        byte[] lineData = Encoding.UTF8.GetBytes(line);

                        // Same forward transform as WriteLog, so GetDateTime's inverse loop can
                        // read the line.
                        for (int i = 0; i < lineData.Length; i++)
                        {
                            lineData[i] ^= 255;
                            lineData[i]++;
                        }

                        using (FileStream fs = new FileStream(dataFilePath, FileMode.Append, FileAccess.Write))
                        {
                            using (BinaryWriter writer = new BinaryWriter(fs))
                            {
                                writer.Write(lineData, 0, lineData.Length);
                            }
                        }
                    }

                    // Restores a full path in the slot, which removeItemToolStripMenuItem_Click
                    // may have replaced with a bare file name.
                    ResultPath[k] = path;
                }

                DataPath[k] = LazyStrings.CachedString45();

                // On the first pass every scanning row goes back to CachedString1388; later passes
                // find nothing to change.
                foreach (ListViewItem listItem in ResultList.Items)
                {
                    if (listItem.SubItems[1].Text == LazyStrings.CachedString1390())
                        listItem.SubItems[1].Text = LazyStrings.CachedString1388();
                }
            }

            // Emptied so that startScanToolStripMenuItem_Click's Add calls rebuild one slot per
            // row.
            DataPath.Clear();
        }

        // {************************************************************
        /// <summary>
        /// 조회버튼 선택시
        /// - 등록된 장비에 상태를 조회한 후 Listview에 정보를 표시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectDBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is cleared even when there are no grid rows, leaving an empty view.
            ResultList.Items.Clear();

            if (DataGridViewRows.Count > 0)
            {
                ResultList.BeginUpdate();

                // These lists are rebuilt only for rows added below, in the same order as ListView
                // items, keeping index alignment.
                IP_list.Clear();
                Options.Clear();
                Options2.Clear();
                ResultPath.Clear();

                string detail_text = LazyStrings.CachedString45();

                DataPath.Clear();

                for (int i = 0; i < DataGridViewRows.Count; i++)
                {
                    // One DataPath entry is added per grid row, including rows skipped below, so
                    // DataPath can be longer than the ListView.
                    DataPath.Add(LazyStrings.CachedString110());

                    ListViewItem item = new ListViewItem();

                    // Any exception from the query, parsing or file creation for this row is
                    // caught below and logged instead of stopping the loop.
                    try
                    {
                        // 장비 조회용 소켓 준비
                        ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        ClientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                        // Grid rows whose CachedString20 cell Tag is not CachedString177 are
                        // skipped without a query.
                        if (DataGridViewRows[i].Cells[LazyStrings.CachedString20()].Tag.ToString() != LazyStrings.CachedString177())
                            continue;

                        // ① IP 획득
                        string ipAddress = DataGridViewRows[i].Cells[LazyStrings.CachedString186()].Value.ToString();

                        // 유효하지않은 옵션인 경우
                        if (ipAddress == LazyStrings.CachedString45())
                            continue;

                        // 네트워크 비정상 접근시
                        if (!ClientSocket.BeginConnect(ipAddress, Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !ClientSocket.Connected)
                        {
                            // 연결 종료
                            ClientSocket.Close();
                            ClientSocket = null;
                            // An unreachable device is skipped without a log entry; only
                            // exceptions reach the failure log.
                            continue;
                        }

                        // ② 상태 조회 요청
                        string request = LazyStrings.CachedString1392();

                        // 메시지 전송
                        byte[] send_command = Encoding.UTF8.GetBytes(request);
                        ClientSocket.Send(send_command);

                        // 서버가 보낸 응답을 받기 위한 준비
                        StringBuilder responseData = new StringBuilder();
                        // Same read loop as SendRequest: chunks are appended until the peer closes
                        // or 2 seconds pass without data.
                        byte[] buffer = new byte[1024];
                        int bytes = 0;

                        ClientSocket.ReceiveTimeout = 2000;

                        do
                        {
                            try
                            {
                                bytes = ClientSocket.Receive(buffer);

                                if (bytes > 0)
                                    responseData.Append(Encoding.UTF8.GetString(buffer, 0, bytes));
                            }
                            catch (SocketException ex)
                            {
                                if (ex.SocketErrorCode == SocketError.TimedOut)
                                    break;
                                else
                                    throw;
                            }
                        } while (bytes > 0);

                        string text = responseData.ToString();

                        // Parsed only when the reply mentions CachedString183; JObject.Parse
                        // throws on anything but a single JSON object, which ends up in the
                        // failure log.
                        if (text.Contains(LazyStrings.CachedString183()))
                        {
                            JObject obj = JObject.Parse(text);

                            string device_status = obj[LazyStrings.CachedString183()][LazyStrings.CachedString1393()].ToString();
                            string current_status = obj[LazyStrings.CachedString183()][LazyStrings.CachedString1394()].ToString();

                            // Convert.ToBoolean accepts only true or false text,
                            // case-insensitively; other text throws FormatException, which is
                            // caught and logged.
                            bool device_ = Convert.ToBoolean(device_status);

                            bool current = Convert.ToBoolean(current_status);

                            // A device is listed only when at least one flag is true; with both
                            // false no row is added.
                            if (device_ | current)
                            {
                                item.Text = DataGridViewRows[i].Cells[LazyStrings.CachedString22()].Value.ToString();
                                ListViewItem.ListViewSubItem sub = new ListViewItem.ListViewSubItem();
                                // New rows start in the idle state CachedString1388 with
                                // CachedString197 in both count columns, which
                                // CreateAndCountRecords may overwrite.
                                sub.Text = LazyStrings.CachedString1388();
                                item.SubItems.Add(sub);

                                sub = new ListViewItem.ListViewSubItem();
                                sub.Text = LazyStrings.CachedString197();
                                item.SubItems.Add(sub);

                                sub = new ListViewItem.ListViewSubItem();
                                sub.Text = LazyStrings.CachedString197();
                                item.SubItems.Add(sub);

                                sub = new ListViewItem.ListViewSubItem();
                                // Must run after subitems 2 and 3 are added, because a reused
                                // result file writes its counts into them; the returned name fills
                                // column 4.
                                sub.Text = detail_text = CreateAndCountRecords(item.Text, ref item);
                                item.SubItems.Add(sub);

                                sub = new ListViewItem.ListViewSubItem();
                                sub.Text = ipAddress;
                                item.SubItems.Add(sub);

                                sub = new ListViewItem.ListViewSubItem();
                                // bool.ToString writes True or False, which
                                // removeItemToolStripMenuItem_Click reads back with bool.Parse.
                                sub.Text = device_.ToString();
                                item.SubItems.Add(sub);

                                sub = new ListViewItem.ListViewSubItem();
                                sub.Text = current.ToString();
                                item.SubItems.Add(sub);

                                // All three lists are appended in the same order as the row just
                                // added, so index i refers to the same device everywhere.
                                IP_list.Add(ipAddress);
                                Options.Add(device_);
                                Options2.Add(current);
                                ResultList.Items.Add(item);
                            }
                        }

                        // 연결 종료
                        ClientSocket.Shutdown(SocketShutdown.Both);
                        ClientSocket.Disconnect(false);
                        ClientSocket.Close();
                        ClientSocket.Dispose();
                        ClientSocket = null;
                    }
                    catch
                    {
                        // 조회 실패 시각을 로그 파일에 기록
                        if (WriteFile && Directory.Exists(Global.DirPath))
                        {
                            // Same file the constructor creates in advance; Append mode also
                            // creates it if it was removed.
                            string path = Path.Combine(Global.DirPath, LazyStrings.CachedString1377());
                            string log = LazyStrings.CachedString45();

                            using (FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write))
                            {
                                using (StreamWriter writer = new StreamWriter(fs))
                                {
                                    string now = DateTime.Now.ToString(LazyStrings.CachedString1391(), CultureInfo.InvariantCulture);
                                    // Each failure adds one line holding the invariant-culture
                                    // timestamp followed by CachedString1395.
                                    log = log + now + LazyStrings.CachedString1395();
                                    writer.Write(log);
                                }
                            }
                        }
                    }
                }

                // Inside the same if as BeginUpdate, so updates stay balanced when there are no
                // grid rows.
                ResultList.EndUpdate();
            }
        }

        // {************************************************************
        /// <summary>
        /// 선택 항목 제거
        /// - 스캔 중이면 중지한 후 선택한 행을 목록에서 지우고 남은 행으로 목록을 다시 구성
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void removeItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The loop only detects whether anything is selected; nothing is removed without a
            // selection.
            bool checkScan = false;

            // 단일 리스트에서 선택되어 있는지 로딩~
            foreach (ListViewItem item1 in ResultList.SelectedItems)
            {
                checkScan = true;
            }
            if (checkScan == false)
                return;


            // A running scan is stopped first so no thread keeps writing to a row index that is
            // about to shift; the one-second sleep blocks the UI thread.
            int maxRows = ResultList.Items.Count;
            for (int i = 0; i < maxRows; i++)
            {
                if (ResultList.Items[i].SubItems[1].Text.Equals(LazyStrings.CachedString1390()))
                {
                    resetDataToolStripMenuItem_Click(sender, e);
                    System.Threading.Thread.Sleep(1000);
                    break;
                }
            }

            // MultiSelect is false in the designer, so at most one row is removed here.
            foreach (ListViewItem item in ResultList.SelectedItems)
            {
                ResultList.Items.Remove(item);
            }

            // IP, OP,OP 목록 저장
            IP_list.Clear();
            Options.Clear();
            Options2.Clear();
            ResultPath.Clear();

            // The lists are rebuilt from the row columns, so after a removal ResultPath holds bare
            // file names rather than full paths until the stop handler rewrites them.
            foreach (ListViewItem i in ResultList.Items)
            {
                ResultPath.Add(i.SubItems[4].Text);
                IP_list.Add(i.SubItems[5].Text);
                // Parses the True or False text written by selectDBToolStripMenuItem_Click; other
                // text would throw FormatException.
                Options.Add(bool.Parse(i.SubItems[6].Text));
                Options2.Add(bool.Parse(i.SubItems[7].Text));
            }
        }

        // {************************************************************
        /// <summary>
        /// 결과 파일 열기
        /// - 선택한 행에 결과 파일을 지정하고 완료/미조치 개수를 집계
        /// </summary>
        private void openResultFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ResultList.SelectedItems.Count > 0)
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ListViewItem item = ResultList.SelectedItems[0];

                    ofd.InitialDirectory = Global.DirPath;
                    ofd.Filter = LazyStrings.CachedString1396();
                    ofd.FilterIndex = 1;
                    ofd.RestoreDirectory = true;

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = ofd.FileName;
                        // Only the name is stored; every later reader joins it with
                        // Global.DirPath, not the folder the user browsed to.
                        item.SubItems[4].Text = Path.GetFileName(filePath);

                        // Counts are read from the chosen full path, inverted with the same
                        // subtract-1-then-XOR-255 loop used elsewhere.
                        byte[] data = File.ReadAllBytes(filePath);

                        int cnt_done = 0;
                        int cnt_fix = 0;
                        int cnt_write = 0;

                        for (int i = 0; i < data.Length; i++)
                        {
                            data[i]--;
                            data[i] = (byte)((int)data[i] ^ 255);
                        }

                        string tempSumDataPath = Path.Combine(Global.DirPath, LazyStrings.CachedString1382());

                        File.WriteAllBytes(tempSumDataPath, data);

                        // Replaces the row's done and fix columns with counts from the whole
                        // chosen file; cnt_write is not shown.
                        CountRecords(tempSumDataPath, ref cnt_done, ref cnt_fix, ref cnt_write);

                        File.Delete(tempSumDataPath);

                        item.SubItems[2].Text = cnt_done.ToString();
                        item.SubItems[3].Text = cnt_fix.ToString();
                    }
                }
            }
            else
            {
                // Shown when no row is selected; the text comes from Global.language_data and the
                // caption is CachedString1398.
                string msg1 = Global.language_data[LazyStrings.CachedString1397()].ToString();
                string msg2 = LazyStrings.CachedString1398();
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;

                MessageBox.Show(msg1, msg2, buttons, icon);
            }
        }

        // {************************************************************
        /// <summary>
        /// 결과리스트(ListView)에서 더블클릭 시 상세결과 표시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResultList_DoubleClick(object sender, EventArgs e)
        {
            // toolStripMenuItem5 is disabled while a scan runs, so double-click opens details only
            // when idle.
            if (!toolStripMenuItem5.Enabled)
                return;

            pLUSModeToolStripMenuItem_Click(sender, e);
        }

        // {************************************************************
        /// <summary>
        /// 상세결과 보기
        /// - 선택한 행의 결과 파일과 장비 정보를 상세결과 창에 전달
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pLUSModeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ResultList.SelectedItems.Count > 0)
            {
                ListViewItem item = ResultList.SelectedItems[0];

                // Uses the names as they stand: ip receives column 0 text, data the file name,
                // file the address column, text1 and text2 the two flags.
                string ip = item.SubItems[0].Text;
                string data = item.SubItems[4].Text;
                string file = item.SubItems[5].Text;
                string text1 = item.SubItems[6].Text;
                string text2 = item.SubItems[7].Text;

                var chart = new ResultListForm(data, ip, file, text1, text2);

                chart.StartPosition = FormStartPosition.CenterParent;

                // Modal, so this form waits until the detail window closes.
                chart.ShowDialog();
            }

        }

        /// <summary>
        /// Checks only for a top-level key; the Read helpers below then read values from the nested
        /// CachedString183 object.
        /// </summary>
        private bool HasContentCount(JObject obj, string text)
        {
            return obj.GetValue(text) != null;
        }

        /// <summary>
        /// Reads the data file's timestamp-and-count lines and returns the timestamp of the first
        /// line whose count is at least total, setting IsEoL. Example: lines "T1 3" and "T2 7" with
        /// total 5 return T2 and IsEoL true; with total 8 no line qualifies, so the last timestamp
        /// comes back with IsEoL false.
        /// </summary>
        private string GetDateTime(string resultpath, int total, out bool IsEoL, bool MF = false)
        {
            string str = LazyStrings.CachedString45();
            IsEoL = false;
            // Finds the data file from the result file path by swapping in the CachedString1381
            // suffix, as the stop handler does.
            string DataResult = Path.ChangeExtension(resultpath, LazyStrings.CachedString1381());

            if (File.Exists(DataResult))
            {
                byte[] data = File.ReadAllBytes(DataResult);

                // Inverse byte transform, as in the other readers, before the text is split into
                // lines.
                for (int i = 0; i < data.Length; i++)
                {
                    data[i]--;
                    data[i] = (byte)((int)data[i] ^ 255);
                }

                string[] splstr = Encoding.UTF8.GetString(data).Split(new string[] { LazyStrings.CachedString72(), LazyStrings.CachedString87(), LazyStrings.CachedString88() }, StringSplitOptions.None);

                foreach (string strData in splstr)
                {
                    if (!String.IsNullOrWhiteSpace(strData))
                    {
                        // The count follows the last space; lines with no space, or with a space
                        // only at position 0, are ignored.
                        int index = strData.LastIndexOf(' ');

                        if (index > 0)
                        {
                            str = strData.Substring(0, index);

                            string IdxStr = strData.Substring(index + 1);

                            // Parsed with the CachedString1391 format the stop handler wrote; if
                            // parsing fails, str keeps the raw text and the count is not checked.
                            if (DateTime.TryParseExact(str, LazyStrings.CachedString1391(), null, System.Globalization.DateTimeStyles.None, out DateTime dt))
                            {
                                str = dt.ToString(LazyStrings.CachedString1391());

                                if (int.TryParse(IdxStr, out int idx))
                                {
                                    // With MF set, counts divisible by 3 lose a third: 6 becomes 4
                                    // and 9 becomes 6; other counts, such as 7, are unchanged.
                                    if (MF && idx > 0 && idx%3==0)
                                        idx = idx - idx/3;

                                    // The first line that reaches total wins, so each record gets
                                    // the timestamp of the first stop whose recorded count covers
                                    // its position.
                                    if (total <= idx)
                                    {
                                        IsEoL = true;

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Opens the file exclusively to test that no other process holds it; as a side effect an
        /// absent file is created empty. Only IOException returns false; other exceptions reach the
        /// caller.
        /// </summary>
        private bool CheckFileAccess(string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
        }

        // {************************************************************
        /// <summary>
        /// 전체 내보내기
        /// - 목록 전체 행의 결과 파일을 한 텍스트 파일로 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int count = ResultList.Items.Count;
            if (count > 0)
            {
                // 파일저장
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = LazyStrings.CachedString1399();
                sfd.Filter = LazyStrings.CachedString1400();
                sfd.InitialDirectory = Global.DirPath;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string path = sfd.FileName;

                    string data = LazyStrings.CachedString45();
                    // The export starts with the CachedString1401 header, then one block per row
                    // below.
                    data += LazyStrings.CachedString1401();

                    if (Directory.Exists(Global.DirPath))
                    {
                        // Every row is exported in list order with CachedString110 as the payload
                        // used when a record carries none.
                        for (int i = 0; i < count; i++)
                        {
                            data = AppendItemReport(data, ResultList.Items[i], LazyStrings.CachedString110());
                        }
                    }

                    if (CheckFileAccess(path))
                    {
                        // Encoding.ASCII writes any non-ASCII character as a question mark.
                        File.WriteAllText(path, data, Encoding.ASCII);
                        return;
                    }

                    // Shown when CheckFileAccess fails, meaning another process holds the chosen
                    // file.
                    MessageBox.Show(LazyStrings.CachedString1470(), LazyStrings.CachedString1398(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        // {************************************************************
        /// <summary>
        /// 컴플라이언스 리포트
        /// - 선택한 행의 결과 파일에서 점검 항목별 결과와 조치율을 텍스트 파일로 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void complianceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ResultList.SelectedItems.Count > 0)
            {
                ListViewItem item = ResultList.SelectedItems[0];

                SaveFileDialog sfd = new SaveFileDialog
                {
                    FileName = LazyStrings.CachedString1471(),
                    Filter = LazyStrings.CachedString1472(),
                    Title = LazyStrings.CachedString1473(),
                    InitialDirectory = Global.DirPath
                };

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string path = sfd.FileName;

                    string data = LazyStrings.CachedString45();
                    data += LazyStrings.CachedString1474();
                    data += LazyStrings.CachedString1475();

                    string ip = item.SubItems[0].Text;
                    // The variable named port receives column 5, which holds the device address.
                    string port = item.SubItems[5].Text;
                    data += ip + LazyStrings.CachedString1476() + port + LazyStrings.CachedString1477();
                    data += LazyStrings.CachedString1478();

                    string fileName = item.SubItems[4].Text;

                    int itemCount = 0;
                    int failCount = 0;
                    int total = 0;
                    bool isEol = false;
                    string dateText = LazyStrings.CachedString45();

                    if (Directory.Exists(Global.DirPath))
                    {
                        string filePath = Path.Combine(Global.DirPath, fileName);

                        if (File.Exists(filePath))
                        {
                            byte[] bytes = File.ReadAllBytes(filePath);

                            for (int i = 0; i < bytes.Length; i++)
                            {
                                bytes[i]--;
                                bytes[i] = (byte)((int)bytes[i] ^ 255);
                            }

                            string tempSumDataPath = Path.Combine(Global.DirPath, LazyStrings.CachedString1382());

                            File.WriteAllBytes(tempSumDataPath, bytes);

                            using (StreamReader sr = File.OpenText(tempSumDataPath))
                            {
                                using (JsonTextReader reader = new JsonTextReader(sr))
                                {
                                    JsonSerializer serializer = new JsonSerializer();

                                    reader.SupportMultipleContent = true;
                                    while (reader.Read())
                                    {
                                        if (reader.TokenType != JsonToken.StartObject)
                                            continue;

                                        JObject obj = serializer.Deserialize<JObject>(reader);

                                        string eventString = obj[LazyStrings.CachedString157()].ToString();

                                        // Only CachedString1384 records are listed;
                                        // CachedString1385 records only advance total, so record
                                        // positions line up with the counts in the data file.
                                        if (eventString.Contains(LazyStrings.CachedString1384()))
                                        {
                                            itemCount++;
                                            total++;

                                            // MF is true here, unlike the export path, so
                                            // GetDateTime applies its divisible-by-3 reduction
                                            // before comparing.
                                            dateText = GetDateTime(filePath, total, out isEol, true);
                                            data += GetEventTime(filePath, dateText, isEol);
                                            data += LazyStrings.CachedString1479();

                                            data += ReadText(obj, LazyStrings.CachedString1412());
                                            data += LazyStrings.CachedString1480();

                                            string result = ReadText(obj, LazyStrings.CachedString1402());
                                            data += result;

                                            // The separator after the result text depends on
                                            // whether the result equals CachedString1403.
                                            if (result == LazyStrings.CachedString1403())
                                                data += LazyStrings.CachedString1480();
                                            else
                                                data += LazyStrings.CachedString1481();

                                            data += ReadText(obj, LazyStrings.CachedString1409());
                                            data += LazyStrings.CachedString1480();

                                            // A level of 0 marks the item CachedString1383; any
                                            // other level leaves CachedString1406 and counts as a
                                            // fault for the rate below.
                                            int level = Extensions.Value<int>(obj[LazyStrings.CachedString183()][LazyStrings.CachedString1405()]);
                                            string state = LazyStrings.CachedString1406();

                                            if (level == 0)
                                                state = LazyStrings.CachedString1383();
                                            else
                                                failCount++;

                                            data += state;
                                            data += LazyStrings.CachedString1482();
                                            data += ReadText(obj, LazyStrings.CachedString1411());
                                            data += LazyStrings.CachedString1482();
                                            data += ReadText(obj, LazyStrings.CachedString1414());
                                            data += LazyStrings.CachedString1483();

                                            string value = ReadText(obj, LazyStrings.CachedString1413());
                                            // Values longer than 24 characters are cut to 24 so
                                            // the report line keeps its shape.
                                            if (value.Length > 24)
                                                value = value.Substring(0, 24);

                                            data += value;
                                            data += LazyStrings.CachedString72();
                                        }
                                        else if (eventString.Contains(LazyStrings.CachedString1385()))
                                        {
                                            total++;
                                        }
                                    }
                                }
                            }
                            File.Delete(tempSumDataPath);

                            data += LazyStrings.CachedString72();

                            // Summary lines appear only when at least one item was listed, which
                            // also keeps the rate division from dividing by zero.
                            if (itemCount != 0)
                            {
                                // An odd item count is rounded up to half, so 5 becomes 3. An even
                                // count is kept as it is, so 4 stays 4. The fault count is halved
                                // with it, so the rate stays between 0 and 100.
                                if (itemCount % 2 == 1)
                                {
                                    itemCount = (itemCount + 1) / 2;
                                    failCount = (failCount + 1) / 2;
                                }

                                data += LazyStrings.CachedString1484();
                                data += itemCount.ToString();
                                data += LazyStrings.CachedString72();
                                data += LazyStrings.CachedString1485();
                                data += failCount.ToString();
                                data += LazyStrings.CachedString72();

                                // Example: 5 items and 2 faults become 3 and 1 after halving, so
                                // the rate is (3 - 1) / 3 * 100, about 66.67, printed through the
                                // CachedString1486 format.
                                double rate = (double)(itemCount - failCount) / (double)itemCount * 100d;
                                string rateText = string.Format(LazyStrings.CachedString1486(), rate);

                                data += LazyStrings.CachedString1487();
                                data += rateText;
                                data += LazyStrings.CachedString1477();
                            }

                            data += LazyStrings.CachedString1488();
                            data += LazyStrings.CachedString1489();
                        }
                    }

                    // Same exclusive-open check as the export handlers before the report is
                    // written as ASCII.
                    if (CheckFileAccess(path))
                    {
                        File.WriteAllText(path, data, Encoding.ASCII);
                        return;
                    }

                    MessageBox.Show(LazyStrings.CachedString1470(), LazyStrings.CachedString1398(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                string msg1 = Global.language_data[LazyStrings.CachedString1397()].ToString();
                string msg2 = LazyStrings.CachedString1398();
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;

                MessageBox.Show(msg1, msg2, buttons, icon);
            }
        }

        // {************************************************************
        /// <summary>
        /// 선택 항목 내보내기
        /// - 선택한 행의 결과 파일을 텍스트 파일로 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ResultList.SelectedItems.Count > 0)
            {
                ListViewItem item = ResultList.SelectedItems[0];

                // 파일저장
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = LazyStrings.CachedString1399();
                sfd.Filter = LazyStrings.CachedString1400();
                sfd.InitialDirectory = Global.DirPath;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string path = sfd.FileName;

                    string data = LazyStrings.CachedString45();
                    data += LazyStrings.CachedString1401();

                    // exportSelected passes CachedString45 as the empty payload, whereas exportAll
                    // passes CachedString110.
                    if (ResultList.SelectedItems.Count > 0 && Directory.Exists(Global.DirPath))
                        data = AppendItemReport(data, item, LazyStrings.CachedString45());

                    if (CheckFileAccess(path))
                    {
                        File.WriteAllText(path, data, Encoding.ASCII);
                        return;
                    }

                    MessageBox.Show(LazyStrings.CachedString1470(), LazyStrings.CachedString1398(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                string msg1 = Global.language_data[LazyStrings.CachedString1397()].ToString();
                string msg2 = LazyStrings.CachedString1398();
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;

                MessageBox.Show(msg1, msg2, buttons, icon);
            }
        }

        // {************************************************************
        /// <summary>
        /// 설정 -> 조회 실패 로그 기록 여부 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void languageMenu_Click(object sender, EventArgs e)
        {
            // The Tag string, not the image, records the current state; the constructor seeds it
            // with the same CachedString1358 value.
            if (언어ToolStripMenuItem.Tag as string == LazyStrings.CachedString1358())
            {
                언어ToolStripMenuItem.Image = ImageResources.Inactive();
                언어ToolStripMenuItem.Tag = LazyStrings.CachedString1490();
                // With WriteFile false, selectDBToolStripMenuItem_Click no longer appends failure
                // lines; the constructor still creates the log file.
                WriteFile = false;
                return;
            }

            언어ToolStripMenuItem.Image = ImageResources.Active();
            언어ToolStripMenuItem.Tag = LazyStrings.CachedString1358();
            WriteFile = true;
        }

        #endregion
        // {************************************************************        
        /// <summary>
        /// 폼 종료 시 스캔 중인 항목이 있으면 스캔을 중지한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmClosing(object sender, FormClosingEventArgs e)
        {
            // After a successful stop every row is idle, so later iterations find nothing. If the
            // stop returns early, each remaining scanning row triggers another attempt and another
            // one-second sleep, and closing continues regardless.
            for (int i = 0; i < ResultList.Items.Count; i++)
            {
                if (ResultList.Items[i].SubItems[1].Text.Equals(LazyStrings.CachedString1390()))
                {
                    resetDataToolStripMenuItem_Click(sender, e);
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        #region Report helpers

        // 임시 파일의 레코드를 읽어 완료/미조치/기록 개수를 집계
        private void CountRecords(string tempPath, ref int done, ref int fix, ref int written)
        {
            // Counts records in a temporary file already inverted by the caller: result records
            // add to done or fix, and all three event kinds add to written.
            using (StreamReader sr = File.OpenText(tempPath))
            {
                using (JsonTextReader reader = new JsonTextReader(sr))
                {
                    JsonSerializer serializer = new JsonSerializer();

                    reader.SupportMultipleContent = true;
                    while (reader.Read())
                    {
                        if (reader.TokenType != JsonToken.StartObject)
                            continue;

                        JObject obj = serializer.Deserialize<JObject>(reader);

                        string eventString = obj[LazyStrings.CachedString157()].ToString();

                        if (eventString.Contains(LazyStrings.CachedString834()))
                        {
                            if (Extensions.Value<bool>(obj[LazyStrings.CachedString183()][LazyStrings.CachedString1383()]))
                                done++;
                            else
                                fix++;
                            written++;
                        }
                        else if (eventString.Contains(LazyStrings.CachedString1384()))
                        {
                            written++;
                        }
                        else if (eventString.Contains(LazyStrings.CachedString1385()))
                        {
                            written++;
                        }
                    }
                }
            }
        }

        private string ReadText(JObject obj, string key)
        {
            // A key missing from the nested object makes the indexer return null and ToString
            // throw, which aborts the whole export or report.
            return obj[LazyStrings.CachedString183()][key].ToString();
        }

        private string ReadOptionalText(JObject obj, string checkKey, string valueKey)
        {
            // Presence is checked on a top-level key while the value is read from the nested
            // object; an absent key yields CachedString110.
            if (HasContentCount(obj, checkKey))
                return ReadText(obj, valueKey);

            return LazyStrings.CachedString110();
        }

        private string ReadOptionalNumber(JObject obj, string checkKey, string valueKey)
        {
            // Value<int> turns the nested value into an integer before ToString, so the output is
            // a plain decimal number.
            if (HasContentCount(obj, checkKey))
                return Extensions.Value<int>(obj[LazyStrings.CachedString183()][valueKey]).ToString();

            return LazyStrings.CachedString110();
        }

        // 결과 데이터에 기록된 시각이 있으면 그 시각을, 없으면 파일 수정 시각을 사용
        private string GetEventTime(string path, string dateText, bool isEol)
        {
            // Used when GetDateTime found no data-file line covering this record, such as records
            // received after the last stop.
            DateTime lastWrite = File.GetLastWriteTime(path);

            if (isEol)
                return dateText;

            return lastWrite.ToString(LazyStrings.CachedString1391(), CultureInfo.InvariantCulture);
        }

        // 한 행의 결과 파일을 풀어서 레코드별 내보내기 줄을 덧붙인다.
        private string AppendItemReport(string data, ListViewItem item, string emptyPayload)
        {
            string sep = LazyStrings.CachedString153();

            string fileName = item.SubItems[4].Text;
            string ip = item.SubItems[0].Text;
            string path = Path.Combine(Global.DirPath, fileName);
            int eventSeq = 0;
            int resultSeq = 0;
            string seqText = LazyStrings.CachedString45();
            string port = item.SubItems[5].Text;
            int total = 0;
            bool isEol = false;
            string dateText = LazyStrings.CachedString45();

            // A missing result file leaves data unchanged, and no temporary file is created.
            if (!File.Exists(path))
                return data;

            byte[] bytes = File.ReadAllBytes(path);

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i]--;
                bytes[i] = (byte)((int)bytes[i] ^ 255);
            }

            string tempSumDataPath = Path.Combine(Global.DirPath, LazyStrings.CachedString1382());

            File.WriteAllBytes(tempSumDataPath, bytes);

            using (StreamReader sr = File.OpenText(tempSumDataPath))
            {
                using (JsonTextReader reader = new JsonTextReader(sr))
                {
                    JsonSerializer serializer = new JsonSerializer();

                    reader.SupportMultipleContent = true;
                    while (reader.Read())
                    {
                        if (reader.TokenType != JsonToken.StartObject)
                            continue;

                        JObject obj = serializer.Deserialize<JObject>(reader);

                        string eventString = obj[LazyStrings.CachedString157()].ToString();

                        if (eventString.Contains(LazyStrings.CachedString1384()))
                        {
                            // eventSeq advances only when the CachedString1402 field contains
                            // CachedString1403, so other records repeat the previous number; the
                            // CachedString1385 branch advances the same counter.
                            if (ReadText(obj, LazyStrings.CachedString1402()).Contains(LazyStrings.CachedString1403()))
                                eventSeq++;

                            seqText = LazyStrings.CachedString1404() + eventSeq.ToString() + LazyStrings.CachedString634();
                            total++;
                            // MF is false here, so the counts in the data file are compared with
                            // total unchanged.
                            dateText = GetDateTime(path, total, out isEol, false);
                            string time = GetEventTime(path, dateText, isEol);

                            int level = Extensions.Value<int>(obj[LazyStrings.CachedString183()][LazyStrings.CachedString1405()]);
                            string state = LazyStrings.CachedString1406();
                            string stateText = LazyStrings.CachedString1407();

                            if (level == 0)
                            {
                                state = LazyStrings.CachedString1383();
                                stateText = LazyStrings.CachedString1408();
                            }

                            string value1 = ReadText(obj, LazyStrings.CachedString1409());
                            string value2 = ReadText(obj, LazyStrings.CachedString1410());
                            string value3 = ReadText(obj, LazyStrings.CachedString1405());
                            string value4 = ReadText(obj, LazyStrings.CachedString1411());
                            string value5 = ReadText(obj, LazyStrings.CachedString1412());
                            string value6 = ReadText(obj, LazyStrings.CachedString1413());

                            // Cut to 24 characters, as in the compliance report.
                            if (value6.Length > 24)
                                value6 = value6.Substring(0, 24);

                            string value7 = ReadText(obj, LazyStrings.CachedString1402());
                            string value8 = ReadText(obj, LazyStrings.CachedString1414());
                            string value9 = ReadText(obj, LazyStrings.CachedString1415());

                            // Each record line starts with sequence, time, row text and address,
                            // then the record's fields, ending with CachedString88.
                            data += seqText + sep + time + sep + ip + sep + port + sep;
                            data += state + LazyStrings.CachedString1416() + stateText + sep + value1 + sep + value2 + sep;
                            data += value3 + sep + value4 + sep + value5 + sep + value6 + sep;
                            data += value7 + sep + value8 + sep + value9 + LazyStrings.CachedString88();
                        }
                        else if (eventString.Contains(LazyStrings.CachedString834()))
                        {
                            bool completed = Extensions.Value<bool>(obj[LazyStrings.CachedString183()][LazyStrings.CachedString1383()]);

                            resultSeq++;
                            // Result records use their own counter and prefix, so their numbering
                            // is independent of the event sequence.
                            seqText = LazyStrings.CachedString1417() + resultSeq.ToString() + LazyStrings.CachedString1151();
                            total++;
                            dateText = GetDateTime(path, total, out isEol, false);
                            string time = GetEventTime(path, dateText, isEol);

                            string state = LazyStrings.CachedString1418();
                            if (completed)
                                state = LazyStrings.CachedString1419();

                            string detail = ReadText(obj, LazyStrings.CachedString1420());

                            data += seqText + sep + time + sep + ip + sep + port + sep;
                            data += state + sep + detail + LazyStrings.CachedString1421();
                        }
                        else if (eventString.Contains(LazyStrings.CachedString1385()))
                        {
                            eventSeq++;
                            seqText = LazyStrings.CachedString1422() + eventSeq.ToString() + LazyStrings.CachedString634();
                            total++;
                            dateText = GetDateTime(path, total, out isEol, false);
                            string time = GetEventTime(path, dateText, isEol);

                            string kind = ReadText(obj, LazyStrings.CachedString1423());
                            // kindText defaults to the same string used as the field key and
                            // becomes CachedString1383 only when the field equals CachedString402.
                            string kindText = LazyStrings.CachedString1423();
                            if (kind.Equals(LazyStrings.CachedString402()))
                                kindText = LazyStrings.CachedString1383();

                            // Records with neither payload key keep the caller's emptyPayload.
                            string payload = emptyPayload;
                            if (HasContentCount(obj, LazyStrings.CachedString1424()))
                            {
                                payload = ReadText(obj, LazyStrings.CachedString1425());
                            }
                            else if (HasContentCount(obj, LazyStrings.CachedString1426()))
                            {
                                // This payload is stored as Base64 and decoded as UTF-8; malformed
                                // Base64 throws FormatException and aborts the export.
                                byte[] decoded = Convert.FromBase64String(ReadText(obj, LazyStrings.CachedString1427()));
                                payload = Encoding.UTF8.GetString(decoded);
                            }

                            string text1 = ReadText(obj, LazyStrings.CachedString1428());
                            string text2 = ReadText(obj, LazyStrings.CachedString1429());
                            // Each optional number is read only when its top-level marker key
                            // exists, otherwise CachedString110 is used.
                            string count1 = ReadOptionalNumber(obj, LazyStrings.CachedString1430(), LazyStrings.CachedString1431());
                            string count2 = ReadOptionalNumber(obj, LazyStrings.CachedString1432(), LazyStrings.CachedString1433());
                            string count3 = ReadOptionalNumber(obj, LazyStrings.CachedString1434(), LazyStrings.CachedString1435());
                            string count4 = ReadOptionalNumber(obj, LazyStrings.CachedString1436(), LazyStrings.CachedString1437());
                            string count5 = ReadOptionalNumber(obj, LazyStrings.CachedString1438(), LazyStrings.CachedString1439());
                            string text3 = ReadOptionalText(obj, LazyStrings.CachedString1440(), LazyStrings.CachedString1441());
                            string text4 = ReadOptionalText(obj, LazyStrings.CachedString1442(), LazyStrings.CachedString1443());
                            string text5 = ReadOptionalText(obj, LazyStrings.CachedString1444(), LazyStrings.CachedString1445());
                            string text6 = ReadOptionalText(obj, LazyStrings.CachedString1446(), LazyStrings.CachedString1447());
                            string text7 = ReadOptionalText(obj, LazyStrings.CachedString1448(), LazyStrings.CachedString1449());
                            string count6 = ReadOptionalNumber(obj, LazyStrings.CachedString1450(), LazyStrings.CachedString1451());
                            string count7 = ReadOptionalNumber(obj, LazyStrings.CachedString1452(), LazyStrings.CachedString1453());
                            string count8 = ReadOptionalNumber(obj, LazyStrings.CachedString1454(), LazyStrings.CachedString1455());
                            string count9 = ReadOptionalNumber(obj, LazyStrings.CachedString1456(), LazyStrings.CachedString1457());
                            string count10 = ReadOptionalNumber(obj, LazyStrings.CachedString1458(), LazyStrings.CachedString1459());
                            string count11 = ReadOptionalNumber(obj, LazyStrings.CachedString1460(), LazyStrings.CachedString1461());
                            string count12 = ReadOptionalNumber(obj, LazyStrings.CachedString1462(), LazyStrings.CachedString1463());
                            string count13 = ReadOptionalNumber(obj, LazyStrings.CachedString1464(), LazyStrings.CachedString1465());

                            string payloadText = LazyStrings.CachedString1466() + payload + LazyStrings.CachedString1467();

                            data += seqText + sep + time + sep + ip + sep + port + sep;
                            data += kindText + LazyStrings.CachedString1468();
                            data += LazyStrings.CachedString1469();
                            data += LazyStrings.CachedString1469();
                            // Fields are written in a different order than they are read, for
                            // example count7 after count3 and text5 before text4; the read order
                            // does not set the column order.
                            data += payloadText + sep + text1 + sep + text2 + sep + count1 + sep;
                            data += count2 + sep + count3 + sep + count7 + sep;
                            data += count4 + sep + count5 + sep + count6 + sep + count8 + sep + text3 + sep + text5 + sep;
                            data += text6 + sep + text7 + sep + count9 + sep + text4 + sep + count12 + sep;
                            data += count10 + sep + count11 + sep + count13 + LazyStrings.CachedString88();
                        }
                    }
                }
            }
            // The temporary file is removed only after the reader is disposed, since the using
            // blocks close it first.
            File.Delete(tempSumDataPath);

            return data;
        }

        #endregion

    }
}
