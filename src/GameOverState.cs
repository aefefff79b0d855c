/// <summary>
/// How a level ended, handed to GamePlayManager.GameOver.
/// </summary>
public enum GameOverState
{
    Success,
    Fail
}
