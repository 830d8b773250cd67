/// <summary>
/// Button that, when clicked, asks SocialManager to show all leaderboards.
/// </summary>
public class ButtonLeaderboard : HJButton
{
	public override void OnClicked()
        {
            SocialManager.Instance.ShowAllLeaderboards();
        }
}
