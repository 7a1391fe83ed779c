// Stand-in for the engine's NetworkPlayer: this machine's IPv4 address (the first one that is not loopback).
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace UnityEngine
{
	public struct NetworkPlayer
	{
		public string ipAddress
		{
			get
			{
				foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
				{
					if (ni.OperationalStatus != OperationalStatus.Up)
						continue;
					foreach (UnicastIPAddressInformation a in ni.GetIPProperties().UnicastAddresses)
					{
						if (a.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a.Address))
							return a.Address.ToString();
					}
				}
				return "127.0.0.1";
			}
		}
	}
}
