/// <summary>
/// Declares no members, so it behaves as IF_ButtonColor1x1 under a separate component type.
/// </summary>
public class SpecialButton : IF_ButtonColor1x1
{
}
