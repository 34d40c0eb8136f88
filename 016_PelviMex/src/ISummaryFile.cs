/*
 * Writes a summary from add-on providers mapped to strings; ISummaryLabeled supplies a summary
 * label.
 */
using System.Collections.Generic;

namespace PelviMex
{
    public interface ISummaryFile
    {
        void Write(Dictionary<ITypeProvider, string> addOns);
    }

    public interface ISummaryLabeled
    {
        string SummaryLabel { get;}
    }

}
