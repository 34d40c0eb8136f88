/*
 * Holds a value and raises OnStateChanged after each assignment that actually changes it.
 */
namespace PelviMex
{
    /// <summary>A state that tells its listeners when it changes.</summary>
    public class StateMachine<T> : IStateMachine<T>
    {
        private T _state;

        public event ExecuteOperationDelegate OnStateChanged;

        public T State
        {
            get { return _state; }
            set
            {
                // Assigning an equal value, or null over null, raises nothing.
                if (Equals(_state, value))
                {
                    return;
                }
                _state = value;
                // The local copy keeps a concurrent unsubscribe from nulling the event between
                // check and call.
                ExecuteOperationDelegate handlers = OnStateChanged;
                if (handlers != null)
                {
                    handlers();
                }
            }
        }
    }
}
