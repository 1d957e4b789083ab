using ProtoBuf;

namespace SerializableClass
{
	/// <summary>
	/// preference user information
	/// </summary>
	[ProtoContract]
	public class UserPreferenceData
	{
		/// <summary>
		/// locale index
		/// </summary>
		[ProtoMember(1)]
		public int LocaleIndex;
		/// <summary>
		/// BGM on / off
		/// </summary>
		[ProtoMember(2)]
		public bool MusicOn;
		/// <summary>
		/// Sound on / off
		/// </summary>
		[ProtoMember(3)]
		public bool SoundOn;
	}
}
