/// <summary>
/// The gun handler that ScoreManager keeps a reference to. No script calls a member of it yet.
/// </summary>
public class GunHanddle
{
}
