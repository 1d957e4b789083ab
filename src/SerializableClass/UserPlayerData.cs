using System.ComponentModel;
using ProtoBuf;

namespace SerializableClass
{
	/// <summary>
	/// player user information
	/// </summary>
	[ProtoContract]
	public class UserPlayerData
	{
		/// <summary>
		/// tongue currency. type = ( gem & gold )
		/// </summary>
		[ProtoMember(1)]
		public CurrencyTypeMapInt Currency;

		/// <summary>
		/// character character name tag count
		/// </summary>
		[ProtoMember(2)]
		public int NameTagCount;

		/// <summary>
		/// seleted character ID (if deleted, change it with highest unlocked character)
		/// </summary>
		[ProtoMember(3)]
		public string SelectedCharID;

		/// <summary>
		/// play tick
		/// </summary>
		[ProtoMember(4)]
		public long TimeRelative;

		/// <summary>
		/// play time special
		/// </summary>
		[ProtoMember(5)]
		public AttributeMapString TimeRelativeAttribute;

		/// <summary>
		/// already played tutorial
		/// </summary>
		[ProtoMember(6)]
		public bool TutorialCompleted;
		/// <summary>
		/// own score
		/// </summary>
		[ProtoMember(7)]
		public int HighScore;
		/// <summary>
		/// own meter
		/// </summary>
		[ProtoMember(8)]
		public int HighMeters;
        /// <summary>
        /// google play game id
        /// </summary>
		[ProtoMember(9)]
		public string GPGSID;

        /// <summary>
        /// total game play time
        /// </summary>
		[ProtoMember(10)]
		public double PlayedTimeSpanTotalMilliseconds;

        /// <summary>
        /// stored start items with game types
        /// </summary>
		[ProtoMember(11)]
		public StoredStartItemTypeMapBool StoredStartItemsWithGameTypes;

        /// <summary>
        /// stored chain race win count
        /// </summary>
        [ProtoMember(12)]
        public int MultiraceWin = 0;

        /// <summary>
        /// stored chain race lose count
        /// </summary>
        [ProtoMember(13)]
        public int MultiraceLose = 0;

        /// <summary>
        /// stored times of first start video
        /// </summary>
        [ProtoMember(14)]
        public int TempTotalPlayTimes = 0;

        /// <summary>
        /// Last access up date received? 
        /// </summary>
        [ProtoMember(15)]
        public bool WelcomeUpdateReward;

        /// <summary>
        /// Wether an agreements indicator. 
        /// </summary>
        [ProtoMember(16)]
        public bool CheckAgreement;

        /// <summary>
        /// Have you receive first Facebook reward? 
        /// </summary>
        [ProtoMember(17, IsRequired = false)]
        public bool FBFirstLoginReward = false;

        /// <summary>
        /// 10 minute pass until name tag view and AD view available.
        /// </summary>
        [ProtoMember(18, IsRequired = false)]
        [DefaultValue(-1L)]
        public long NametagViewADTimeTick = -1;

	}
}
