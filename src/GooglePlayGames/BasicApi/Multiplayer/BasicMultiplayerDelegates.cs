//// <summary>
//// Defines Delegates used by the BasicApi.Multiplayer component.
//// </summary>

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate used to implement the callback for a match that has changed
    /// out from under the user (e.g. another user has taken their turn).
    /// </summary>
    /// <param name="match">Match.</param>
    /// <param name="shouldAutoLaunch">If set to <c>true</c> should auto launch.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
