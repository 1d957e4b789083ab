using SerializableClass;

using ProtoBuf;

namespace SerializableClass
{
    /// <summary>
    /// grouped total user data
    /// </summary>
	[ProtoContract]
    public class UserSaveData
    {
        /// <summary>
        /// user data version (1:init 2:unlockinfo 3:storedstartitem )
        /// </summary>
		[ProtoMember(1)]
        public int VersionIdentifier = 0;
        /// <summary>
        /// player info
        /// </summary>
		[ProtoMember(2)]
        public UserPlayerData Player;
        /// <summary>
        /// character info
        /// </summary>
		[ProtoMember(3)]
        public UserCharacterData Character;
        /// <summary>
        /// mission info
        /// </summary>
		[ProtoMember(4)]
        public UserMissionData Mission;
        /// <summary>
        /// preference info
        /// </summary>
		[ProtoMember(5)]
        public UserPreferenceData Preference;
    }
}
