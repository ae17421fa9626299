// Stand-in for the parts of DevExpress.ExpressApp.Model that the module (001) uses; the model core replaces this file.
using System;
using System.Collections.Generic;
using DevExpress.Data;

namespace DevExpress.ExpressApp.Model
{
    public interface IModelColumn
    {
        string PropertyName { get; }

        int SortIndex { get; set; }

        ColumnSortOrder SortOrder { get; set; }
    }

    public interface IModelColumns : IEnumerable<IModelColumn>
    {
    }

    public interface IModelListView
    {
        IModelColumns Columns { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class ModelDefaultAttribute : Attribute
    {
        public ModelDefaultAttribute(string propertyName, string propertyValue)
        {
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }

        public string PropertyName { get; }
        public string PropertyValue { get; }
    }
}

namespace DevExpress.ExpressApp.Model.NodeGenerators
{
    /// <summary>Only makes the namespace exist: 001 imports it and uses nothing from it.</summary>
    internal static class ImportedBy001
    {
    }
}
