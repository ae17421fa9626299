/*
 * Represents one band of a banded list layout as a model node whose properties are read and
 * written by name through the inherited GetValue and SetValue. Caption and Bands also have
 * calculator methods that hand the work to domain logic classes. Static wrappers take an untyped
 * ModelNode, cast it to this class, and return the computed value as object. The factory builds
 * instances from node info and an id, and the explicit IModelLayoutElement.Id passes through to
 * the base node Id.
 */
using DevExpress.ExpressApp.Model.Core;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Model
{
    public class ModelBand : ModelNode, IModelBandWin
    {
        public ModelBand(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
        [System.ComponentModel.Localizable(true)]
        [Description("Specifies the band caption.")]
        public string Caption {
            get { return GetValue<string>("Caption"); }
            set { SetValue<string>("Caption", value); }
        }
        public IModelBand OwnerBand
        {
            get { return GetValue<IModelBand>("OwnerBand");  }
            set { SetValue<IModelBand>("OwnerBand", value); }
        }
        /// <summary>
        /// Bands has no setter, so the list is only read from the node store; GetBandsCalculator
        /// computes it through the banded layout item domain logic instead.
        /// </summary>
        public IModelList<IModelBand> Bands
        {
            get { return GetValue<IModelList<IModelBand>>("Bands"); }
        }
        [DefaultValue(true)]
        [Category("Макет")]
        [Description("Specifies whether or not a Band Header should be automatically stretched to fill the empty space below it.")]
        public bool AutoFillDown
        {
            get { return GetValue<bool>("AutoFillDown"); }
            set { SetValue<bool>("AutoFillDown", value); }
        }
        public static ModelNode ModelBand_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelBand(nodeInfo, nodeId);
        }
        public string GetCaptionCalculator()
        {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelBandDomainLogic.Get_Caption(this);
        }
        /// <summary>
        /// The cast has no type check, so passing a node of any other type throws
        /// InvalidCastException.
        /// </summary>
        public static object GetStaticCaptionCalculator(ModelNode node)
        {
            return ((DevExpress.ExpressApp.Win.Model.ModelBand)node).GetCaptionCalculator();
        }
        public DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.Model.IModelBand> GetBandsCalculator()
        {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelBandedLayoutItemDomainLogic.Get_Bands(this);
        }
        public static object GetStaticBandsCalculator(ModelNode node)
        {
            return ((DevExpress.ExpressApp.Win.Model.ModelBand)node).GetBandsCalculator();
        }
        /// <summary>
        /// Because this is an explicit implementation, Id on IModelLayoutElement reads and writes
        /// the same base node Id as the class's own Id.
        /// </summary>
        string IModelLayoutElement.Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }
    }
}
