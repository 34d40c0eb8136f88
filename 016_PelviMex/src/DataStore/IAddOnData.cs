/*
 * Declares persisted data for each add-on: string values by key, new and dismissed flags with
 * change events, a remind-me-later delay as a TimeSpan, and the received date.
 */
using System;

namespace PelviMex.DataStore
{
   public interface IAddOnData
   {
      string GetValue(string key);
      void   WriteValue(string key, string value);
      void   RemoveKey(string key);

      bool IsNew { get; set; }
      bool IsDismissed { get; set; }
      bool IsRemindMeLater { get; }
      void RemindMeLater(TimeSpan timeSpan);
      DateTime ReceivedDate { get; }

      event ExecuteOperationDelegate IsNewChanged;
      event ExecuteOperationDelegate IsDismissedChanged;
   }
}
