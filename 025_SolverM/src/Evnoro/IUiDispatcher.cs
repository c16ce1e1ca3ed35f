namespace SolverM.Evnoro
{
    /// <summary>Runs work on the window's thread (the Avalonia build posts it to its dispatcher).</summary>
    public interface IUiDispatcher
    {
        void Post(System.Action action);
    }

    /// <summary>One point of a graph series: the step and the value.</summary>
    public struct GraphPoint
    {
        public int X { get; set; }
        public float Y { get; set; }
    }
}
