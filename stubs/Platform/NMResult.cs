// Stand-in for the sign-in SDK's NMResult: the outcome of a call; code 0 is success.
public class NMResult
{
	readonly string m_domain;
	readonly int m_code;
	readonly string m_message;

	public NMResult(string domain, int code, string message)
	{
		m_domain = domain;
		m_code = code;
		m_message = message;
	}

	public int Code
	{
		get { return m_code; }
	}

	public bool IsSuccess()
	{
		return m_code == 0;
	}

	public override string ToString()
	{
		return m_domain + "(" + m_code + "): " + m_message;
	}
}
