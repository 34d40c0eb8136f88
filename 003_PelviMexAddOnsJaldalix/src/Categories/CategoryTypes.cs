namespace PelviMex.AddOns.Categories
{
    // The marker types of the Jaldalix logical categories: add-ons and view categories name LogicalCategory<marker>.
    public class HealthCategoryType { }
    public class SecurityCategoryType { }
    public class DiagnosticsCategoryType { }
    public class InformationCategoryType { }
    public class AccessoriesCategoryType { }
    public class ValueCategoryType { }
    public class SupportCategoryType { }
    public class WelcomeCategoryType { }
    public class CriticalAlertCategoryType { }
    public class NonCriticalAlertCategoryType { }
}
