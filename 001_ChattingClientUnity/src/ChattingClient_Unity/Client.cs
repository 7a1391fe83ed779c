/*
 * Wraps a GSF `Connector` so a Unity client can reach a chat server. `Connect` resolves the host
 * and initializes the connector. It routes the connector's connected, close and idle events
 * through private callbacks to the delegates set by the caller, installs one cipher key and one
 * HMAC key, then starts the connector. `SendMessage` builds a `GSFMessage` whose payload comes
 * from `Serialize_Proto`. `Serialize_Proto` and `Deserialize_Proto` call a `Serialize` or
 * `Deserialize` method found by reflection on whatever serializer object is passed in.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using marble.gsf;
using marble.gsf.error;
using GsfProto;
using marble.gsf.protocol;
using marble.crypto;
//=============================================================================
// 
// 채팅 서버와 연결을 해주는 래핑 클래스
// 
// Thread-safe하지 않다.
// 
//=============================================================================
namespace ChattingClient_Unity
{
    public class Client
    {
        //
        // 델리게이트 타입 선언
        //
        public delegate void ConnectedDelegate(Client connector, GSFErrorCode errorCode);
        /// <summary>
        /// The error code passed to the handler is whatever the connector reports in its close
        /// event.
        /// </summary>
        public delegate void DisconnectedDelegate(Client connector, GSFErrorCode errorCode);
        public delegate void IdleDelegate(Client connector);

        public delegate void LogDelegate(Client connector, String logMessage, LogLevel logLevel);

        public enum LogLevel
        {
            LvDebug,
            LvError,
            LvInfo,
        };

        //
        // 멤버 변수
        //
        private Connector           connector_;
        
        /// <summary>
        /// These stay null until the matching setter runs, and each callback skips its call when
        /// the field is null. Setters may be called before or after `Connect`, because the fields
        /// are read only when an event fires.
        /// </summary>
        private ConnectedDelegate   connectedDelegate_;
        private DisconnectedDelegate    disconnectedDelegate_;
        private IdleDelegate            idleDelegate_;

        private LogDelegate         logDelegate_;

        //
        // 생성자 및 초기화 메서드
        //
        public Client()
        {
            // Created once per `Client`; each `Connect` reinitializes this same instance.
            connector_ = new Connector();
        }

        //
        // 디스패칭 함수 등록
        //
        public void AddDispatchDelegate(GsfDispatcher.DispatcherFunc dispatchDelegate, CipherType cipherType, HMACType hmacType, Object msgObject)
        {
            connector_.AddDispatch(dispatchDelegate, cipherType, hmacType, msgObject);
        }

        //
        // 각종 델리게이트 지정
        //
        public void SetConnectedDelegate(ConnectedDelegate connectedDelegate)
        {
            connectedDelegate_ = connectedDelegate;
        }

        public void SetDisconnectedDelegate(DisconnectedDelegate disconnectedDelegate)
        {
            disconnectedDelegate_ = disconnectedDelegate;
        }

        public void SetIdleDelegate(IdleDelegate idleDelegate)
        {
            idleDelegate_ = idleDelegate;
        }

        public void SetLogDelegate(LogDelegate logDelegate)
        {
            logDelegate_ = logDelegate;
        }

        // 
        // 서버에 연결하는 메서드
        // 
        // serverAddress: 서버 주소 예) "127.0.0.1"
        // serverPort: 서버의 포트 번호 예) "7200"
        // idleTimeSec: 이 시간동안 아무런 네트워크 처리도 하지 않으면 idle > 0이면 유보 시간을 의미하고, 0이면 설정하지 않음.
        // 
        public bool Connect(String serverAddress, int serverPort, int idleTimeSec)
        {
            try
            {
                // 닷넷은 DNS Lookup이 자유로운 문제가 있다.
                IPAddress lookupAddress = Dns.GetHostAddresses(serverAddress)[0];
                connector_.Initialize(lookupAddress.ToString(), serverPort, idleTimeSec);
                // Hooks are attached before `Start` so the connector already holds them when it
                // starts.
                connector_.SetConnectedDelegate(new Connector.ConnectedDelegate(OnConnectedCallback));
                connector_.SetCloseDelegate(new Connector.CloseDelegate(OnCloseCallback));
                connector_.SetIdleDelegate(new Connector.IdleDelegate(OnIdleCallback));
                


                // The key material is the UTF-8 bytes of fixed text, so each key's byte length
                // equals that text's length in characters.
                CipherKeyList cipherKeys = new CipherKeyList();
                CipherKeyInfo keyInfo = new CipherKeyInfo();
                keyInfo.cipherType = CipherType.eCT_ONLY_NEWSEED_CIPHER;
                keyInfo.secretKey = Encoding.UTF8.GetBytes("randomSecretKeys");
                keyInfo.aesInitVec = Encoding.UTF8.GetBytes("randomAESInitVec");
                cipherKeys.keyInfos.Add(keyInfo);

                HMACInfoList hmacInfos = new HMACInfoList();
                HMACInfo hmacInfo = new HMACInfo();
                hmacInfo.hmacType = HMACType.eHT_ONLY_USE_HMAC_SHA256;
                hmacInfo.hmacKey = Encoding.UTF8.GetBytes("randomHMACSecretKeys");
                hmacInfos.hmacInfos.Add(hmacInfo);


                connector_.SetCipherKeyList(cipherKeys);
                connector_.SetHMACInfoList(hmacInfos);
                // The caller's result is exactly the bool from `Start`.
                return connector_.Start(0);
            }
            catch (System.ArgumentException ae)
            {
                if (logDelegate_ != null)
                {
                    logDelegate_(this, ae.Message, LogLevel.LvError);
                }

                return false;
            }
            catch (System.Net.Sockets.SocketException se)
            {
                if (logDelegate_ != null)
                {
                    logDelegate_(this, se.Message, LogLevel.LvError);
                }

                return false;
            }
            
        }

        //
        // 서버에 연결을 끊는 메서드
        //
        public void Close()
        {
            connector_.Stop();
        }

        // 
        // GSF 메시지를 서버로 전송하는 메서드
        //
        // msgId: Msg ID
        // msgObject: Proto-c# 등으로 generation된 메시지 객체
        // 
        public bool SendMessage<T>(Int32 msgId, Int32 correlationId, ref T msg, Object serializer) 
        {
            GSFMessage sendMessage  = new GSFMessage();

            sendMessage.header      = new GSFMessageHeader();
            sendMessage.header.msgId        = msgId;
            // The correlation ID is copied untouched into the header.
            sendMessage.header.correlationID   = correlationId;

            // payload에 메시지 객체를 직렬화해서 넣는다 
            sendMessage.payload     =  ChattingClient_Unity.Client.Serialize_Proto(msg, serializer);

            // The caller's variable is reset to `default(T)` after serialization, so it cannot be
            // reused once this returns.
            msg = default(T);

            GSFErrorCode sentMessageErrorCode = GSFErrorCode.eGC_NO_ERROR;
            // Every message goes out without cipher or HMAC, whatever keys `Connect` installed.
            // The connector's error code is not returned; only success or failure reaches the
            // caller.
            if (false == connector_.SendGSFMessage(sendMessage, /*전송할 메시지 암호화 타입 */CipherType.eCT_NOT_USE_CIPHER, /*전송할 메시지 HMAC 타입 */ HMACType.eHT_NOT_USE_HMAC, ref sentMessageErrorCode))
            {
                return false;
            }

            return true;
        }

        //
        // 각종 콜백 메서드
        //

        // 연결 알림
        void OnConnectedCallback(GSFErrorCode errorCode)
        {
            if (connectedDelegate_ != null)
            {
                connectedDelegate_(this, errorCode);
            }
        }

        // 정상적으로 종료된 경우 호출됨
        void OnCloseCallback(GSFErrorCode errorCode)
        {
            if (disconnectedDelegate_ != null)
            {
                disconnectedDelegate_(this, errorCode);
            }
        }

        void OnIdleCallback()
        {
            if (idleDelegate_ != null)
            {
                idleDelegate_(this);
            }
        }

        /// <summary>
        /// Copies `v` into a stream rewound to position 0, then invokes `Deserialize(Stream,
        /// Object, Type)` with `t` as the target object. `t` must be non-null because `t.GetType()`
        /// is called. The invoke result is ignored, so `t` changes only through what the serializer
        /// does to the object passed in. If the method is absent, nothing happens.
        /// </summary>
        public static void Deserialize_Proto<T>(ref T t, byte[] v, Object serializer)
        {
            MemoryStream m = new MemoryStream();
            m.Write(v, 0, v.Length);
            m.Position = 0;
            MethodInfo info = serializer.GetType().GetMethod("Deserialize", new Type[] { typeof(Stream), typeof(Object), typeof(Type) });
            if ( null != info )
            {
                info.Invoke(serializer, new Object[] { m, t, t.GetType() });
            }
        }

        /// <summary>
        /// Returns null when the serializer has no `Serialize(Stream, Object)` method; otherwise it
        /// returns the bytes written to the stream.
        /// </summary>
        public static byte[] Serialize_Proto(Object obj, Object serializer)
        {
            MemoryStream m = new MemoryStream();
            MethodInfo info = serializer.GetType().GetMethod("Serialize", new Type[] { typeof(Stream), typeof(Object) });
            if (null != info)
            {
                info.Invoke(serializer, new Object[] { m, obj });                
                return m.ToArray();
            }
            return null;
        }
    }
    // end file
}
