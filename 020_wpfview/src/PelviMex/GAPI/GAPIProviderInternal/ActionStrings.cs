using PelviMex.Actions;

namespace PelviMex.GAPI.GAPIProviderInternal
{
    /// <summary>
    /// An action as text: its type, then the constructor parameters it gives as strings (where it gives them).
    /// </summary>
    public class ActionStrings
    {
        private readonly IAction _action;

        public ActionStrings(IAction action)
        {
            _action = action;
        }

        public override string ToString()
        {
            var parameters = _action as IActionConstructorParametersAsStrings;
            return parameters == null ? _action.GetType().Name : _action.GetType().Name + ":" + parameters.Partial;
        }
    }
}
