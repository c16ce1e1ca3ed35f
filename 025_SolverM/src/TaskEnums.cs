namespace SolverM
{
    /// <summary>Kinds of tasks the manager runs.</summary>
    public enum e_task
    {
        Analysis,
        Mesh,
        CuttingPattern,
        Section,
        Clean,
        Discontinuity,
        TransMatrices,
        NodalConstraints,
        CurveFitting,
        GeotechnicalSurfaces
    }

    /// <summary>State of a task as the progress window and the caller see it.</summary>
    public enum e_task_public_status
    {
        Waiting,
        Started,
        Calculation,
        Done,
        Error
    }

    /// <summary>
    /// State of the task list: tasks are ready to start, or the run waits (for running tasks,
    /// or for input that may still come), or everything is done.
    /// </summary>
    public enum e_task_processing
    {
        Ready,
        Wait,
        Done
    }

    /// <summary>Steps of a task, reported to the caller when the task starts (their names go on the wire).</summary>
    public enum e_task_operation
    {
        INPUT_PROCESS,
        MESH_GENERATION,
        ASSEMBLE,
        SOLVE,
        OUTPUT_INTERNAL_FORCES
    }

    /// <summary>Parts of the solver a calculation runs one after another (each a call of the solver with its -spec).</summary>
    public enum SolverParts
    {
        Nepr,
        Nexx,
        Sprut,
        Newmark,
        FemDynam,
        Soilin,
        Pasternak
    }
}
