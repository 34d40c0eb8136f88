/*
 * Lets a page report the name of its script.
 */
namespace PelviMex
{
    public interface IScriptPage
    {
        string GetScriptName();
    }
}
