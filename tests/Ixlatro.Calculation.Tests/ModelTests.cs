using System;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Xpo;
using Ixlatro.Calculation.Module.BusinessObjects;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>The application model the 002 node classes make of the module's business classes.</summary>
    public class ModelTests
    {
        static ModelApplicationBase GenerateModel()
        {
            var types = typeof(Costing).Assembly.GetTypes().Where(t => t.IsClass && t.IsPublic
                && (typeof(PersistentBase).IsAssignableFrom(t) || Attribute.IsDefined(t, typeof(DomainComponentAttribute))));
            return ModelApplicationGenerator.Generate(types, null, null, null, typeof(ModelApplication).Assembly);
        }

        [Fact]
        public void J67_LayoutGroupCaptionIsItsId()
        {
            var layout = GenerateModel()["Views"].FindNode("Costing_DetailView")["Layout"];
            var group = (ModelLayoutGroup)layout.FindNode("Main").FindNode("SimpleEditors").FindNode("Costing");

            Assert.Equal("Costing", group.Caption);
        }
    }
}
