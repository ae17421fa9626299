/*
 * Supplies a layout group's caption as its Id, read through IModelViewLayoutElement.
 */
using DevExpress.ExpressApp.Model;

namespace Ixlatro.Calculation.Module {
    public class LayoutGroupLogic {
        public LayoutGroupLogic() {
        }
        public static string Get_Caption(IModelLayoutGroup layoutGroup) {
            return ((IModelViewLayoutElement)layoutGroup).Id;
        }
    }
}
