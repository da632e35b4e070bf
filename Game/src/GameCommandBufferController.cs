using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// Game Command Buffer Controller
/// </summary>
public class GameCommandBufferController : gtCommandBufferController
{

    #region Virtual

    /// <summary>
    /// Handles the command.
    /// </summary>
    /// <returns><c>true</c>, if command was handled, <c>false</c> otherwise.</returns>
    /// <param name="cmd">Cmd.</param>
    public override bool HandleCommand(gtCommand cmd)
    {
        // Every command is reported as handled, whatever its type or content.
        return true;
    }
    #endregion
}
