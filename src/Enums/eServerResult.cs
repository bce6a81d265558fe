namespace Common
{
    /// <summary>
    /// Battle result codes sent to the server (the stop window sends 2 for a loss).
    /// </summary>
    public enum eServerResult
    {
        SR_LOSE = 2,
    }
}
