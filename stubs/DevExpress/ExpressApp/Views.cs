// Stand-in for the DevExpress.ExpressApp views and frames: View, DetailView, ListView, Frame, Window, ShowViewParameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;

namespace DevExpress.ExpressApp
{
    /// <summary>What a frame shows: objects of one type from one object space. Ids follow "Class_DetailView", "Class_ListView", "Class_Collection_ListView".</summary>
    public abstract class View
    {
        private object currentObject;

        protected View(XafApplication application, string id, IObjectSpace objectSpace, Type objectType, bool isRoot)
        {
            Application = application;
            Id = id;
            ObjectSpace = objectSpace;
            ObjectTypeInfo = XafTypesInfo.Instance.FindTypeInfo(objectType);
            IsRoot = isRoot;
            Caption = ObjectTypeInfo?.Caption;
        }

        public XafApplication Application { get; }

        public string Id { get; }

        public string Caption { get; set; }

        /// <summary>False for a view nested in another view's frame, or opened from a nested list.</summary>
        public bool IsRoot { get; }

        public object CurrentObject
        {
            get { return currentObject; }
            set
            {
                if (currentObject == value)
                    return;
                currentObject = value;
                CurrentObjectChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public IObjectSpace ObjectSpace { get; }

        public ITypeInfo ObjectTypeInfo { get; }

        public event EventHandler CurrentObjectChanged;

        /// <summary>Creates what the view holds (nested frames); the frame calls this once the view's controllers are active.</summary>
        internal virtual void CreateControls()
        {
        }

        internal virtual void CloseControls()
        {
        }
    }

    public abstract class ObjectView : View
    {
        protected ObjectView(XafApplication application, string id, IObjectSpace objectSpace, Type objectType, bool isRoot)
            : base(application, id, objectSpace, objectType, isRoot)
        {
        }
    }

    /// <summary>One object with an item per visible property; collection properties are nested list views.</summary>
    public class DetailView : ObjectView
    {
        public DetailView(XafApplication application, string id, IObjectSpace objectSpace, object obj, bool isRoot)
            : base(application, id, objectSpace, obj.GetType(), isRoot)
        {
            CurrentObject = obj;
            foreach (PropertyInfo property in MemberHelper.GetVisibleProperties(obj.GetType(), true))
                Items.Add(ListPropertyEditor.GetElementType(property.PropertyType) != null ? new ListPropertyEditor(property) : new PropertyEditor(property));
        }

        public ViewEditMode ViewEditMode { get; set; } = ViewEditMode.Edit;

        /// <summary>The view's node in the application model.</summary>
        public IModelDetailView Model { get; set; }

        public IList<ViewItem> Items { get; } = new List<ViewItem>();

        public ViewItem FindItem(string id)
        {
            return Items.FirstOrDefault(i => i.Id == id);
        }

        internal override void CreateControls()
        {
            foreach (ListPropertyEditor editor in Items.OfType<ListPropertyEditor>())
                if (editor.Frame == null)
                    editor.Frame = Application.CreateNestedFrame(editor, Application.CreateNestedListView(this, editor));
        }

        internal override void CloseControls()
        {
            foreach (ListPropertyEditor editor in Items.OfType<ListPropertyEditor>())
            {
                editor.Frame?.SetView(null);
                editor.Frame = null;
            }
        }
    }

    /// <summary>The objects of a collection source; CurrentObject is the selected one.</summary>
    public class ListView : ObjectView
    {
        public ListView(XafApplication application, string id, CollectionSourceBase collectionSource, bool isRoot)
            : base(application, id, collectionSource.ObjectSpace, collectionSource.ObjectType, isRoot)
        {
            CollectionSource = collectionSource;
        }

        public CollectionSourceBase CollectionSource { get; }

        /// <summary>The list's node in the application model.</summary>
        public IModelListView Model { get; set; }

        /// <summary>The objects as the list shows them: sorted by the model's columns with a SortIndex, in that order.</summary>
        public IList SortedList
        {
            get
            {
                IEnumerable<object> objects = CollectionSource.List.Cast<object>();
                foreach (IModelColumn column in Model.Columns.Where(c => c.SortIndex >= 0 && c.SortOrder != ColumnSortOrder.None).OrderByDescending(c => c.SortIndex))
                    objects = column.SortOrder == ColumnSortOrder.Ascending
                        ? objects.OrderBy(o => MemberHelper.GetValue(o, column.PropertyName), Comparer<object>.Default)
                        : objects.OrderByDescending(o => MemberHelper.GetValue(o, column.PropertyName), Comparer<object>.Default);
                return objects.ToList();
            }
        }
    }

    /// <summary>
    /// The objects a list view shows: every object of the type in the object space (root lists), or
    /// the collection property of a master object (nested lists); filtered by every Criteria value.
    /// </summary>
    public class CollectionSourceBase
    {
        public CollectionSourceBase(IObjectSpace objectSpace, Type objectType)
        {
            ObjectSpace = objectSpace;
            ObjectType = objectType;
        }

        public CollectionSourceBase(IObjectSpace objectSpace, object masterObject, PropertyInfo collectionProperty)
            : this(objectSpace, ListPropertyEditor.GetElementType(collectionProperty.PropertyType))
        {
            MasterObject = masterObject;
            CollectionProperty = collectionProperty;
        }

        public IObjectSpace ObjectSpace { get; }

        public Type ObjectType { get; }

        public object MasterObject { get; }

