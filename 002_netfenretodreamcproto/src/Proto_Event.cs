/*
 * Defines protobuf-net request and result pairs for buff, memo and mercenary-bonus calls, plus a
 * separate rewards-of-days request. The three request classes without fields serialise to zero
 * bytes, so the message type alone carries the request. Each result class starts with resultCode
 * and notifyList as fields 1 and 2 and adds at most one optional int. Each nests its own
 * ResultCode enum, whose numbering restarts at 0 with SUCCESS, so the same int means different
 * things in different replies.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace net.fenreto.dreamc.proto
{	
	/// <summary>
	/// Has no members, so an instance writes an empty payload. Anything a peer sends under other
	/// field numbers lands in the extension object.
	/// </summary>
	[Serializable, ProtoContract(Name="Proto_GetEventBuff")]
    public class Proto_GetEventBuff : IExtensible
    {
        private IExtension extensionObject;
        public Proto_GetEventBuff()
        {
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
	
	[Serializable, ProtoContract(Name="Proto_GetEventBuffResult")]
	public class Proto_GetEventBuffResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private int _buffIndex;
        private IExtension extensionObject;
		public Proto_GetEventBuffResult()
		{
		}
		
		/// <summary>
		/// Required, so the code is written even when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="resultCode", DataFormat=DataFormat.ZigZag)]
		public int resultCode
		{
			get
			{
				return this._resultCode;
			}
			set
			{
				this._resultCode = value;
			}
		}
		
		[ProtoMember(2, Name="notifyList", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<NotifyInfo> notifyList
		{
			get
			{
				return this._notifyList;
			}
			set
			{
				this._notifyList = value;
			}
			
		}
		
		/// <summary>
		/// Skipped on the wire when 0, so a reply with buffIndex 0 reads back the same as one
		/// without the field.
		/// </summary>
		[DefaultValue(0), ProtoMember(3, IsRequired=false, Name="buffIndex", DataFormat=DataFormat.ZigZag)]
		public int buffIndex
		{
			get
			{
				return this._buffIndex;
			}
			set
			{
				this._buffIndex = value;
			}
		}
		
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// FAILURE_UNKNOWN is 3 here but 5 in the login replies. Interpret resultCode only against
		/// the enum of the message that carried it.
		/// </summary>
		[Serializable, ProtoContract(Name="ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name="SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name="FAILURE_COOLTIME", Value=1)]
			FAILURE_COOLTIME = 1,
			[ProtoEnum(Name="FAILURE_BUFFINOF", Value=2)]
			FAILURE_BUFFINOF = 2,
			[ProtoEnum(Name="FAILURE_UNKNOWN", Value=3)]
			FAILURE_UNKNOWN = 3
		}
	}
	
	[Serializable, ProtoContract(Name="Proto_SetMemo")]
	public class Proto_SetMemo : IExtensible
	{
		private string _memo;
        private IExtension extensionObject;
		public Proto_SetMemo()
		{
		}
		
		/// <summary>
		/// Required string. The backing field has no initializer, so memo is null until set.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="memo", DataFormat=DataFormat.Default)]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				this._memo = value;
			}
		}
		
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Carries only the shared fields 1 and 2, so it has the same wire shape as Base_Result.
	/// </summary>
	[Serializable, ProtoContract(Name="Proto_SetMemoResult")]
	public class Proto_SetMemoResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        private IExtension extensionObject;
		public Proto_SetMemoResult()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="resultCode", DataFormat=DataFormat.ZigZag)]
		public int resultCode
		{
			get
			{
				return this._resultCode;
			}
			set
			{
				this._resultCode = value;
			}
		}
		
		[ProtoMember(2, Name="notifyList", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<NotifyInfo> notifyList
		{
			get
			{
				return this._notifyList;
			}
			set
			{
				this._notifyList = value;
			}
			
		}
		
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// SUCCESS is the only 0. FAILURE_UNKNOWN here is 2, unlike the value in the buff reply.
		/// </summary>
		[Serializable, ProtoContract(Name="ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name="SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name="FAILURE_CONFIRM_ERROR", Value=1)]
			FAILURE_CONFIRM_ERROR = 1,
			[ProtoEnum(Name="FAILURE_UNKNOWN", Value=2)]
			FAILURE_UNKNOWN = 2
		}
	}
	
	[Serializable, ProtoContract(Name="Proto_GetMercenaryBonus")]
    public class Proto_GetMercenaryBonus : IExtensible
    {
        private IExtension extensionObject;
        public Proto_GetMercenaryBonus()
        {
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
	
	[Serializable, ProtoContract(Name="Proto_GetMercenaryBonusResult")]
	public class Proto_GetMercenaryBonusResult : IExtensible
	{
		private int _resultCode;
		private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
		private int _heart;

        private IExtension extensionObject;
		public Proto_GetMercenaryBonusResult()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="resultCode", DataFormat=DataFormat.ZigZag)]
		public int resultCode
		{
			get
			{
				return this._resultCode;
			}
			set
			{
				this._resultCode = value;
			}
		}
		
		[ProtoMember(2, Name="notifyList", DataFormat=DataFormat.Default, OverwriteList=true)]
		public List<NotifyInfo> notifyList
		{
			get
			{
				return this._notifyList;
			}
			set
			{
				this._notifyList = value;
			}
			
		}
		
		/// <summary>
		/// Optional with default 0, so a reply with heart 0 sends only fields 1 and 2.
		/// </summary>
		[DefaultValue(0), ProtoMember(3, IsRequired=false, Name="heart", DataFormat=DataFormat.ZigZag)]
		public int heart
		{
			get
			{
				return this._heart;
			}
			set
			{
				this._heart = value;
			}
		}
		
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Only two values are named. Because the property is an int, any other value in resultCode
		/// still deserialises.
		/// </summary>
		[Serializable, ProtoContract(Name="ResultCode")]
		public enum ResultCode
		{
			[ProtoEnum(Name="SUCCESS", Value=0)]
			SUCCESS = 0,
			[ProtoEnum(Name="FAILURE_UNKNOWN", Value=1)]
			FAILURE_UNKNOWN = 1
		}
	}
	
	/// <summary>
	/// Like the other requests here, this one has no fields, and its type alone identifies it.
	/// </summary>
	[Serializable, ProtoContract(Name="Proto_GetRewardOfDays")]
    public class Proto_GetRewardOfDays : IExtensible
    {
        private IExtension extensionObject;
        public Proto_GetRewardOfDays()
        {
        }

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
