/// <summary>
/// The shared environment that AS_SniperKit.Environment refers to. No script calls a member of it yet.
/// </summary>
public class AS_Environment
{
}
