/// <summary>
/// What the death paper is shown with; the level's death needs no settings.
/// </summary>
public class UIDeathParameter
{
}
