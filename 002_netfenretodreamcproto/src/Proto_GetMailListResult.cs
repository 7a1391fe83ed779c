/*
 * Defines the reply holding a required resultCode, a notifyList of NotifyInfo and a mailList of
 * MailInfo. The two lists are repeated fields, with each item written as its own tag 2 or tag 3
 * entry.
 */
namespace net.fenreto.dreamc.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Proto_GetMailListResult")]
  public class Proto_GetMailListResult : global::ProtoBuf.IExtensible
  {
    public Proto_GetMailListResult() {}

    private int _resultCode;
    /// <summary>
    /// This field is required, so the code is written even when it equals SUCCESS (0).
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resultCode
    {
      get { return _resultCode; }
      set { _resultCode = value; }
    }
    private global::System.Collections.Generic.List<NotifyInfo> _notifyList = new global::System.Collections.Generic.List<NotifyInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"notifyList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<NotifyInfo> notifyList
    {
      get { return _notifyList; }
      set { _notifyList = value; }
    }
    private global::System.Collections.Generic.List<MailInfo> _mailList = new global::System.Collections.Generic.List<MailInfo>();
    /// <summary>
    /// OverwriteList means that deserializing into an already filled instance replaces this list
    /// instead of adding to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"mailList", DataFormat = global::ProtoBuf.DataFormat.Default, OverwriteList = true)]
    public global::System.Collections.Generic.List<MailInfo> mailList
    {
      get { return _mailList; }
      set { _mailList = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Only SUCCESS = 0 is listed. The Value in each ProtoEnum must match the number the other side
    /// sends, and renumbering breaks that agreement.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0
    }
  
  }
  
}
