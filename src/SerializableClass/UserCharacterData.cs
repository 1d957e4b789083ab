using ProtoBuf;


namespace SerializableClass
{
	///<summary>
	/// Character & Custom Ability Upgrade Class
	///</summary>
	[ProtoContract]
	public class UserCharacterData
	{
		/// <summary>
		/// character parameters(params = ( characterID & characterVariationID ) )
		/// </summary>
		[ProtoMember(1)]
		public PlayerParameterTypeMapIntArr ParamLevels;
		/// <summary>
		/// locked(not locked)-status dictionary check ( only true are unlocked characters )
		/// </summary>
		[ProtoMember(2)]
		public AttributeMapBool Unlocks;

		/// <summary>
		/// unlock parameter information
		/// </summary>
		[ProtoMember(3)]
		public AttributeMapString UnlockInfos;
		/// <summary>
		/// character already own marker
		/// </summary>
		[ProtoMember(4)]
		public AttributeMapString Business;
		/// <summary>
		/// own tokens
		/// </summary>
		[ProtoMember(5)]
		public AttributeMapInt OwnedTokens;
	}
}
