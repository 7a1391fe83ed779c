// Stand-in for the sign-in SDK's session: SignIn answers success as a local guest (an id kept in PlayerPrefs and a fresh
// game token); channel accounts (Facebook, Google Play ...) are not available here. Answers come on a later frame.
// Written beside NMChannel.cs and the other SDK enums the client ships, because the stand-ins in stubs cannot name them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class NMSession
{
	public delegate void SignInDelegate(NMResult result, List<NMChannelConnectOption> options);
	public delegate void ConnectToChannelDelegate(NMResult result, List<NMChannelConnectOption> options);
	public delegate void SelectChannelConnectOptionDelegate(NMResult result);
	public delegate void DisconnectFromChannelDelegate(NMResult result);
	public delegate void ChannelSignInDelegate(NMResult result, NMChannel channel);

	const string PPKEY_GUEST_ID = "NMSession_GuestID";
	const int CHANNEL_NOT_AVAILABLE = -1;

	static NMSession s_instance;

	string m_playerID;
	string m_gameToken;
	ChannelSignInDelegate m_channelSignIn;

	public static void CreateSession()
	{
		if (s_instance == null)
			s_instance = new NMSession();
	}

	public static NMSession GetInstance()
	{
		CreateSession();
		return s_instance;
	}

	static NMResult Success()
	{
		return new NMResult("NMSession", 0, string.Empty);
	}

	public void SignIn(SignInDelegate callback)
	{
		string guestID = PlayerPrefs.GetString(PPKEY_GUEST_ID, string.Empty);
		if (guestID.Length == 0)
		{
			guestID = "guest" + Guid.NewGuid().ToString("N").Substring(0, 16);
			PlayerPrefs.SetString(PPKEY_GUEST_ID, guestID);
			PlayerPrefs.Save();
		}

		SdkCallbacks.Later(() =>
		{
			m_playerID = guestID;
			m_gameToken = Guid.NewGuid().ToString("N");
			callback(Success(), null);
		});
	}

	// Signs out; the next SignIn is a new guest.
	public void ResetSession()
	{
		m_playerID = null;
		m_gameToken = null;
		PlayerPrefs.DeleteKey(PPKEY_GUEST_ID);
		PlayerPrefs.Save();
	}

	public void SetChannelSignIn(ChannelSignInDelegate callback)
	{
		m_channelSignIn = callback;
	}

	public void ConnectToChannel(NMChannel channel, ConnectToChannelDelegate callback)
	{
		SdkCallbacks.Later(() => callback(new NMResult("NMSession", CHANNEL_NOT_AVAILABLE, channel + " sign-in is not available"), null));
	}

	public void DisconnectFromChannel(NMChannel channel, DisconnectFromChannelDelegate callback)
	{
		SdkCallbacks.Later(() => callback(Success()));
	}

	public void SelectChannelConnectOption(NMChannelConnectOption option, SelectChannelConnectOptionDelegate callback)
	{
		SdkCallbacks.Later(() => callback(Success()));
	}

	public string GetPlayerID()
	{
		return m_playerID;
	}

	public string GetGameToken()
	{
		return m_gameToken;
	}

	// No channel account is ever connected.
	public string GetChannelID(NMChannel channel)
	{
		return null;
	}

	// The country is not known here; the client then uses its "unknown country" code.
	public string GetCountryCode()
	{
		return string.Empty;
	}
}
