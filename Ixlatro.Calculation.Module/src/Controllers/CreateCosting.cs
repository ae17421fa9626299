/*
 * Runs whenever the frame's standard new-object command creates a Costing. It numbers the new
 * document one above the highest four-digit prefix among existing NoDoc values and saves it. It
 * then adds one CostingSP row per KatArtCalc record, copying that record's code and name. The
 * handler is attached on activation and detached on deactivation, so it only runs while the
 * controller is active.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Actions;
using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Controllers
{
    public class CreateCosting : ViewController
    {
        private NewObjectViewController controller;

        protected override void OnActivated()
        {
            base.OnActivated();
            // The new-object controller may be absent from the frame; the subscription is then
            // skipped.
            controller = Frame.GetController<NewObjectViewController>();
            if (controller != null)
            {
                controller.ObjectCreated += new EventHandler<ObjectCreatedEventArgs>(controller_ObjectCreated);
            }
        }
        protected override void OnDeactivated()
        {
            if (controller != null)
            {
                // A fresh delegate unsubscribes correctly because delegates compare by target and
                // method.
                controller.ObjectCreated -= new EventHandler<ObjectCreatedEventArgs>(controller_ObjectCreated);
            }
            base.OnDeactivated();
        }

        private void controller_ObjectCreated(object sender, ObjectCreatedEventArgs e)
        {
            if (e.CreatedObject != null && e.CreatedObject is Costing)
            {
                Session session = ((XPObjectSpace)this.View.ObjectSpace).Session;
                XPQuery<Costing> costingQuery = new XPQuery<Costing>(session);

                Int32 iCounter = 0;
                // Keeps the largest number parsed from the first four characters of each NoDoc.
                // Codes shorter than four characters, or with non-numeric prefixes, are skipped.
                foreach (Costing costing in costingQuery)
                {
                    Int32 iTemp;
                    if (costing.NoDoc.Length >= 4 && Int32.TryParse(costing.NoDoc.Substring(0, 4), out iTemp) == true)
                    {
                        if (iCounter < iTemp) { iCounter = iTemp; }
                    }
                }
                // Example: existing "0041" and "0007" give 41, so the new code is "0042". With no
                // numbered costings the first is "0001".
                iCounter++;

                Costing costingNew = e.CreatedObject as Costing;
                costingNew.NoDoc = iCounter.ToString().PadLeft(4, '0');
                costingNew.Save();

                foreach (KatArtCalc katArtCalc in new XPQuery<KatArtCalc>(session))
                {
                    // Rows are created in the event's object space and attached to the new
                    // Costing, in the order the query returns KatArtCalc records.
                    CostingSP costingSP = e.ObjectSpace.CreateObject<CostingSP>();
                    costingSP.Costing = (Costing)e.CreatedObject;
                    costingSP.SpCode = katArtCalc.Code;
                    costingSP.SpName = katArtCalc.Name;
                    costingSP.Save();
                }
            }
        }
    }
}
