// Stand-in for the DevExpress.ExpressApp views and frames: View, DetailView, ListView, Frame, ShowViewParameters.
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp
{
    public abstract class View
    {
        public object CurrentObject { get; set; }

        public IObjectSpace ObjectSpace { get; internal set; }

        public ITypeInfo ObjectTypeInfo { get; internal set; }
    }

    public abstract class ObjectView : View
    {
    }

    public class DetailView : ObjectView
    {
        public ViewEditMode ViewEditMode { get; set; }

        public ViewItem FindItem(string id)
        {
            throw new NotImplementedException();
        }
    }

    public class ListView : ObjectView
    {
        public CollectionSourceBase CollectionSource { get; internal set; }

        public IModelListView Model { get; internal set; }
    }

    public class CollectionSourceBase
    {
        public CriteriaDictionary Criteria { get; } = new CriteriaDictionary();
    }

    /// <summary>Named criteria that together filter a collection source.</summary>
    public class CriteriaDictionary : Dictionary<string, CriteriaOperator>
    {
    }

    public enum ViewType
    {
        DetailView,
        ListView
    }

    public enum Nesting
    {
        Root,
        Nested
    }

    /// <summary>A window or nested frame that holds a view and its controllers.</summary>
    public class Frame
    {
        public T GetController<T>() where T : Controller
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>What an action asks the host to show once it has run.</summary>
    public class ShowViewParameters
    {
        public View CreatedView { get; set; }

        public TargetWindow TargetWindow { get; set; }

        public List<Controller> Controllers { get; } = new List<Controller>();
    }

    public enum TargetWindow
    {
        NewModalWindow
    }
}

namespace DevExpress.ExpressApp.Editors
{
    public enum ViewEditMode
    {
        View,
        Edit
    }

    public enum ViewItemVisibility
    {
        Hide
    }

    /// <summary>One item (property editor) of a detail view.</summary>
    public class ViewItem
    {
        public string Caption { get; set; }
    }
}
