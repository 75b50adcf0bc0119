/// <summary>
/// Declares four named effect kinds, including a jelly effect and a heartbeat.
/// </summary>
public enum EffectType
	{
		XYINVERSE,
		XYPROPORTION,
		JELLYEFFECT,
		HEARTBEAT

	}
