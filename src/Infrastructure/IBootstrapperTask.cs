namespace Gambling.Infrastructure
{
    /// <summary>
    /// Defines a class that represent a task to run in the bootstrap process
    /// </summary>
    public interface IBootstrapperTask
    {
        /// <summary>
        /// Runs one step of application start-up.
        /// </summary>
        void Execute();
    }
}
