using System.Collections.Generic;
using ProtoBuf;

namespace SerializableClass
{
	/// <summary>
	/// Game mission data. saved mission datas(goal value, completed, rewarded)
	/// </summary>
	[ProtoContract]
	public class UserMissionData
	{
		/// <summary>
		/// goal value (each mission objects)
		/// </summary>
		[ProtoMember(1)]
		public AttributeMapString GoalValues;
		/// <summary>
		/// completed
		/// </summary>
		[ProtoMember(2)]
		public AttributeMapBool Completed;
		/// <summary>
		/// rewarded
		/// </summary>
		[ProtoMember(3)]
		public AttributeMapBool Rewarded;
		/// <summary>
		/// daily mission identifier
		/// </summary>
		[ProtoMember(4)]
		public long DailyCheckTick;
		/// <summary>
		/// Tag 5 identifies this list in saved data, as every ProtoMember number does. Renumbering
		/// or reusing a tag would make existing saves load into the wrong field or be dropped.
		/// </summary>
		[ProtoMember(5)]
		public List<string> DailyRandomLimits;

		/// <summary>
		/// collectable goal data
		/// </summary>
		[ProtoMember(6)]
		public AttributeMapInt CollectableGolals;
	}
}
