/*
 * Finds add-on information by identifier, typed as the IAddOnInformation subtype the caller asks
 * for.
 */
namespace PelviMex
{
    public interface IAddOnInformations
    {
        I FindById<I>(IProcessUniqueIdentification puid) where I : IAddOnInformation;
    }
}
