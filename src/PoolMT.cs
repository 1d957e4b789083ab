using System;

/// <summary>
/// Pooling 적용 용 인터페이스
/// </summary>
public interface PoolMT
{
	/// <summary>
	/// 투사체가 disposing 될때.
	/// </summary>
	event Action<PoolMT> OnDisposing;

	/// <summary>
	/// 풀 오브젝트가 소환될 때 톨러와에 의해 작동.
	/// </summary>
	void ResetPoolObject(params object[] args);

	/// <summary>
	/// 게임 오브젝트가 disable 될 때 사용
	/// </summary>
    void Dispose();
}
