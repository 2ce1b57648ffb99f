/*
 * Wraps a ProudNet NetClient in a state machine that connects, authenticates through a session
 * handshake, reconnects after errors within a time budget, resends unacknowledged RMI calls and
 * can move to another server. The host drives it through Connection, Close, ChangeServer and
 * ReConnection, and must call FrameMove repeatedly: FrameMove pumps the NetClient and advances the
 * reconnection, wait, close and server-change states. ChangeState is the hub. It stores the
 * previous and new state with their entry times, raises the unhappy-network and server-change
 * events, and runs the entry action for the new state. NotifySendByProxy and NotifyRecvByStub
 * record RMI traffic in a CustomMessageQueue. Session messages exchanged as user messages carry
 * received counts in both directions, so acknowledged sends can be dropped.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace UnBrokenSocket
{
    /// <summary>
    /// SocketError is transient: entering it immediately moves on to ReConnection. ReConnectionWait
    /// only spaces out reconnection attempts, and None is the only state in which FrameMove returns
    /// false.
    /// </summary>
    public enum State
    {
        None,
        FirstConnection,
        ReConnection,
        ReConnectionWait,
        Connected,
        Certified,
        SocketError,
        Closed,
        ChangeServer,
    }

    public class Client
    {
        // 외부 등록 이벤트
        public delegate void ExceptionDelegate(Exception e);
        /// <summary>
        /// Each public event only adds or removes handlers on its matching private invoker field
        /// below. The class raises events by calling those fields after a null check.
        /// </summary>
        public event ExceptionDelegate OnException
        {
            add { ExceptionInvoker += value; }
            remove { ExceptionInvoker -= value; }
        }

        public delegate void DebugLogDelegate(string log);
        public event DebugLogDelegate OnDebugLog
        {
            add { DebugLogInvoker += value; }
            remove { DebugLogInvoker -= value; }
        }

        public delegate void ErrorDelegate(ErrorInfo errorInfo);
        public event ErrorDelegate OnError
        {
            add { ErrorInvoker += value; }
            remove { ErrorInvoker -= value; }
        }

        public delegate void JoinServerCompleteDelegate(ErrorInfo info);
        public event JoinServerCompleteDelegate OnJoinServerComplete
        {
            add { JoinServerCompleteInvoker += value; }
            remove { JoinServerCompleteInvoker -= value; }
        }

        public delegate void LeaveServerDelegate(ErrorInfo info);
        public event LeaveServerDelegate OnLeaveServer
        {
            add { LeaveServerInvoker += value; }
            remove { LeaveServerInvoker -= value; }
        }

        public delegate void NoRmiProcessedDelegate(RmiID rmiID);
        public event NoRmiProcessedDelegate OnNoRmiProcessed
        {
            add { NoRmiProcessedInvoker += value; }
            remove { NoRmiProcessedInvoker -= value; }
        }

        public delegate void UnHappyNetworkBeginDelegate(DateTime startTime);
        public event UnHappyNetworkBeginDelegate OnUnHappyNetworkBegin
        {
            add { UnHappyNetworkBeginInvoker += value; }
            remove { UnHappyNetworkBeginInvoker -= value; }
        }

        public delegate void UnHappyNetworkEndDelegate(DateTime startTime, DateTime endTime);
        public event UnHappyNetworkEndDelegate OnUnHappyNetworkEnd
        {
            add { UnHappyNetworkEndInvoker += value; }
            remove { UnHappyNetworkEndInvoker -= value; }
        }

        public delegate void ChangeServerBeginDelegate(DateTime time);
        public event ChangeServerBeginDelegate OnChangeServerBegin
        {
            add { ChangeServerBeginInvoker += value; }
            remove { ChangeServerBeginInvoker -= value; }
        }

        public delegate void ChangeServerEndDelegate(DateTime time);
        public event ChangeServerEndDelegate OnChangeServerEnd
        {
            add { ChangeServerEndInvoker += value; }
            remove { ChangeServerEndInvoker -= value; }
        }

        public delegate void ReConnectionProcDelegate(ConnectionParam param);
        public event ReConnectionProcDelegate OnReConnectionProc
        {
            add { ReConnectionProcInvoker += value; }
            remove { ReConnectionProcInvoker -= value; }
        }
        //=============================================================================

        // 클래스내 변수

        NetClient client;

        /// <summary>
        /// Both fields are replaced by Init. sessionData keeps the last Success reply from the
        /// server, whose recvedLastPacketIndex decides what is resent after a reconnection.
        /// </summary>
        CustomMessageQueue messageQueue = new CustomMessageQueue();
        SessionData sessionData = new SessionData();

        ConnectionParam connectionParam;
        /// <summary>
        /// Passed wherever a state change has no error to report; InitState recreates it.
        /// </summary>
        ErrorInfo noneErrorInfo = new ErrorInfo();

        /// <summary>
        /// oldState and oldStateChangedTime describe the state before the current one and when it
        /// began. FrameMove's ReConnection case also rewrites them to time successive attempts.
        /// </summary>
        State oldState = State.None;
        State state = State.None;
        DateTime stateChangedTime = DateTime.Now;
        DateTime oldStateChangedTime = DateTime.Now;

        /// <summary>
        /// Chooses the action on reaching Certified: the join-complete event the first time, a
        /// resend of queued calls afterwards.
        /// </summary>
        bool firstConnection = true;
        /// <summary>
        /// Counts reconnection attempts since the last Certified, where it is reset.
        /// </summary>
        int reconnectionCount = 0;
        /// <summary>
        /// Seconds spent reconnecting, summed across attempts and compared with
        /// ConnectionParam.reConnectionDelay; reset on Certified.
        /// </summary>
        double reconnectionTotalDelay = 0;
        /// <summary>
        /// Seconds to stay in ReConnectionWait so that attempts are at least about 2 seconds apart.
        /// </summary>
        double reconnectionWaitDelay = 0;

        /// <summary>
        /// Set only when a begin handler is attached, so the end event fires only if the begin
        /// event did.
        /// </summary>
        bool unHappyNetwork = false;
        DateTime unHappyNetworkBeginTime = DateTime.Now;

        /// <summary>
        /// Marks a server change in progress from ChangeServer until the next Certified, and routes
        /// FirstConnection to the OnReConnectionProc handler instead of connecting directly.
        /// </summary>
        bool isChangeServer = false;
        //=============================================================================

        // Delegate
        ExceptionDelegate ExceptionInvoker;
        DebugLogDelegate DebugLogInvoker;
        ErrorDelegate ErrorInvoker;
        JoinServerCompleteDelegate JoinServerCompleteInvoker;
        LeaveServerDelegate LeaveServerInvoker;
        NoRmiProcessedDelegate NoRmiProcessedInvoker;

        UnHappyNetworkBeginDelegate UnHappyNetworkBeginInvoker;
        UnHappyNetworkEndDelegate UnHappyNetworkEndInvoker;

        ChangeServerBeginDelegate ChangeServerBeginInvoker;
        ChangeServerEndDelegate ChangeServerEndInvoker;

        ReConnectionProcDelegate ReConnectionProcInvoker;
        //=============================================================================

        public Client()
        {

        }

        /// <summary>
        /// Resets the queue, session data, parameters and all state fields to None. Event
        /// subscriptions are kept. FrameMove's server-change step is its only caller.
        /// </summary>
        void Init()
        {
            client = new NetClient();
            connectionParam = new ConnectionParam();
            messageQueue = new CustomMessageQueue();
            sessionData = new SessionData();
            InitState();
        }

        //외부에서 종료요청
        public void Close()
        {
            // The Closed session message is sent before the state change, while the connection may
            // still be up; OnClosed then raises LeaveServer and disconnects.
            DebugLog("Client Closing....");
            if (state != State.Closed)
            {
                ByteArray sendData = SessionData.SessionDataToByteArray(SessionDataType.Closed);
                if (client != null) // 접속 전(None)에는 client가 없다
                    client.SendUserMessage(HostID.HostID_Server, RmiContext.SecureReliableSend, sendData);
                ChangeState(State.Closed, new ErrorInfo());
            }
        }

        //외부에서 접속요청
        public bool Connection(ConnectionParam param)
        {
            // Only allowed from None. After a Close the state stays Closed, so a second call
            // returns false.
            if (state != State.None)
            {
                return false;
            }

            connectionParam = param;

            return ChangeState(State.FirstConnection, noneErrorInfo);
        }

        //접속되어있지 않으며 외부에서 재접속요청시..
        public bool ReConnection(ConnectionParam param)
        {
            // Discards any previous NetClient and connects a fresh one with the same handlers as
            // OnConnection, but leaves the state as it is. The join result later moves the state
            // to Connected or back to ReConnection.
            DebugLog(string.Format("OnReConnection .. "));

            if (client != null)
            {
                client.Disconnect();
                client.Dispose();
                client = null;

                DebugLog(string.Format("ReConnection release old client object .. "));
            }

            connectionParam = param;

            client = new NetClient();

            client.AttachProxy(connectionParam.attachProxy);
            client.AttachStub(connectionParam.attachStub);

            client.JoinServerCompleteHandler = new NetClient.JoinServerCompleteDelegate(ProudNet_JoinServerComplete);
            client.ExceptionHandler = new NetClient.ExceptionDelegate(ProudNetClient_Exception);
            client.ErrorHandler = new NetClient.ErrorInfoDelegate(ProudNetClient_Error);
            client.WarningHandler = new NetClient.ErrorInfoDelegate(ProudNetClient_Warning);
            client.InformationHandler = new NetClient.ErrorInfoDelegate(ProudNetClient_Info);
            client.LeaveServerHandler = new NetClient.LeaveServerDelegate(ProudNetClient_LeaveServer);
            client.NoRmiProcessedHandler = new NetClient.NoRmiProcessedDelegate(ProudNetClient_NoRmiProcessed);
            client.ReceivedUserMessageHandler = new NetClient.ReceiveUserMessageDelegate(ProudNet_ReceiveUserMessageDelegate);

            return client.Connect(connectionParam.param);
        }

        /// <summary>
        /// Only allowed once certified. It tells the server the session is closing, disconnects,
        /// and stores the new address. FrameMove then completes the switch on its next call.
        /// </summary>
        public bool ChangeServer(string changeServerIP, ushort changePort)
        {
            if (state != State.Certified)
            {
                return false;
            }

            if (client != null && client.HasServerConnection())
            {
                ByteArray sendData = SessionData.SessionDataToByteArray(SessionDataType.Closed);
                client.SendUserMessage(HostID.HostID_Server, RmiContext.SecureReliableSend, sendData);
                client.Disconnect();
                DebugLog("Socket Disconnect....");
            }

            connectionParam.changeServerIP = changeServerIP;
            connectionParam.changeServerPort = changePort;

            isChangeServer = true;
            return ChangeState(State.ChangeServer, noneErrorInfo);
        }



        //외부에서 프레임 무브
        public bool FrameMove()
        {
            // The NetClient is pumped first, so its callbacks, and any state changes they cause,
            // run before the switch reads the state.
            if (client != null)
            {
                client.FrameMove();
            }

            switch (state)
            {
                case State.ChangeServer:
                    // client is set to null after the first pass, so the server-change work runs
                    // once even though the state stays ChangeServer until the next ChangeState.
                    if (client != null && isChangeServer)
                    {
                        ConnectionParam oldConnectionParam = connectionParam;

                        client.Dispose();
                        DebugLog("Socket Dispose....");
                        Init();

                        client = null;
                        // Init has just cleared the flag. Without setting it again,
                        // FirstConnection would connect directly and the server-change end event
                        // would never fire.
                        isChangeServer = true;

                        // The stored change target becomes the address used by the next
                        // connection.
                        oldConnectionParam.param.serverIP = oldConnectionParam.changeServerIP;
                        oldConnectionParam.param.serverPort = oldConnectionParam.changeServerPort;

                        connectionParam = oldConnectionParam;

                        ChangeState(State.FirstConnection, noneErrorInfo);
                    }
                    goto case State.FirstConnection;

                case State.ReConnection:
                    {
                        // The interval runs from the start of the previous state, or of the
                        // previous attempt, to now, and is added to the total budget.
                        TimeSpan elapsedTime = DateTime.Now - oldStateChangedTime;
                        reconnectionTotalDelay += elapsedTime.TotalSeconds;

                        // Checks apply only from the second consecutive attempt on; the first pass
                        // after entering ReConnection always tries at once.
                        if (oldState == State.ReConnection)
                        {
                            DebugLog(string.Format("OnReConnection {0} > {1} ", reconnectionTotalDelay, connectionParam.reConnectionDelay));

                            if (reconnectionTotalDelay > connectionParam.reConnectionDelay)
                            {
                                DebugLog(string.Format("Connection Request.... Time Over {0} > {1} ", 
                                    reconnectionTotalDelay, connectionParam.reConnectionDelay));

                                ChangeState(State.Closed, noneErrorInfo);
                                goto case State.FirstConnection;
                            }

                            // Example: attempts 0.5 seconds apart set a wait of 1.5 seconds, so
                            // retries are spaced about 2 seconds apart.
                            if (elapsedTime.TotalSeconds < 2)
                            {
                                reconnectionWaitDelay = 2 - elapsedTime.TotalSeconds;
                                ChangeState(State.ReConnectionWait, noneErrorInfo);
                                goto case State.FirstConnection;
                            }
                        }

                        // These timestamps let the next frame measure the time since this attempt.
                        oldState = State.ReConnection;
                        oldStateChangedTime = stateChangedTime;
                        stateChangedTime = DateTime.Now;

                        // OnReConnection disposes the current NetClient and passes the parameters
                        // to the OnReConnectionProc handler. A false result ends reconnecting by
                        // closing.
                        if (OnReConnection(noneErrorInfo))
                        {
                            goto case State.FirstConnection;
                        }
                        else
                        {
                            return ChangeState(State.Closed, noneErrorInfo);
                        }
                    }

                // Stays in the wait until the computed delay has passed, then returns to
                // ReConnection.
                case State.ReConnectionWait:
                    OnReConnectionWaitCheck();
                    goto case State.FirstConnection;

                // The NetClient is disposed on the first frame after closing; later frames find
                // client null and just return true.
                case State.Closed:
                    if (client == null)
                    {
                        goto case State.FirstConnection;
                    }

                    client.Dispose();
                    client = null;
                    goto case State.FirstConnection;

                case State.FirstConnection:
                case State.Connected:
                case State.Certified:
                case State.SocketError:
                    {
                        return true;
                    }

                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Each received stub call is counted, and every accRecvPacketCount calls the running total
        /// is sent to the server as a RecvedLastPacketIndex session message.
        /// </summary>
        public void NotifyRecvByStub(BeforeRmiSummary rmi)
        {
            int recvCount = messageQueue.NotifyRecvByStub(rmi);

            // With the default interval of 30, reports go out at 30, 60 and 90 received calls. The
            // number sent is the running total, not the count since the last report.
            if(recvCount > 0 && recvCount % connectionParam.accRecvPacketCount == 0) 
            {
                SessionData sessionData = new SessionData();
                sessionData.hostID = rmi.hostID;
                sessionData.type = SessionDataType.RecvedLastPacketIndex;
                sessionData.recvedLastPacketIndex = recvCount;

                ByteArray sendData = SessionData.SessionDataToByteArray(sessionData);
                client.SendUserMessage(HostID.HostID_Server, RmiContext.SecureReliableSend, sendData);
                DebugLog(string.Format("NotifyRecvByStub ... HostID : {0}   Count : {1}", rmi.hostID, recvCount));
            }
        }

        /// <summary>
        /// Every call made while the client is live is queued, so calls made during a reconnection
        /// are resent once certified. None and Closed reject the call without queueing it.
        /// </summary>
        public bool NotifySendByProxy(HostID[] remotes, string rmiName, RmiID rmiID, RmiContext rmiContext, Message msg)
        {
            if (state == State.None || state == State.Closed)
            {
                return false;
            }

            // Only the first remote is recorded, so a multi-target call is resent to that host
            // alone.
            HostID hostID = remotes[0];
            int totalCount = messageQueue.NotifySendByProxy(hostID, rmiName, rmiID, rmiContext, msg);

            // Example: with the default limit of 150, the 151st unacknowledged call closes the
            // client with an error.
            if (totalCount > 0 && totalCount > connectionParam.accRecvPacketOverCount)
            {
                ErrorInfo errorInfo = new ErrorInfo();
                errorInfo.errorType = ErrorType.ErrorType_Unexpected;
                errorInfo.comment = string.Format("NotifySendByProxy ... OverCount HostID : {0}   Count : {1}", hostID, totalCount);

                ChangeState(State.Closed, errorInfo);

                return false;
            }

            // Only Certified returns true; other live states return false even though the call was
            // queued.
            return state == State.Certified;
        }

        public void ProudNet_JoinServerComplete(ErrorInfo info, ByteArray replyFromServer)
        {
            string comment = string.Format("JoinServerComplete HostID : {0} ErrorType : {1}", info.remote, info.errorType.ToString());
            DebugLog(comment);

            // A failed join disconnects and re-enters ReConnection. ChangeState accepts that even
            // when the state is already ReConnection.
            if (info.errorType != ErrorType.ErrorType_Ok)
            {
                DebugLog(string.Format("Fail to connet server. ReConnection\n"));
                if (client != null && client.HasServerConnection())
                {
                    client.Disconnect();
                }
                ChangeState(State.ReConnection, info);
                return;
            }

            DebugLog(string.Format("Succeed to connet server. Allocated HostID={0} \n", client.LocalHostID));
            ChangeState(State.Connected, info);
        }

        /// <summary>
        /// Every error type leads to SocketError, which ChangeState turns straight into a
        /// reconnection.
        /// </summary>
        public void ChangeStateCallbackFunction(Nettention.Proud.ErrorInfo info)
        {
            switch (info.errorType)
            {
                case ErrorType.ErrorType_DisconnectFromRemote:
                    ChangeState(State.SocketError, info);
                    break;
                default:
                    ChangeState(State.SocketError, info);
                    break;
            }
        }

        /// <summary>
        /// Server control messages arrive here as user messages rather than RMI calls. Types other
        /// than the three handled below are ignored.
        /// </summary>
        public void ProudNet_ReceiveUserMessageDelegate(HostID sender, RmiContext rmiContext, ByteArray payload)
        {
            SessionData sessionData = SessionData.ByteArrayToSessionData(payload);

            if (sessionData == null)
            {
                return;
            }

            switch (sessionData.type)
            {
                case SessionDataType.Success:
                    {
                        DebugLog("Server Auth Successed \n");
                        // Stored before the state change because reaching Certified after a
                        // reconnection reads this reply's received count to trim the queue.
                        this.sessionData = sessionData;
                        ChangeState(State.Certified, noneErrorInfo);
                    }
                    break;

                case SessionDataType.Reject:
                    {
                        DebugLog("Server Auth Reject \n");
                        // A rejected handshake closes the client without sending a Closed message
                        // back.
                        Closed();
                    }
                    break;

                case SessionDataType.RecvedLastPacketIndex:
                    {
                        // Trims acknowledged calls from the queue. A report larger than the queue
                        // leaves it unchanged and is only logged.
                        if (!messageQueue.RecvLastPacketFromTarget(sessionData.recvedLastPacketIndex))
                        {
                            DebugLog(string.Format("RecvLastPacketFromTarget OverCount .. Msg Count {0}.. < {1} - {2} ",
                                messageQueue.QueueCount, sessionData.recvedLastPacketIndex, messageQueue.lastPacketFromTarget));
                        }
                        else
                        {
                            DebugLog(string.Format("RecvLastPacketFromTarget MsgCount {0} LastIndex {1} ",
                                messageQueue.QueueCount, sessionData.recvedLastPacketIndex));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Closing started by the server; unlike Close, it sends nothing to the server.
        /// </summary>
        void Closed()
        {
            DebugLog("Client Closed.... By Server");
            if (state != State.Closed)
            {
                ChangeState(State.Closed, new ErrorInfo());
            }
        }

        void DebugLog(string log)
        {
            if (DebugLogInvoker != null)
            {
                DebugLogInvoker(log);
            }
        }

        /// <summary>
        /// Entry action for FirstConnection. It replaces any existing NetClient, wires every
        /// NetClient handler to this class and starts connecting. The Connect result becomes the
        /// result of ChangeState and of Connection.
        /// </summary>
        bool OnConnection()
        {
            DebugLog(string.Format("OnConnection .. "));

            if (client != null)
            {
                client.Disconnect();
                client.Dispose();
                client = null;
            }

            client = new NetClient();

            client.AttachProxy(connectionParam.attachProxy);
            client.AttachStub(connectionParam.attachStub);

            client.JoinServerCompleteHandler = new NetClient.JoinServerCompleteDelegate(ProudNet_JoinServerComplete);
            client.ExceptionHandler = new NetClient.ExceptionDelegate(ProudNetClient_Exception);
            client.ErrorHandler = new NetClient.ErrorInfoDelegate(ProudNetClient_Error);
            client.WarningHandler = new NetClient.ErrorInfoDelegate(ProudNetClient_Warning);
            client.InformationHandler = new NetClient.ErrorInfoDelegate(ProudNetClient_Info);
            client.LeaveServerHandler = new NetClient.LeaveServerDelegate(ProudNetClient_LeaveServer);
            client.NoRmiProcessedHandler = new NetClient.NoRmiProcessedDelegate(ProudNetClient_NoRmiProcessed);
            client.ReceivedUserMessageHandler = new NetClient.ReceiveUserMessageDelegate(ProudNet_ReceiveUserMessageDelegate);

            return client.Connect(connectionParam.param);
        }

        /// <summary>
        /// Host handlers run before the state change, so they see the state as it was before the
        /// reconnection begins.
        /// </summary>
        void ProudNetClient_Error(ErrorInfo errorInfo)
        {
            if (ErrorInvoker != null)
            {
                ErrorInvoker(errorInfo);
            }

            ChangeState(State.SocketError, errorInfo);
        }

        /// <summary>
        /// An exception closes the client instead of reconnecting, with the exception text and
        /// stack trace in the error passed to LeaveServer.
        /// </summary>
        void ProudNetClient_Exception(HostID remoteID, Exception e)
        {
            if (ExceptionInvoker != null)
            {
                ExceptionInvoker(e);
            }

            ErrorInfo info = new ErrorInfo();
            info.errorType = ErrorType.ErrorType_ExceptionFromUserFunction;
            info.comment = e.ToString() + "\r\n    -- " + e.StackTrace.ToString(); // 스택 트레이스를 붙여주기를 강력 추천합니다!
            ChangeState(State.Closed, info);
        }

        /// <summary>
        /// Information reports are only forwarded as debug text and do not affect the state.
        /// </summary>
        void ProudNetClient_Info(ErrorInfo info)
        {
            if (DebugLogInvoker != null)
            {
                DebugLogInvoker(info.ToString());
            }
        }

        /// <summary>
        /// A server disconnect of any type is treated as a socket error and leads to a
        /// reconnection, not a close.
        /// </summary>
        void ProudNetClient_LeaveServer(ErrorInfo info)
        {
            DebugLog(string.Format("LeaveServer.... ErrorType : {0} Detail : {1} ", info.errorType.ToString(), info.detailType.ToString()));

            switch (info.errorType)
            {
                case ErrorType.ErrorType_DisconnectFromRemote:
                     ChangeState(State.SocketError, info);
                    break;
                default:
                    ChangeState(State.SocketError, info);
                     break;
            }
        }

        void ProudNetClient_NoRmiProcessed(RmiID rmiID)
        {
            if (NoRmiProcessedInvoker != null)
            {
                NoRmiProcessedInvoker(rmiID);
            }
        }

        /// <summary>
        /// Warnings, like information reports, only reach the debug log.
        /// </summary>
        void ProudNetClient_Warning(ErrorInfo info)
        {
            if (DebugLogInvoker != null)
            {
                DebugLogInvoker(info.ToString());
            }
        }

        /// <summary>
        /// True while waiting for the handshake reply or retrying; ReConnectionWait counts as not
        /// waiting.
        /// </summary>
        public bool IsConnectWating()
        {
            return state == State.Connected || state == State.ReConnection;
        }

        /// <summary>
        /// Returns every state field to its starting value, with both timestamps set to now.
        /// </summary>
        void InitState()
        {
            noneErrorInfo = new ErrorInfo();

            oldState = State.None;
            state = State.None;
            stateChangedTime = DateTime.Now;
            oldStateChangedTime = DateTime.Now;

            firstConnection = true;
            reconnectionCount = 0;
            reconnectionTotalDelay = 0;
            reconnectionWaitDelay = 0;

            unHappyNetwork = false;
            unHappyNetworkBeginTime = DateTime.Now;

            isChangeServer = false;
        }

        /// <summary>
        /// Every state change passes through here. It logs the transition, records old and new
        /// states with times, raises the unhappy-network and server-change events, and runs the
        /// entry action of the new state. The return value comes from that entry action, or is true
        /// when there is none.
        /// </summary>
        bool ChangeState(State change_state, ErrorInfo info)
        {
            DebugLog(string.Format("ChangeState : {0} -> {1}", state, change_state));

            // Refusing the same state stops, for example, a second close from raising LeaveServer
            // again. ReConnection is exempt, so a failed join during reconnecting re-enters it and
            // restarts the attempt timing.
            if (state == change_state && state != State.ReConnection)
            {
                DebugLog(string.Format("재연결이 아닌경우는 해당 로직을 탈 수 없다."));
                return false;
            }

            oldState = state;
            oldStateChangedTime = stateChangedTime;
            state = change_state;
            stateChangedTime = DateTime.Now;

            //불안정한 네트워크 판단 체크
            if (oldState == State.Certified)
            {
                // Example: Certified to SocketError raises the begin event. The nested change from
                // SocketError to ReConnection has oldState SocketError, so the event does not fire
                // twice.
                if (change_state == State.ReConnection || change_state == State.SocketError)
                {
                    DebugLog(string.Format("UnHappyNetworkBegin ---- !!!!!!"));
                    if (UnHappyNetworkBeginInvoker != null)
                    {
                        unHappyNetwork = true;
                        unHappyNetworkBeginTime = DateTime.Now;
                        UnHappyNetworkBeginInvoker(unHappyNetworkBeginTime);
                    }
                }
            }
            //안정 판단 체크
            else if (unHappyNetwork && change_state == State.Certified)
            {
                // Reaching Certified again after an unhappy period reports the period's start and
                // end.
                DebugLog(string.Format("UnHappyNetworkEnd ---- !!!!!!"));
                if (UnHappyNetworkEndInvoker != null)
                {
                    unHappyNetwork = false;
                    UnHappyNetworkEndInvoker(unHappyNetworkBeginTime, DateTime.Now);
                }
            }

            //ChangeServer Begin 체크
            if (isChangeServer)
            {
                // The begin event fires on entering ChangeServer and the end event on the next
                // Certified, which also clears the flag.
                switch (state)
                {
                    case State.ChangeServer:
                        {
                            DebugLog(string.Format("ChangeServerBegin ---- !!!!!!"));
                            if (ChangeServerBeginInvoker != null)
                            {
                                ChangeServerBeginInvoker(DateTime.Now);
                            }
                        }
                        break;

                    case State.Certified:
                        {
                            //ChangeServer End 체크
                            DebugLog(string.Format("ChangeServerEnd ---- !!!!!!"));
                            isChangeServer = false;
                            if (ChangeServerEndInvoker != null)
                            {
                                ChangeServerEndInvoker(DateTime.Now);
                            }
                        }
                        break;
                }
            }

            switch (change_state)
            {
                case State.FirstConnection:
                    {
                        // During a server change, the connection is left to the OnReConnectionProc
                        // handler with the updated parameters rather than made here.
                        if (!isChangeServer)
                        {
                            return OnConnection();
                        }
                        else 
                        {
                            if (ReConnectionProcInvoker != null)
                            {
                                ReConnectionProcInvoker(connectionParam);
                            }

                            return true;
                        }
                    }

                case State.Connected:
                         return OnConnected();

                case State.SocketError:
                    {
                        // SocketError never stays set: the link is dropped if still up and the
                        // state moves on to ReConnection, whose result is returned.
                        if (client != null && client.HasServerConnection())
                        {
                            client.Disconnect();
                        }
                        return ChangeState(State.ReConnection, info);
                    }

                case State.Certified:
                    {
                        // The counters are reset on every Certified, so the reconnection time
                        // budget starts fresh after each success.
                        if (firstConnection)
                        {
                            OnFirstConnectionSuccessed();
                        }
                        else
                        {
                            OnReConnectionSuccessed();
                        }

                        firstConnection = false;
                        reconnectionCount = 0;
                        reconnectionTotalDelay = 0;
                    }
                    break;

              case State.Closed :
                    return OnClosed(info);
            }

            return true;
        }

        /// <summary>
        /// Raises LeaveServer with the error that caused the close, then disconnects. Disposing the
        /// NetClient is left to FrameMove.
        /// </summary>
        bool OnClosed(ErrorInfo info)
        {
            if (LeaveServerInvoker != null)
            {
                LeaveServerInvoker(info);
            }

            if (client != null && client.HasServerConnection())
            {
                client.Disconnect();
                DebugLog("Socket Closed....");
            }

            return true;
        }

        bool OnConnected()
        {
            // The handshake says whether this is a first connection or a reconnection. It carries
            // the count of calls received so far, which lets the receiver tell what this client
            // already has.
            sessionData.type = (oldState == State.FirstConnection) ? SessionDataType.FirstConnection : SessionDataType.ReConnection;
            sessionData.recvedLastPacketIndex = messageQueue.recvPacketCount;

            ByteArray sendData = SessionData.SessionDataToByteArray(sessionData);
            client.SendUserMessage(HostID.HostID_Server, RmiContext.SecureReliableSend, sendData);

            return true;
        }

        /// <summary>
        /// stateChangedTime here is the moment ReConnectionWait was entered.
        /// </summary>
        void OnReConnectionWaitCheck()
        {
            TimeSpan elapsedTime = DateTime.Now - stateChangedTime;

            if (elapsedTime.TotalSeconds > reconnectionWaitDelay)
            {
                if (client != null && client.HasServerConnection())
                {
                    client.Disconnect();
                }
                ChangeState(State.ReConnection, noneErrorInfo);
            }
        }

        /// <summary>
        /// Counts the attempt, disposes the current NetClient and passes the parameters to the
        /// OnReConnectionProc handler, which is expected to start the new connection.
        /// </summary>
        bool OnReConnection(ErrorInfo errorInfo)
        {
            DebugLog(string.Format("Connection Request.... State : {0} ReConnection Count : {1} ", state.ToString(), reconnectionCount));
            reconnectionCount++;

            if (oldState == State.Connected && reconnectionCount > 2)
            {
                return false;
            }

            if (client != null)
            {
                client.Dispose();
                client = null;
            }

            if (ReConnectionProcInvoker != null)
            {
                ReConnectionProcInvoker(connectionParam);
            }

            return true;
        }

        bool OnFirstConnectionSuccessed()
        {
            if (JoinServerCompleteInvoker != null)
            {
                JoinServerCompleteInvoker(noneErrorInfo);
            }

            return true;
        }

        /// <summary>
        /// Drops the calls the server's Success reply reports as received, then resends the rest
        /// through the attached proxy in their original order. Resent entries stay queued until a
        /// later acknowledgement trims them.
        /// </summary>
        bool OnReConnectionSuccessed()
        {
            List<CustomMessage> list = messageQueue.ReSendListByReConnection(sessionData.recvedLastPacketIndex);

            if (list != null && list.Count > 0)
            {
                foreach (CustomMessage obj in list)
                {
                    HostID[] hostIDs = { obj.hostID };
                    connectionParam.attachProxy.RmiSend(hostIDs, obj.rmiContext, obj.msg, obj.rmiName, obj.rmiID);

                    DebugLog(string.Format("ReConnection ReSend.... HostID : {0}  Index : {1}", obj.hostID, obj.index));
                }
            }

            return true;
        }
    }
}
