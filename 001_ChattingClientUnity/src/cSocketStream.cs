/*
 * Declares, as a Unity component, the abstract stream that packets and plain values are read from
 * and written to. Typed Read overloads fill their argument through ref or out, Write overloads
 * take values, and each returns an int. Further members expose the read and write positions, the
 * raw buffer and a separate encryption buffer.
 */
using UnityEngine;

[AddComponentMenu("")]
public abstract class cSocketStream : MonoBehaviour
{
	public abstract int Read(out byte[] _Buffer, int ReadSize);
	public abstract int Read(cPacket _Packet);
	public abstract int Read(out string _str, int ReadSize);
	public abstract int Read(ref short _Buffer);
	public abstract int Read(ref int _Buffer);
	public abstract int Read(ref long _Buffer);
	public abstract int Read(ref ushort _Buffer);
	public abstract int Read(ref uint _Buffer);
	public abstract int Read(ref ulong _Buffer);
	public abstract int Read(ref bool _Buffer);
	public abstract int Read(ref char _Buffer);
	public abstract int Read(ref byte value);
	public abstract int Read(ref cDate value);
	public abstract int Read(ref cDateTime value);
	public abstract int Write(byte[] _Buffer, int WriteSize);
	public abstract int Write(cPacket _Packet);
	public abstract int Write(string _str, int WriteSize);
	public abstract int Write(short _Buffer);
	public abstract int Write(int _Buffer);
	public abstract int Write(long _Buffer);
	public abstract int Write(ushort _Buffer);
	public abstract int Write(uint _Buffer);
	public abstract int Write(ulong _Buffer);
	public abstract int Write(bool _Buffer);
	public abstract int Write(char _Buffer);
	public abstract int Write(byte value);
	public abstract int Write(cDate value);
	public abstract int Write(cDateTime value);
	/// <summary>
	/// Peek and Skip let a reader inspect or pass over a given number of bytes.
	/// </summary>
	public abstract int Peek(ref byte[] buff, int len);
	public abstract int Skip(int nLen);
	public abstract int GetLength();
	public abstract byte[] GetStreamBuffer();
	public abstract int GetReadPos();
	public abstract int GetWritePos();
	public abstract int GetBuffferSize();
	public abstract void BeginEncrypt();
	public abstract void EndEncrypt();
	/// <summary>
	/// The encryption buffer has its own size, length and resize call, apart from the main stream
	/// buffer.
	/// </summary>
	public abstract byte[] GetEncryptBuffer();
	public abstract int GetEncryptBufferSize();
	public abstract int GetEncryptLength();
	public abstract bool ResizeEncryptBuffer(int nSize);
}
