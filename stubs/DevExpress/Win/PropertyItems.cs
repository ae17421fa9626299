// Stand-in for the DevExpress.ExpressApp.Win property editors: a detail view's items as PropertyGrid rows (lookups, enums by caption, file and folder pickers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Win.Templates
{
    /// <summary>
    /// What the PropertyGrid of a detail view shows: one row per property item that the appearance
    /// rules leave visible, read every time the grid is refreshed. A row is read-only in a view
    /// opened for viewing, for a member without a public setter or with AllowEdit False, and where
    /// an appearance rule disables it.
    /// </summary>
    internal class DetailObject : CustomTypeDescriptor
    {
        private readonly DetailView view;
        private readonly Action valueChanged;

        /// <param name="valueChanged">Called after the user changed a value.</param>
        public DetailObject(DetailView view, Action valueChanged)
        {
            this.view = view;
            this.valueChanged = valueChanged;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var rows = new List<PropertyDescriptor>();
            foreach (PropertyEditor item in view.Items.OfType<PropertyEditor>().Where(i => !(i is ListPropertyEditor)))
            {
                AppearanceState state = AppearanceRules.GetItemState(view, view.CurrentObject, item.Id);
                if (state.Visible)
                    rows.Add(new ItemRow(view, item, view.ViewEditMode == ViewEditMode.View || !state.Enabled || !AllowEdit(item.Property), valueChanged));
            }
            return new PropertyDescriptorCollection(rows.ToArray());
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>A public setter and no [ModelDefault("AllowEdit", "False")] or [Custom("AllowEdit", "False")].</summary>
        internal static bool AllowEdit(PropertyInfo property)
        {
            return property.GetSetMethod() != null
                && !property.GetCustomAttributes<ModelDefaultAttribute>().Any(a => a.PropertyName == "AllowEdit" && a.PropertyValue == "False")
                && !property.GetCustomAttributes<CustomAttribute>().Any(a => a.Name == "AllowEdit" && a.Value == "False");
        }
    }

    /// <summary>One row: the item's caption, the member's value shown and chosen by caption.</summary>
    internal class ItemRow : PropertyDescriptor
    {
        private readonly DetailView view;
        private readonly PropertyEditor item;
        private readonly bool readOnly;
        private readonly Action valueChanged;

        public ItemRow(DetailView view, PropertyEditor item, bool readOnly, Action valueChanged) : base(item.Id, new Attribute[0])
        {
            this.view = view;
            this.item = item;
            this.readOnly = readOnly;
            this.valueChanged = valueChanged;
        }

        public override string DisplayName => item.Caption;

        public override Type ComponentType => typeof(DetailObject);

        public override Type PropertyType => item.Property.PropertyType;

        public override bool IsReadOnly => readOnly;

        public override TypeConverter Converter
        {
            get
            {
                Type type = PropertyType;
                if (type.IsEnum)
                    return new EnumCaptionConverter(type);
                if (type == typeof(bool))
                    return new YesNoConverter();
                if (typeof(FileData).IsAssignableFrom(type))
                    return new CaptionConverter();
                if (type.IsClass && type != typeof(string))
                    return new LookupConverter(view, item.Property);
                return base.Converter;
            }
        }

        public override object GetEditor(Type editorBaseType)
        {
            if (editorBaseType == typeof(UITypeEditor) && !readOnly)
            {
                if (typeof(FileData).IsAssignableFrom(PropertyType))
                    return new FileDataEditor(view, item.Property, valueChanged);
                if (item.Property.GetCustomAttribute<EditorAliasAttribute>()?.Alias == "FolderBrowseEditor")
                    return new FolderEditor();
            }
            return base.GetEditor(editorBaseType);
        }

        public override object GetValue(object component)
        {
            return item.Property.GetValue(view.CurrentObject);
        }

        /// <summary>Sets the member as the user chose; what the business object throws is shown to the user.</summary>
        public override void SetValue(object component, object value)
        {
            try
            {
                item.WriteValue(view, value);
            }
            catch (TargetInvocationException e)
            {
                MessageBox.Show(e.InnerException.Message, item.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            valueChanged();
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }

    /// <summary>Shows a value as the window writes it (DisplayText).</summary>
    internal class CaptionConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return DisplayText.Of(value);
        }
    }

    /// <summary>A reference chosen from the objects of its type in the view's object space that meet the member's [DataSourceCriteria] ('@This.' read from the view's object).</summary>
    internal class LookupConverter : CaptionConverter
    {
        private readonly DetailView view;
        private readonly PropertyInfo property;

        public LookupConverter(DetailView view, PropertyInfo property)
        {
            this.view = view;
            this.property = property;
        }

        private List<object> GetCandidates()
        {
            CriteriaOperator criteria = CriteriaOperator.Parse(property.GetCustomAttribute<DataSourceCriteriaAttribute>()?.Criteria);
            return ObjectSpaceHelper.GetObjects(view.ObjectSpace, property.PropertyType).Cast<object>()
                .Where(o => !(o is PersistentBase p && p.IsDeleted) && (ReferenceEquals(criteria, null) || criteria.Fit(o, view.CurrentObject))).ToList();
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new object[] { null }.Concat(GetCandidates()).ToArray());
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = (string)value;
            if (string.IsNullOrEmpty(text))
                return null;
            return GetCandidates().FirstOrDefault(o => DisplayText.Of(o) == text) ?? throw new FormatException("Нет объекта «" + text + "»");
        }
    }

    /// <summary>An enum value chosen by its caption (EnumDescriptor); aliases of one value are one choice.</summary>
    internal class EnumCaptionConverter : CaptionConverter
    {
        private readonly Type enumType;

        public EnumCaptionConverter(Type enumType)
        {
            this.enumType = enumType;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Enum.GetValues(enumType).Cast<object>().Distinct().ToArray());
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return new EnumDescriptor(enumType).ParseCaption((string)value);
        }
    }

    /// <summary>A flag as «Да» / «Нет».</summary>
    internal class YesNoConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) && value is bool flag ? (flag ? "Да" : "Нет") : base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value as string == "Да" || value as string != "Нет" && (bool)base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// A file member (FileData): an open-file dialog filtered by the member's [FileTypeFilter]; the
    /// chosen file's name goes to FileName and its path to FullName (ISupportFullName). With no file
    /// object yet, one is created in the view's object space.
    /// </summary>
    internal class FileDataEditor : UITypeEditor
    {
        private readonly DetailView view;
        private readonly PropertyInfo property;
        private readonly Action valueChanged;

        public FileDataEditor(DetailView view, PropertyInfo property, Action valueChanged)
        {
            this.view = view;
            this.property = property;
            this.valueChanged = valueChanged;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var file = (FileData)value;
            string fullName = file is ISupportFullName ? file.GetType().GetProperty("FullName")?.GetValue(file) as string : null;
            var filters = property.GetCustomAttributes<FileTypeFilterAttribute>().OrderBy(f => f.Index).Select(f => f.FilterCaption + " (" + f.Extension + ")|" + f.Extension);
            using (var dialog = new OpenFileDialog { Filter = string.Join("|", filters.Concat(new[] { "Все файлы (*.*)|*.*" })), CheckFileExists = true })
            {
                dialog.InitialDirectory = string.IsNullOrEmpty(fullName) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Path.GetDirectoryName(fullName);
                if (dialog.ShowDialog() != DialogResult.OK)
                    return value;
                file = file ?? (FileData)ObjectSpaceHelper.CreateObject(view.ObjectSpace, property.PropertyType);
                file.FileName = Path.GetFileName(dialog.FileName);
                if (file is ISupportFullName)
                    file.GetType().GetProperty("FullName")?.SetValue(file, dialog.FileName);
            }
            if (value != null)
                valueChanged();
            return file;
        }
    }

    /// <summary>A folder path ([EditorAlias("FolderBrowseEditor")]) chosen in a folder dialog.</summary>
    internal class FolderEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = value as string ?? "" })
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : value;
        }
    }
}
