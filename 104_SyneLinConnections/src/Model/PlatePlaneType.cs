namespace SyneLin.Connections.Model
    {
        /// <summary>
        /// Plate surfaces ordered lower, middle, upper; adding or subtracting one moves to the next
        /// surface, so values 1 to 3 must stay consecutive.
        /// </summary>
        public enum PlatePlaneType
        {
            /// <summary>
            /// Order is important as we increment and decrement!
            /// </summary>
            LowerPlane = 1, 

            /// <summary>
            /// Order is important as we increment and decrement!
            /// </summary>
            MiddlePlane = 2, 

            /// <summary>
            /// Order is important as we increment and decrement!
            /// </summary>
            UpperPlane = 3
        }
    }
