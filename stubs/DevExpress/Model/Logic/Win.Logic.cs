// Stands in for the framework's WinForms model logic classes of DevExpress.ExpressApp.Win.SystemModule: layout, skin and printing defaults.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using static DevExpress.ExpressApp.Model.Core.ModelLogicHelper;

namespace DevExpress.ExpressApp.Win.SystemModule {
    // Skins and palettes are those installed with the WinForms controls at run time, not held by the model.
    public static class ModelApplicationOptionsSkinPaletteLogic {
        /// <summary>
        /// Throws NotImplementedException, unlike the framework, which lists the installed
        /// palettes.
        /// </summary>
        public static List<string> Get_Palettes(IModelApplicationOptionsPalette options) { throw new NotImplementedException(); }
    }
    public static class ModelApplicationOptionsSkinSelectorLogic {
        /// <summary>
        /// Both throw NotImplementedException, unlike the framework, which returns the current skin
        /// name and the installed skin names.
        /// </summary>
        public static string Get_Skin(IModelApplicationOptionsSkin options) { throw new NotImplementedException(); }
        public static List<string> Get_Skins(IModelApplicationOptionsSkin options) { throw new NotImplementedException(); }
    }

    // The hooks run before the option is stored; nothing else needs doing then.
    public class ModelOptionsTabbedMdiLayoutDomainLogic {
        public ModelOptionsTabbedMdiLayoutDomainLogic() { }
        public static void BeforeSet_RestoreTabbedMdiLayout(IModelOptionsTabbedMdiLayout options, bool value) { }
    }
    public static class ModelOptionsWinForSkin {
        public static void BeforeSet_FormStyle(IModelOptionsWin options, RibbonFormStyle value) { }
    }

    public static class ModelPrintingSettingsDomainLogic {
        // The page margins System.Drawing gives a new page.
        public static Margins Get_Margins() { return new Margins(); }
    }

    // A layout group or item takes its style and text alignment from the view around it, and a view its layout
    // settings from the application's Options/LayoutManagerOptions.
    public static class ModelWinLayoutGroupLogic {
        public static GroupStyle Get_GroupStyle(IModelWinLayoutGroup group) { return FromView<IModelWinLayoutManagerOptions, GroupStyle>(group, "GroupStyle"); }
        public static TextAlignModeGroup Get_TextAlignMode(IModelWinLayoutGroup group) { return FromView<IModelWinLayoutManagerDetailViewOptions, TextAlignModeGroup>(group, "TextAlignModeGroup"); }

        internal static T FromView<TView, T>(object element, string name) where TView : class {
            ModelNode node = Node(element);
            ModelNode source = (ModelNode)(object)FindAncestor<TView>(node) ?? (ModelNode)GetApplicationLayoutOptions(node);
            return source.GetValue<T>(name);
        }
    }
    public static class WinLayoutItemLogic {
        public static TextAlignModeItem Get_TextAlignMode(IModelWinLayoutItem item) { return ModelWinLayoutGroupLogic.FromView<IModelWinLayoutManagerDetailViewOptions, TextAlignModeItem>(item, "TextAlignModeItem"); }
    }
    public static class WinLayoutManagerDetailViewOptionsLogic {
        public static bool Get_CustomizationEnabled(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<bool>(view, "CustomizationEnabled"); }
        public static int Get_InvisibleGroupVerticalDistance(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<int>(view, "InvisibleGroupVerticalDistance"); }
        public static int Get_ItemToBorderHorizontalDistance(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<int>(view, "ItemToBorderHorizontalDistance"); }
        public static int Get_ItemToBorderVerticalDistance(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<int>(view, "ItemToBorderVerticalDistance"); }
        public static int Get_ItemToItemHorizontalDistance(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<int>(view, "ItemToItemHorizontalDistance"); }
        public static int Get_ItemToItemVerticalDistance(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<int>(view, "ItemToItemVerticalDistance"); }
        public static int Get_ItemToTabBorderDistance(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<int>(view, "ItemToTabBorderDistance"); }
        public static TextAlignModeGroup Get_TextAlignModeGroup(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<TextAlignModeGroup>(view, "TextAlignModeGroup"); }
        public static TextAlignModeItem Get_TextAlignModeItem(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<TextAlignModeItem>(view, "TextAlignModeItem"); }
        public static int Get_TextToControlDistance(IModelWinLayoutManagerDetailViewOptions view) { return FromOptions<int>(view, "TextToControlDistance"); }

        static T FromOptions<T>(IModelWinLayoutManagerDetailViewOptions view, string name) { return ((ModelNode)GetApplicationLayoutOptions(Node(view))).GetValue<T>(name); }
    }
}
