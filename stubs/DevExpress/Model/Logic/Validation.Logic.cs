// Stands in for the framework's rule-property logic classes of DevExpress.ExpressApp.Validation: rule names and the hooks run before a rule setting is stored.
using System;
using DevExpress.Persistent.Validation;
using static DevExpress.ExpressApp.Model.Core.ModelLogicHelper;

namespace DevExpress.ExpressApp.Validation {
    public static class RuleBasePropertiesLogic {
        // A rule is named by its id.
        public static string Get_Name(IRuleBaseProperties rule) { return Node(rule).Id; }
        // The hooks below run before the setting is stored; a rule needs nothing else done then.
        public static void BeforeSet_TargetType(IRuleBaseProperties rule, Type value) { }
    }
    public static class RuleCollectionPropertyPropertiesLogic {
        public static void BeforeSet_TargetCollectionPropertyName(IRuleCollectionPropertyProperties rule, string value) { }
    }
    public static class RulePropertyValuePropertiesLogic {
        public static void BeforeSet_TargetPropertyName(IRulePropertyValueProperties rule, string value) { }
    }
    public static class RuleRangePropertiesLogic {
        public static void BeforeSet_MaximumValueExpression(IModelRuleRange rule, string value) { }
        public static void BeforeSet_MinimumValueExpression(IModelRuleRange rule, string value) { }
    }
    public static class RuleValueComparisonPropertiesLogic {
        public static void BeforeSet_RightOperandExpression(IRuleValueComparisonProperties rule, string value) { }
    }
    public class RuleObjectExistsPropertiesLogic {
        public RuleObjectExistsPropertiesLogic() { }
        public static Type Get_LooksFor(IModelRuleObjectExists rule) { throw new NotImplementedException(); }
    }
}
