// Stand-in for DevExpress.Persistent.Base: UI attributes of business classes, ISupportFullName, ITreeNode.
using System;
using System.ComponentModel;

namespace DevExpress.Persistent.Base
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DefaultClassOptionsAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NavigationItemAttribute : Attribute
    {
        /// <summary>
        /// Only the group form is given here; XAF's NavigationItemAttribute also has other
        /// constructors, such as one that takes a bool to show or hide the class's navigation item.
        /// </summary>
        public NavigationItemAttribute(string group)
        {
            Group = group;
        }

        public string Group { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ImageNameAttribute : Attribute
    {
        public ImageNameAttribute(string imageName)
        {
            ImageName = imageName;
        }

        public string ImageName { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ObjectCaptionFormatAttribute : Attribute
    {
        public ObjectCaptionFormatAttribute(string format)
        {
            Format = format;
        }

        public string Format { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DataSourceCriteriaAttribute : Attribute
    {
        public DataSourceCriteriaAttribute(string criteria)
        {
            Criteria = criteria;
        }

        public string Criteria { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DetailViewLayoutAttribute : Attribute
    {
        public DetailViewLayoutAttribute(LayoutColumnPosition columnPosition)
        {
            ColumnPosition = columnPosition;
        }

        public LayoutColumnPosition ColumnPosition { get; }
    }

    public enum LayoutColumnPosition
    {
        Left,
        Right
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EditorAliasAttribute : Attribute
    {
        public EditorAliasAttribute(string alias)
        {
            Alias = alias;
        }

        public string Alias { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FileTypeFilterAttribute : Attribute
    {
        public FileTypeFilterAttribute(string filterCaption, int index, string extension)
        {
            FilterCaption = filterCaption;
            Index = index;
            Extension = extension;
        }

        public string FilterCaption { get; }
        public int Index { get; }
        public string Extension { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ImmediatePostDataAttribute : Attribute
    {
        public ImmediatePostDataAttribute() : this(true)
        {
        }

        public ImmediatePostDataAttribute(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class VisibleInListViewAttribute : Attribute
    {
        public VisibleInListViewAttribute(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class VisibleInDetailViewAttribute : Attribute
    {
        public VisibleInDetailViewAttribute(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class VisibleInLookupListViewAttribute : Attribute
    {
        public VisibleInLookupListViewAttribute(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    /// <summary>An object whose caption is a full name.</summary>
    public interface ISupportFullName
    {
    }
}

namespace DevExpress.Persistent.Base.General
{
    /// <summary>A node of a tree shown in a tree list.</summary>
    public interface ITreeNode
    {
        string Name { get; }

        ITreeNode Parent { get; }

        IBindingList Children { get; }
    }
}
