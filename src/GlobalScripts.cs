/// <summary>
/// Two static flags shared between scripts, false until set.
/// </summary>
public class GlobalScripts
{
    public static bool checkfail;
    public static bool checksucccess;
}
