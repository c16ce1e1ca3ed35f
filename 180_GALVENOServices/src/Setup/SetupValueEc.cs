namespace GALVENO.Services.Setup
{
    /// <summary>
    /// One value of a calculation setup, kept in the setup's table at its index, with a note
    /// (the clause it comes from).
    /// </summary>
    public abstract class SetupValueBase
    {
        protected SetupValueBase(int index)
        {
            this.Index = index;
        }

        /// <summary>
        /// The slot of the setup's table the value stands in.
        /// </summary>
        public int Index { get; }

        public string Note { get; private set; }

        public void SetNote(string note)
        {
            this.Note = note;
        }
    }

    /// <summary>
    /// A setup value of EN 1992, read by the national annex calculators.
    /// </summary>
    public abstract class SetupValueBaseEc : SetupValueBase
    {
        protected SetupValueBaseEc(int index) : base(index)
        {
        }

        /// <summary>
        /// The value as it is kept (boxed).
        /// </summary>
        public abstract object Value { get; }

        /// <summary>
        /// The kept value as the national annex calculators read it: of type T (boxed); a value of
        /// another type throws InvalidCastException.
        /// </summary>
        public object AsNad<T>()
        {
            return (T)this.Value;
        }
    }

    /// <summary>
    /// A setup value of EN 1992 of type T.
    /// </summary>
    public class SetupValueEc<T> : SetupValueBaseEc
    {
        public SetupValueEc(int index, T value) : base(index)
        {
            this.TypedValue = value;
        }

        public T TypedValue { get; set; }

        public override object Value => this.TypedValue;
    }
}
