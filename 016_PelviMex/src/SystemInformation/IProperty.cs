/*
 * Declares an identified, labelled property with a value, child properties and a description.
 */
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
   public interface IProperty : IProcessUniqueIdentification, ILabeled
   {
      IValue Value { get; }
      IEnumerable<IProperty> ChildProperties { get; }

      string Description { get; }
   }
}
