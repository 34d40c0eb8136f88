/*
 * Declares schedule frequencies and the drive space manager's categories. A category has a name, a
 * colour, file extensions, and custom, visible and savable flags. The service holds the current
 * and default categories and takes callbacks for visual and category changes.
 */
using System.Collections.Generic;

namespace PelviMex.DataStore
{
   /// <summary>
   /// Values are numbered from 0 in declaration order, so Daily is 0 and ONCE_ON is 11; reordering
   /// changes the number of any value cast to int.
   /// </summary>
   public enum TaskFrequency
   {
      Daily,
      Weekly,
      Monthly,
      EveryThreeMonths,
      PersistentRetry,
      LastDayMonthly,
      Never,
      WEEKLY,
      MONTHLY,
      QUARTERLY,
      MONTHLY_LASTDAY,
      ONCE_ON
   }

   public interface ICategoryInfo
   {
      string Name {get; set;}
      PelviMex.View.Color    Color { get; set;}
      List<string>           Extensions { get; set;}
      bool IsCustom {get; set;}
      bool IsVisible {get; set;}
      bool IsSavable {get;}
   }

   public interface IDriveSpaceManagerInfo
   {
      List<ICategoryInfo>  Categories { get; set; }
      List<ICategoryInfo>  DefaultCategories { get; }
      void                 RegisterForVisualChange(ExecuteOperationDelegate onChanged);
      void                 UnregisterForVisualChange(ExecuteOperationDelegate onChanged);
      void                 RegisterForCategoryChange(ExecuteOperationDelegate onChanged);
      void                 UnregisterForCategoryChange(ExecuteOperationDelegate onChanged);
      string               GetLocalizedCategoryName(string name);
      string               GetCategoryNameKey(string name);
      bool                 CategoriesChanged(List<ICategoryInfo> categories);
   }
}
