using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// IP주소에 대한 기본 정보를 가지고 있습니다.
/// </summary>
[AddComponentMenu("")]
public class cIPAddress
{
    private string _strIP; //  192.168.100.100
    private int _nPort;

    /// <summary>
    /// IP 클래스 생성자
    /// </summary>
    public cIPAddress()
    {
    }

    public cIPAddress(string ip, int port)
    {
        _strIP = ip;
        _nPort = port;
    }

    /// <summary>
    /// IP주소를 String Type으로 얻어온다.
    /// </summary>
    public string IP2String
    {
        get
        {
            return _strIP;
        }
        set
        {
            _strIP = value;
        }
    }

    /// <summary>
    /// IP주소를 Int Type으로 얻어온다.
    /// 
    /// < 192.168.100.100 >
    /// </summary>
    public int IP2Int
    {
        get
        {
            IPAddress addr = IPAddress.Parse(_strIP);
            return BitConverter.ToInt32(addr.GetAddressBytes(), 0);
        }
        set
        {
            // Writes the bytes back in the same machine order, so setting a value read from IP2Int
            // gives back the same dotted string.
            IPAddress addr_new = new IPAddress(BitConverter.GetBytes(value));
            _strIP = addr_new.ToString();
        }
    }

    /// <summary>
    /// IP주소를 String Type으로 를 참조하여 IPAddress로 반환한다
    /// </summary>
    public IPAddress IP2IPAddress
    {
        get
        {
            return IPAddress.Parse(_strIP);
        }
    }

    /// <summary>
    /// IP주소에 대한 Port Number eg) 80, 8080
    /// </summary>
    public int Port
    {
        get
        {
            return _nPort;
        }
        set
        {
            _nPort = value;
        }
    }    
    
    /// <summary>
    /// Returns the last IPv4 address in the host's list. Returns an empty string when there is none
    /// or when the lookup throws.
    /// </summary>
    public static string GetIP2String()
    {
        string strIP = string.Empty;
        try {
            // 시스템의 호스트명을 가져오고
            string strHostName = System.Net.Dns.GetHostName();

            // 호스트명을 이용하여 IP주소를 얻어낸다. 
            IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);

            // IP 주소는 하나 이상일 수 있으므로 배열로 치환 시킨다.
            foreach (IPAddress IPaddress in ipEntry.AddressList){

                //ip주소가 ipv6 이나 ipv4 이냐에 따라서 다르게 돌려줌니다.
                if (IPaddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork){
                    
                    strIP = IPaddress.ToString();
                }
            }

        }catch (Exception ex) {
            // 호스트명을 얻지 못했을 때 Exception이 난다.
            Console.WriteLine(ex.ToString());
        }
        return strIP;
    }

    public static long GetIP()
    {
        long _FinalIP = 0;
        try
        {
            // Getting Ip address of local machine...
            // First get the host name of local machine.
            string strHostName = Dns.GetHostName();

            // Then using host name, get the IP address list..
            IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
            foreach (IPAddress Ip in ipEntry.AddressList)
            {
                if (Ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    _FinalIP = BitConverter.ToUInt32(Ip.GetAddressBytes(), 0);
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.ToString());
        }
        return _FinalIP;
    }
}
