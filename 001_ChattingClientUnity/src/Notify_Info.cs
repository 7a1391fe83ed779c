/*
 * Wraps a notification of a protobuf NotifyType together with an untyped payload, which
 * GetNotifyInfo casts to the caller's chosen type.
 */
using System;

public class Notify_Info
{
    public net.fenreto.dreamc.proto.NotifyType m_Type;
    public System.Object m_Notify;

    /// <summary>
    /// A plain cast, so a wrong T throws InvalidCastException.
    /// </summary>
    public T GetNotifyInfo<T>()
    {
        return (T)m_Notify;
    }
}
