/*
 * Creates view objects by reflection from a separate view assembly, which is loaded once from the
 * startup folder and then cached. GetHomePage and GetHeader hand a type name to LoadType. LoadType
 * resolves the name through GetType and calls the public parameterless constructor, yielding null
 * if either is missing. ShouldClose gets a controller instance from a static Get property and
 * calls its ShouldClose, logging and returning false when a piece is not found.
 */
using System;
using System.IO;
using System.Reflection;

using meldanix.interfaces;

namespace wpfview.views.helpers {
  /// <summary>
  /// Help To Interoperate With the Content.View assembly.
  /// </summary>
  class CatInterop {
    private static readonly MeldanixLog Log = MeldanixLog.GetLogger(typeof(CatInterop));

    private static readonly object sync = new object();
    private static readonly string ViewAssemblyFile = Path.Combine(System.Windows.Forms.Application.StartupPath,
      "PelviMex.Content.View.dll");

    /// <summary>
    /// Stays null until the first read of ViewAssembly.
    /// </summary>
    private static Assembly _viewAssembly;

    private static Assembly ViewAssembly {
      get {
        // The lock keeps two threads from both calling LoadFrom; after the first load the cached
        // assembly is returned.
        lock (sync) return _viewAssembly ?? (_viewAssembly = System.Reflection.Assembly.LoadFrom(ViewAssemblyFile));
      }
    }

    public static object GetHomePage() {
      return LoadType("PelviMex.Content.View.pages.HomePage");
    }

    public static System.Windows.FrameworkElement GetHeader() {
      return LoadType("PelviMex.Content.View.headers.MenuHeader") as System.Windows.FrameworkElement;
    }

    private static object LoadType(string typeName) {
      var type = GetType(typeName);
      if (type == null) {
        return null;
      }
      // Type.EmptyTypes matches only a public parameterless constructor.
      var ctor = type.GetConstructor(Type.EmptyTypes);
      return ctor == null ? null : ctor.Invoke(null);
    }

    private static Type GetType(string typeName) {
      var variant = meldanix.controllers.MainController.Instance.Core.Configuration.Variant;
      if (Log.IsDebugEnabled) {
        Log.Debug("Attempting to load " + typeName + ". Variant: " + variant + " PageStyle: " +
                  meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.StringValue);
      }
      return ViewAssembly.GetType(typeName);
    }

    /// <summary>
    /// Return true if the AddOnController.ShouldClose returns true, else fail to load the AddOnController and assume false.
    /// </summary>
    public static bool ShouldClose() {
      var ctrlType = GetType("PelviMex.Content.View.controllers.AddOnController");
      if (ctrlType == null) {
        Log.Error("Failed to get the AddOnController Type");
        return false;
      }
      // Get must be a static property, because its getter is invoked below with a null target.
      var getter = ctrlType.GetProperty("Get");
      if (getter == null) {
        Log.Error("Failed to get the AddOnController.Get Property");
        return false;
      }
      var ctrl = getter.GetGetMethod().Invoke(null, null);
      var method = ctrlType.GetMethod("ShouldClose");
      if (ctrl == null || method == null) {
        Log.Error("Failed to get the AddOnController.ShouldClose Method");
        return false;
      }
      return (bool) method.Invoke(ctrl, null);
    }
  }
}
