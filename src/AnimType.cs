/// <summary>
/// This is a different type from animType, since C# names that differ only by case are distinct.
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
