// Stand-in for DevExpress.ExpressApp.ConditionalAppearance: appearance rules declared on business classes.
using System;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
    public sealed class AppearanceAttribute : Attribute
    {
        public AppearanceAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public string AppearanceItemType { get; set; }

        public string TargetItems { get; set; }

        public string Criteria { get; set; }

        public string Context { get; set; }

        public bool Enabled { get; set; }

        public ViewItemVisibility Visibility { get; set; }

        public string BackColor { get; set; }

        public string FontColor { get; set; }
    }
}
