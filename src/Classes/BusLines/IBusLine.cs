namespace RAGE_Transportation.Classes.BusLines
{
    /// <summary>
    /// Lifecycle of one run of a bus line.
    /// </summary>
    public interface IBusLine
    {
        void Start();
        string GetName();
        void Cancel();
        /// <summary>
        /// Set both by finishing the route and by cancelling it.
        /// </summary>
        bool Completed { get; }
    }
}
