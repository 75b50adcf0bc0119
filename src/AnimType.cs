/// <summary>
/// Declares two enums that differ only in case: AnimType lists seven motion styles such as bounce
/// and rotate, and animType lists eighteen effect names.
/// </summary>
public enum AnimType
    {
        ZOOMINOUT,
        UPDOWN,
        LEFTRIGHT,
        BOUNCE,
        ROTATE,
        LEFTRIGHTORUPDOWN,
        POPUPEFFECT
    }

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
