/*
 * Groups the program's error types: an exception that can carry a numeric error code and a
 * SolverTaskError message alongside its text, plus an enum of named numeric error codes.
 */
namespace SolverM
{
    using Newtonsoft.Json;
    using System;

    internal class Errors
    {
        public Errors() {}

        public class BaseException : Exception
        {
            // SolverM error data
            // {
            public string message_error { get; private set; }
            public SolverTaskError solver_task_error { get; private set; } = null;
            public int number_error { get; private set; } = -1;
            // }
            public BaseException() : base() { }
            public BaseException(string message) : base(message) { }

            /// <summary>
            /// Only this constructor fills number_error and solver_task_error; the other
            /// constructors leave them at -1 and null, so -1 in number_error shows that no code
            /// came with the exception.
            /// </summary>
            public BaseException(int number_error,
                                 SolverTaskError solver_task_error,
                                 string message)
                                    : base(message)
            {
                this.number_error = number_error;
                this.solver_task_error = solver_task_error;
            }

            public BaseException(string message, Exception inner) : base(message, inner) { }
        }

        /// <summary>
        /// The values are fixed integers that are not sequential, so casting an arbitrary int to
        /// this enum can produce an unnamed value.
        /// </summary>
        public enum error_numbers {
            error_task = 1327,
            error_dependency_on_another_task = 190,
            error_dependency_on_another_internal_task = 191,

            temperature_out_range_on_1D_elements = 10600,
            temperature_out_range_on_2D_elements = 10601,
            temperature_out_range_on_3D_elements = 10602,
            stiffness_matrix_is_not_positive_definite = 10400,
            line_is_not_part_FEM_and_have_physical_properties = 10401,
            surface_missing_in_mesh = 10402,
            nodal_deformation_in_node_incorrect_nodal_support = 10023,
            line_displacement_on_node_incorrect_line_support = 10024,
        };
    }
}
