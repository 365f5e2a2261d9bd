/// <summary>
/// Adds no members, so it behaves as IF_ButtonColor1x1.
/// </summary>
public class IF_ButtonColor3x1 : IF_ButtonColor1x1
{
}
