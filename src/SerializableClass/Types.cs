using ProtoBuf;

namespace SerializableClass
{
    /// <summary>
    /// 플레이어 파라미터 타입
    /// </summary>
    [ProtoContract]
    public enum PlayerParameterType
    {
        /// <summary>
        /// 초반 피버 게이지 확보량
        /// </summary>
        StartFeverRatio = 0,
        /// <summary>
        /// 피버 시간
        /// </summary>
        DurFever,
        /// <summary>
        /// 자석 시간
        /// </summary>
        DurMagnet,
        /// <summary>
        /// The values of unlisted members follow implicitly from their order. Insert new members
        /// only at the end so saved values keep their meaning.
        /// </summary>
        DurDouble,
        DurScoreBonus,
        DurGoldBonus
    }
    /// <summary>
	/// any user's data inventory which can be dropped or bought from the game with real or tongue currency
	/// </summary>
	[ProtoContract]
    public enum CurrencyType
    {
        /// <summary>
        /// Saved currency keys are these integers, so do not reorder or renumber.
        /// </summary>
        Gem = 0,//캔디
        Gold,//젤리

    }
    public enum EncryptoINT
    { 
        /// <summary>
        /// This is the XOR key that CurrencyTypeMapInt applies. Changing it makes existing saved
        /// currency amounts decode wrongly.
        /// </summary>
        Key = 1014888381, //고차식 상수. 해킹방지
    }
}
