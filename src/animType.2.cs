/// <summary>
/// The lowercase name makes this a separate type from AnimType.
/// </summary>
public enum animType
{ 
		GLOBALDESTROY,
		NOMOREMOVES,
		ARROWH,
		ARROWV,
		ARROWVH,
		ARROWTX,
		STAR,
		RAINBOW,
		BOMB,
		ARROWTRBL,
		ARROWTLBR,
		ROCKHIT,
		LOCKHIT,
		ICEHIT,
		SHADEHIT,
		CONVERTSPEC,
		TREASURECOLLECTED,
		FINDKEY
}
