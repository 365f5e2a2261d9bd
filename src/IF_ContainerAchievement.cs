/// <summary>
/// Inherits all press handling from IF_Container and declares no members of its own.
/// </summary>
public class IF_ContainerAchievement : IF_Container
{
}
