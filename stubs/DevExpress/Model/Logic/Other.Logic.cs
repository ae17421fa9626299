// Stands in for the framework's model logic classes of the appearance, file-attachment and scheduler modules.
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.ConditionalAppearance {
    // A rule's defaults come from the [Appearance] attribute or method it was made from, which the model does not hold.
    public static class ModelAppearanceRuleLogic {
        public static string Get_AppearanceItemType(IModelAppearanceRule rule) { throw new NotImplementedException(); }
        public static string Get_Context(IModelAppearanceRule rule) { throw new NotImplementedException(); }
        public static Type Get_DeclaringType(IModelAppearanceRule rule) { throw new NotImplementedException(); }
        public static IEnumerable<string> Get_MethodNames(IModelAppearanceRule rule) { throw new NotImplementedException(); }
    }
}

namespace DevExpress.ExpressApp.FileAttachments.Win {
    public static class ModelOptionsFileAttachmentLogic {
        public static string Get_DefaultDirectory() { throw new NotImplementedException(); }
    }
}

namespace DevExpress.ExpressApp.Scheduler {
    public static class ResourceClassDomainLogic {
        public static IModelClass Get_ResourceClass(IModelListViewScheduler view) { throw new NotImplementedException(); }
        public static IModelList<IModelClass> Get_ResourceClasses(IModelListViewScheduler view) { throw new NotImplementedException(); }
    }
}
