/*
 * Lets an object expose several text descriptions, each tagged with a type that says whether its
 * text is localized.
 */
using System.Collections.Generic;

namespace PelviMex
{
    public interface IDescribed
    {
        IEnumerable<IDescription> Descriptions { get; }
    }

    public interface IDescription
    {
        IDescriptionType Type { get; }
        string Text { get; }

    }

    public interface IDescriptionType
    {
        bool IsLocalized { get; }
    }
}
