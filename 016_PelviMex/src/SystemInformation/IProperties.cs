/*
 * Declares typed property lookup by name; the nullable bool and int getters can return null.
 */
namespace PelviMex.SystemInformation
{
   public interface IProperties
   {
      bool ContainsProperty(string propertyName);
      bool? GetBoolValue(string propertyName);
      int? GetIntValue(string propertyName);
      string GetStringValue(string propertyName);
      IValue GetValue(string propertyName);
   }
}
