using PrideZa.Modules;
using PrideZa.ConnectionDataStore.Model;
using System.Diagnostics;

namespace PrideZa.Store.States
{
    /// <summary>
    /// Connection state
    /// </summary>
    [DebuggerDisplay("{Name} {IsConProjectChange}")]
    public class ConnectionState
    {
        /// <summary>
        /// Gets a value whether the connection has been changed
        /// </summary>
        public bool IsEdited { get; internal set; }

        /// <summary>
        /// gets the connection calculation status
        /// </summary>
        public CalculationStatus CalculationStatus { get; private set; }

        /// <summary>
        /// Gets the connection name
        /// </summary>
        public string Name => ProjItemConnectionData?.ConnectionRecord?.Name;

        /// <summary>
        /// Gets the connection ID
        /// </summary>
        public int Id => ProjItemConnectionData?.ConnectionRecord?.ConnectionPointId ?? -1;

        /// <summary>
        /// Gets the typology code
        /// </summary>
        public string TypologyCode => ProjItemConnectionData?.ConnectionRecord?.TypologyCode ?? null;

        /// <summary>
        /// Gets the typology code extended
        /// </summary>
        public string TypologyCodeEx => ProjItemConnectionData?.ConnectionRecord?.TypologyCodeExtended ?? null;

        /// <summary>
        /// Gets or sets a value whether the connection has been changed in the project
        /// </summary>
        public bool IsConProjectChange { get; set; }

        /// <summary>
        /// Gets an instance of <see cref="ProjItemConnectionData"/>
        /// </summary>
        public ProjItemConnectionData ProjItemConnectionData { get; set; }

        /// <summary>
        /// Gets the id of a connection group in <see cref="ConnectionsState.ConGroupStates"/>
        /// </summary>
        public int? ConGroupStateId { get; set; }

        public ConnectionState()
        {
            IsEdited = false;
            IsConProjectChange = false;
            ProjItemConnectionData = new ProjItemConnectionData();
        }

        public ConnectionState(ConnectionRecord connRecord)
        {
            IsEdited = false;
            IsConProjectChange = false;
            // The project item is built from the record, so ConnectionId follows the record's
            // ConId.
            ProjItemConnectionData = new ProjItemConnectionData(connRecord);

            // A record with results starts as calculated; otherwise the status keeps its default
            // value.
            if (connRecord.HasResults)
            {
                CalculationStatus = CalculationStatus.Calculated;
            }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public ConnectionState(ConnectionState source)
        {
            // A copy always starts not edited, but keeps the project change flag and shares the
            // project item data.
            CalculationStatus = source.CalculationStatus;
            IsEdited = false;
            IsConProjectChange = source.IsConProjectChange;
            ProjItemConnectionData = source.ProjItemConnectionData;
            ConGroupStateId = source.ConGroupStateId;
        }

        /// <summary>
        /// IsConProjectChange stays set once any edit happened; clearing the edit flag does not
        /// reset it.
        /// </summary>
        public void SetEdited(bool newVal)
        {
            IsEdited = newVal;
            IsConProjectChange = IsConProjectChange || IsEdited;
        }

        /// <summary>
        /// Returns a new state, so the edit flag is reset while the project change flag is kept.
        /// </summary>
        public ConnectionState WithCalculationStatus(CalculationStatus calculationStatus)
        {
            ConnectionState ret = new ConnectionState(this);
            ret.CalculationStatus = calculationStatus;
            return ret;
        }

        /// <summary>
        /// Returns this instance when there is nothing to clear; otherwise a copy with both flags
        /// false.
        /// </summary>
        internal ConnectionState GetNotDirtyState()
        {
            if (!IsConProjectChange)
                return this;

            ConnectionState state = new ConnectionState(this);
            state.IsEdited = false;
            state.IsConProjectChange = false;
            return state;
        }
    }
}