        public PropertyInfo CollectionProperty { get; }

        public CriteriaDictionary Criteria { get; } = new CriteriaDictionary();

        /// <summary>The objects as they are now (read again on every call).</summary>
        public IList List
        {
            get
            {
                IEnumerable all = MasterObject != null ? (IEnumerable)CollectionProperty.GetValue(MasterObject) : ObjectSpaceHelper.GetObjects(ObjectSpace, ObjectType);
                return all.Cast<object>().Where(o => Criteria.Values.All(c => ObjectSpaceHelper.Fit(c, o))).ToList();
            }
        }

        /// <summary>Adds a new object to a nested list's master collection.</summary>
        public void Add(object obj)
        {
            if (MasterObject != null)
                ((IList)CollectionProperty.GetValue(MasterObject)).Add(obj);
        }
    }

    /// <summary>Named criteria that together filter a collection source.</summary>
    public class CriteriaDictionary : Dictionary<string, CriteriaOperator>
    {
    }

    public enum ViewType
    {
        Any,
        DetailView,
        ListView
    }

    public enum Nesting
    {
        Any,
        Root,
        Nested
    }

    /// <summary>A window or nested frame that holds a view and its controllers.</summary>
    public class Frame
    {
        internal Frame(XafApplication application, IEnumerable<Controller> controllers)
        {
            Application = application;
            Controllers = controllers.ToList();
            foreach (Controller controller in Controllers)
            {
                controller.Application = application;
                controller.SetFrame(this);
            }
            foreach (Controller controller in Controllers)
                controller.UpdateActive();
        }

        public XafApplication Application { get; }

        public View View { get; private set; }

        public IList<Controller> Controllers { get; }

        public IEnumerable<ActionBase> Actions => Controllers.SelectMany(c => c.Actions);

        public event EventHandler ViewChanged;

        public T GetController<T>() where T : Controller
        {
            return Controllers.OfType<T>().FirstOrDefault();
        }

        /// <summary>Deactivates the old view's controllers, then activates the ones that fit the new view and creates its controls.</summary>
        public void SetView(View view)
        {
            if (View != null)
            {
                View.CurrentObjectChanged -= View_CurrentObjectChanged;
                foreach (ViewController controller in Controllers.OfType<ViewController>())
                    controller.Deactivate();
                View.CloseControls();
            }
            View = view;
            foreach (Controller controller in Controllers)
                controller.UpdateActive();
            if (view != null)
            {
                view.CreateControls();
                foreach (Controller controller in Controllers)
                    controller.ViewControlsCreated();
                view.CurrentObjectChanged += View_CurrentObjectChanged;
            }
            UpdateActions();
            ViewChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sets each action's Active and Enabled from its controller, its Target* settings and the appearance rules.</summary>
        public void UpdateActions()
        {
            foreach (ActionBase action in Actions)
                action.UpdateState(this);
        }

        private void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateActions();
        }
    }

    /// <summary>A top-level frame: the main window, or a window opened for a view (modal or not).</summary>
    public class Window : Frame
    {
        private string caption;

        internal Window(XafApplication application, bool isMain, IEnumerable<Controller> controllers) : base(application, controllers)
        {
            IsMain = isMain;
        }

        public bool IsMain { get; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                CaptionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CaptionChanged;

        /// <summary>Deactivates every controller; View stays readable.</summary>
        public void Close()
        {
            foreach (Controller controller in Controllers)
                controller.Deactivate();
            View?.CloseControls();
        }
    }

    /// <summary>The frame of a list nested in a detail view's collection item.</summary>
    public class NestedFrame : Frame
    {
        internal NestedFrame(XafApplication application, ViewItem viewItem, IEnumerable<Controller> controllers) : base(application, controllers)
        {
            ViewItem = viewItem;
        }

        public ViewItem ViewItem { get; }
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
        Default,
        NewWindow,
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
        Show,
        Hide
    }

    /// <summary>One item of a detail view.</summary>
    public class ViewItem
    {
        public ViewItem(string id, string caption)
        {
            Id = id;
            Caption = caption;
        }

        public string Id { get; }

        public string Caption { get; set; }
    }

    /// <summary>The item that edits one property of the view's object.</summary>
    public class PropertyEditor : ViewItem
    {
        public PropertyEditor(PropertyInfo property) : base(property.Name, MemberHelper.GetCaption(property))
        {
            Property = property;
        }

        public PropertyInfo Property { get; }

        /// <summary>Writes the value the user chose into the view's object; an XPO object space tells the object of the edit.</summary>
        public void WriteValue(View view, object value)
        {
            if (view.ObjectSpace is XPObjectSpace objectSpace)
                objectSpace.SetModified(view.CurrentObject, Property, value);
            else
                Property.SetValue(view.CurrentObject, value);
        }
    }

    /// <summary>The item of a collection property: a nested frame with the collection's list view.</summary>
    public class ListPropertyEditor : PropertyEditor
    {
        public ListPropertyEditor(PropertyInfo property) : base(property)
        {
        }

        public NestedFrame Frame { get; internal set; }

        public ListView ListView => Frame?.View as ListView;

        /// <summary>T of a collection property typed XPCollection&lt;T&gt;, BindingList&lt;T&gt; or another IList&lt;T&gt;; null for other types.</summary>
        internal static Type GetElementType(Type type)
        {
            return type.IsGenericType && type.GetGenericArguments().Length == 1 && typeof(IList).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null;
        }
    }
}
