/*
 * Holds the two fields that every result message in these files also declares as fields 1 and 2.
 * Because those tags match, any of those result payloads can be read as this type, and
 * protobuf-net keeps their other fields in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace net.fenreto.dreamc.proto
{
	[Serializable, ProtoContract(Name="Base_Result")]
	public class Base_Result : IExtensible
	{
        private int _resultCode;
        private List<NotifyInfo> _notifyList = new List<NotifyInfo>();
        private IExtension extensionObject;
		
		public Base_Result()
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
		
	}
}
