/*
 * Holds the band settings of a list view as a model node that is also a list of band nodes. Each
 * flag and size property stores its value in the inherited node store under a key equal to the
 * property name. The Description, DefaultValue and Category attributes describe these properties
 * to property editors. Enable also carries RefreshProperties.All, which tells a property grid to
 * refresh every property after it changes. GetIndexCalculator obtains the layout's index from
 * domain logic, and the static wrapper lets a caller holding any ModelNode invoke it.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.NodeGenerators;

namespace DevExpress.ExpressApp.Win.Model {
    /// <summary>
    /// Deriving from ModelNodeList&lt;IModelBand&gt; makes the layout object itself the collection
    /// of its IModelBand child nodes.
    /// </summary>
    public class ModelBandsLayout : ModelNodeList<IModelBand>, IModelBandsLayoutWin {
        [Description("Enables bands (logical groups of columns) for the current List View. A band is visually represented by a header displayed above headers of the columns it combines.")]
        [RefreshProperties(RefreshProperties.All)]
        public bool Enable {
            get { return GetValue<bool>("Enable"); }
            set { SetValue<bool>("Enable", value); }
        }
        [Description("Specifies if a user can move bands from one parent band to another.")]
        [DefaultValue(false)]
        [Category("OptionsCustomization")]
        public bool AllowChangeBandParent {
            get { return GetValue<bool>("AllowChangeBandParent"); }
            set { SetValue<bool>("AllowChangeBandParent", value); }
        }
        [Description("Specifies if a user can move columns from one band to another.")]
        [Category("OptionsCustomization")]
        [DefaultValue(false)]
        public bool AllowChangeColumnParent {
            get { return GetValue<bool>("AllowChangeColumnParent"); }
            set { SetValue<bool>("AllowChangeColumnParent", value); }
        }
        [Description("Specifies if a user can move columns within a band.")]
        [Category("OptionsCustomization")]
        [DefaultValue(true)]
        public bool AllowColumnMoving {
            get { return GetValue<bool>("AllowColumnMoving"); }
            set { SetValue<bool>("AllowColumnMoving", value); }
        }
        [Category("OptionsCustomization")]
        [DefaultValue(true)]
        [Description("Specifies if a user can reorder bands.")]
        public bool AllowBandMoving {
            get { return GetValue<bool>("AllowBandMoving"); }
            set { SetValue<bool>("AllowBandMoving", value); }
        }
        [DefaultValue(true)]
        [Description("Specifies whether or not band headers are visible.")]
        [Category("OptionsView")]
        public bool ShowBands {
            get { return GetValue<bool>("ShowBands"); }
            set { SetValue<bool>("ShowBands", value); }
        }
        [Description("Specifies whether or not column headers are visible.")]
        [Category("OptionsView")]
        [DefaultValue(true)]
        public bool ShowColumnHeaders {
            get { return GetValue<bool>("ShowColumnHeaders"); }
            set { SetValue<bool>("ShowColumnHeaders", value); }
        }
        [DefaultValue(-1)]
        [Category("Макет")]
        [Description("Specifies the Band Panel row height. When set to -1, the row height is calculated automatically based on the band header contents.")]
        public int BandPanelRowHeight {
            // The getter returns the stored number unchanged, and the -1 automatic-height value is
            // not resolved anywhere in this class.
            get { return GetValue<int>("BandPanelRowHeight"); }
            set { SetValue<int>("BandPanelRowHeight", value); }
        }
        [Category("Макет")]
        [Description("Specifies the minimum Band Panel band header panel height in rows.")]
        [DefaultValue(1)]
        public int MinBandPanelRowCount {
            get { return GetValue<int>("MinBandPanelRowCount"); }
            set { SetValue<int>("MinBandPanelRowCount", value); }
        }
        public ModelBandsLayout(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Returns a new ModelBandsLayout for the given node info and id, typed as the base
        /// ModelNode.
        /// </summary>
        public static ModelNode ModelBandsLayout_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelBandsLayout(nodeInfo, nodeId);
        }
        public System.Nullable<int> GetIndexCalculator() {
            return DevExpress.ExpressApp.Model.DomainLogics.ModelBandsLayoutDomainLogic.Get_Index(this);
        }
        public static System.Object GetStaticIndexCalculator(ModelNode node) {
            // The node is cast through object first. The nullable result is then boxed, so a null
            // index becomes a null reference, and a node of any other type throws
            // InvalidCastException.
            return ((DevExpress.ExpressApp.Win.Model.ModelBandsLayout)(object)node).GetIndexCalculator();
        }
    }
}
