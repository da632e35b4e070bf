namespace zenmetor.Telbeto
{
    /// <summary>
    /// Single access point for the shared Telbeto instance.
    /// </summary>
    public interface TelbetoFactory
    {
        Telbeto Telbeto { get; }
    }

}; //namespace zenmetor.Telbeto
