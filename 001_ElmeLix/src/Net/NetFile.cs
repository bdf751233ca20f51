/*
 * Moves one file over TCP between two peers on a background thread, started through a delegate's
 * BeginInvoke, with a completion callback that closes the sockets and reports to the owning
 * FrmGroup form. Both sides use the same framing: a 4-byte length from BitConverter, then that
 * many raw bytes in chunks of at most 4096. The receiver binds, listens and accepts one
 * connection, and the sender connects to it, so the receiver has to be listening first. A nonzero
 * old size resumes a transfer: the sender skips that many bytes and the receiver writes after
 * them. Progress goes to the form's prgWork bar in equal steps per chunk.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using ElmeLix.Common;
using ElmeLix.GUI;

namespace ElmeLix.Net
{
    class NetFile:IDisposable
    {
        /// <summary>
        /// Milliseconds; used as the socket timeout for the length header and as the limit of the
        /// elapsed-time check that raises SocketException 10060.
        /// </summary>
        private const int TIMELIMIT = 10000;
        /// <summary>
        /// Largest chunk per Receive or Send, and the divisor that sets the progress step.
        /// </summary>
        private const int BUFFERSIZE = 4096;
        private FrmGroup m_frmGroup;
        /// <summary>
        /// Listening socket, set only on the receiving side.
        /// </summary>
        private Socket m_sockServer;
        /// <summary>
        /// Connected socket: the accepted connection when receiving, the outgoing one when sending.
        /// </summary>
        private Socket m_sockClient;

		/// <summary>
		/// Async state for the receive path: the delegate, so RecvFileCall can call EndInvoke, and
		/// the path to report when done.
		/// </summary>
		struct CallParam
		{
			public RecvFileHandler d;
			public string filePath;

			public CallParam( RecvFileHandler _d, string _filePath )
			{
				d = _d;
				filePath = _filePath;
			}
		}

		public NetFile( FrmGroup frmGroup )
        {
			m_frmGroup = frmGroup;
        }

		public void RecvFile( string strClientIP, int nFilePort, string sFilePath , int nOldDataSize )
		{	
			RecvFileHandler		handler = new RecvFileHandler(RecvFileData);
			CallParam			param	= new CallParam(handler, sFilePath);
			// Returns at once; RecvFileData runs on a thread-pool thread and RecvFileCall runs
			// when it ends, whether it succeeded or not.
			handler.BeginInvoke( strClientIP, nFilePort, sFilePath, nOldDataSize, new AsyncCallback(RecvFileCall), param);
		}		

        private void RecvFileData(string strClientIP, int nFilePort, string sFilePath, int nOldDataSize)
        {
            FileStream fs = null;
            BinaryWriter bwWriter = null;
            try
            {
                m_sockServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Binds to the address given, so it has to be an address of this machine.
                IPEndPoint LocalServer = new IPEndPoint(IPAddress.Parse(strClientIP), nFilePort);
                m_sockServer.Bind(LocalServer);
                m_sockServer.Listen(128);

                // Blocks until one peer connects; only that connection is served.
                m_sockClient = m_sockServer.Accept();
                if (m_sockClient.Connected)
                {
                    DateTime now = DateTime.Now;
                    m_sockClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, TIMELIMIT);
                    //전체 파일 크기 구하기
                    byte[] sArray = new byte[4];
                    // The first four bytes give the length of the data that follows, which on
                    // resume is only the missing part of the file.
                    m_sockClient.Receive(sArray, 0, 4, SocketFlags.None);

                    TimeSpan delay = DateTime.Now - now;
                    if (delay.TotalMilliseconds > TIMELIMIT) throw new SocketException(10060);

                    int nFileSize = 0;
                    int nReceive = 0;
                    int nByteReceive = 0;
                    int nRemainByte = 0;
                    int nPrgGab = 0;
                    nFileSize = BitConverter.ToInt32(sArray, 0);
                    nRemainByte = nFileSize;
                    byte[] buffer = new byte[BUFFERSIZE];
                    // For 10000 bytes and a maximum of 100, 10000 / 4096 gives 2 chunks, so each
                    // receive adds 50; files under 4096 bytes count as one chunk so the division
                    // never hits zero.
                    int nBufferCnt = nFileSize / BUFFERSIZE;
                    if (nBufferCnt == 0) nBufferCnt = 1;
                    int nPrgNext = this.m_frmGroup.prgWork.Maximum / nBufferCnt;
                    int nPrgValue = 0;
					this.m_frmGroup.SetPrgWork(nPrgValue);

                    // A resumed transfer opens the partial file and adds to it; a fresh one
                    // starts from an empty file. FileShare.None locks the file while the
                    // transfer runs.
                    fs = new FileStream(sFilePath, nOldDataSize > 0 ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    // Writing starts after the bytes already held, matching the sender's seek by
                    // the same count.
                    if (nOldDataSize > 0) fs.Seek(nOldDataSize, SeekOrigin.Begin);
                    bwWriter = new BinaryWriter(fs);
                    while (nReceive < nFileSize)
                    {
                        // Never asks for more than is left, so bytes past this file's length stay
                        // in the socket.
                        nByteReceive = m_sockClient.Receive(buffer, 0, nRemainByte < BUFFERSIZE ? nRemainByte : BUFFERSIZE, SocketFlags.None);
                        // Zero means the peer closed the connection; the loop ends with whatever
                        // arrived.
                        if (nByteReceive <= 0) break;
                        bwWriter.Write(buffer, 0, nByteReceive);
                        nReceive += nByteReceive;
                        nRemainByte -= nByteReceive;
                        nPrgValue += nPrgNext;
                        this.m_frmGroup.SetPrgWork(nPrgValue);
                    }
                    
                    bwWriter.Flush();
                }
            }
            catch (Exception e)
            {
                this.m_frmGroup.ResSysMsg(">>" + e.Message);
                // RecvFileCall calls Dispose again afterwards; the null checks there make that
                // second call do nothing.
                this.Dispose();
            }
            finally
            {
                if (bwWriter != null) bwWriter.Close();
                if (fs != null) fs.Close();
            }
        }

        private void RecvFileCall(IAsyncResult ar)
        {
            CallParam param = (CallParam)ar.AsyncState;
            // Ends the asynchronous call, rethrowing any exception that escaped RecvFileData.
            param.d.EndInvoke(ar);
            this.Dispose();
            // Fills the bar to its maximum, since the steps can sum short of it: a maximum of 100
            // over 3 chunks gives 33 each, 99 in all.
            this.m_frmGroup.SetPrgWork(this.m_frmGroup.prgWork.Maximum);
            this.m_frmGroup.ResSysMsg(">>" + param.filePath);
            // Runs after failed receives as well, since the callback fires either way.
            System.Diagnostics.Process.Start(Constant.AppPath + "\\Temp");
        }

        public void SendFile(string sServerIP, int nFilePort, string sFilePath , int nOldDataSize)
        {	
            SendFileHandler handler = new SendFileHandler(SendFileData);
            // The handler itself is the async state, so SendFileCall can call EndInvoke on it.
            handler.BeginInvoke(sServerIP, nFilePort, sFilePath , nOldDataSize, new AsyncCallback(SendFileCall), handler);
        }

        private void SendFileData(string sServerIP, int nFilePort, string sFilePath, int nOldDataSize)
        {
            FileStream fs = null;
            BinaryReader brRead = null;
            try
            {
                m_sockClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                IPEndPoint LocalServer = new IPEndPoint(IPAddress.Parse(sServerIP), nFilePort);

                m_sockClient.Connect(LocalServer);

                FileInfo fFileInfo = new FileInfo(sFilePath);

                if (m_sockClient.Connected)
                {
                    // Sends only what the peer lacks: a 10000-byte file with 4096 already sent
                    // gives 5904, which is also the length written in the header.
                    int nFileSize = (int)fFileInfo.Length - nOldDataSize;
                    int nSend = 0;
                    int nByteSend = 0;
                    int nRemainByte = nFileSize;

                    // A missing file throws here and ends the send through the catch block.
                    fs = new FileStream(fFileInfo.FullName, FileMode.Open);
                    if (nOldDataSize > 0) fs.Seek(nOldDataSize, SeekOrigin.Begin);
                    brRead = new BinaryReader(fs);
                    byte[] outBuffer = new byte[BUFFERSIZE];


                    //전체 파일의 크기 정보 --> server 로 전송해 주기
                    byte[] sArray = BitConverter.GetBytes(nFileSize);



                    int nBufferCnt = nFileSize / BUFFERSIZE;
                    if (nBufferCnt == 0) nBufferCnt = 1;
                    int nPrgNext = this.m_frmGroup.prgWork.Maximum / nBufferCnt;
                    int nPrgValue = 0;
					this.m_frmGroup.SetPrgWork(nPrgValue);


                    DateTime now = DateTime.Now;
                    m_sockClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, TIMELIMIT);

                    // The length header has to go before any data, since the receiver reads it
                    // first to size its loop.
                    m_sockClient.Send(sArray, 0, 4, SocketFlags.None);

                    if ((DateTime.Now - now).TotalMilliseconds > TIMELIMIT) throw new SocketException(10060);

                    while (nSend < nFileSize)
                    {
                        // Each pass reads up to one chunk from the file and sends that many bytes;
                        // the count the socket reports moves the loop on.
                        brRead.Read(outBuffer, 0, nRemainByte < BUFFERSIZE ? nRemainByte : BUFFERSIZE);
                        nByteSend = m_sockClient.Send(outBuffer, 0, nRemainByte < BUFFERSIZE ? nRemainByte : BUFFERSIZE, SocketFlags.None);
                        nSend += nByteSend;
                        nRemainByte -= nByteSend;
                        nPrgValue += nPrgNext;
                        this.m_frmGroup.SetPrgWork(nPrgValue);
                    }
                }

            }
            catch (Exception e)
            {
                this.m_frmGroup.ResSysMsg(">>" + e.Message);
            }
            finally
            {
                if (brRead != null) brRead.Close();
                if (fs != null) fs.Close();
            }
        }

        private void SendFileCall(IAsyncResult ar)
        {
            SendFileHandler handler = (SendFileHandler)ar.AsyncState;
            handler.EndInvoke(ar);
            // Closing the socket ends the connection the receiver is reading from.
            this.Dispose();
            this.m_frmGroup.SetPrgWork(this.m_frmGroup.prgWork.Maximum);
            this.m_frmGroup.ResSysMsg(">>파일 송신 완료");
        }

        #region IDisposable 멤버

        public void Dispose()
        {
            // Each socket is closed once and set to null, so repeated calls from the callbacks and
            // the receive error path are harmless.
            if (m_sockClient != null)
            {
                m_sockClient.Close();
                m_sockClient = null;
            }

            if (m_sockServer != null)
            {
                m_sockServer.Close();
                m_sockServer = null;
            }
        }
        #endregion
    }
}
