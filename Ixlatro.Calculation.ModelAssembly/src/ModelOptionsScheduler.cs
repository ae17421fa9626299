/*
 * Model node with one scheduler option, RecurrentAppointmentEditAction, stored in the base node's
 * value store under its own name. Its DefaultValue of Ask is metadata for designers, not an
 * initializer, so the stored value comes only from GetValue.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;
public class ModelOptionsScheduler : ModelNode, IModelOptionsScheduler {
	[Category("Поведение")]
	[Description("Specifies the action that will be performed when double-clicking a recurrent event.")]
	[DefaultValue(RecurrentAppointmentAction.Ask)]
	public RecurrentAppointmentAction RecurrentAppointmentEditAction {
		get { return GetValue<RecurrentAppointmentAction>("RecurrentAppointmentEditAction"); }
		set { SetValue("RecurrentAppointmentEditAction", value); }
	}
	public ModelOptionsScheduler(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelOptionsScheduler_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelOptionsScheduler(nodeInfo, nodeId);
	}
}
