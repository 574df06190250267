/// <summary>
/// Holds one static level count, which is zero until assigned.
/// </summary>
public class StaticVariables
{
    public static int MaxLevels;
}
