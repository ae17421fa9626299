// Stand-in for DevExpress.ExpressApp.Utils.EnumDescriptor: enum captions from [XafDisplayName].
using System;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp.Utils
{
    public class EnumDescriptor
    {
        public EnumDescriptor(Type enumType)
        {
            EnumType = enumType;
        }

        public Type EnumType { get; }

        /// <summary>The [XafDisplayName] of the value; aliases share a value, so the member that carries the name wins.</summary>
        public string GetCaption(object value)
        {
            FieldInfo[] fields = EnumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => Equals(f.GetValue(null), Enum.ToObject(EnumType, value))).ToArray();
            FieldInfo named = fields.FirstOrDefault(f => f.IsDefined(typeof(XafDisplayNameAttribute), false));
            return named != null ? MemberHelper.GetCaption(named) : fields.FirstOrDefault()?.Name ?? Convert.ToString(value);
        }

        /// <summary>The value whose caption (or member name) is the given text.</summary>
        public object ParseCaption(string caption)
        {
            FieldInfo field = EnumType.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => MemberHelper.GetCaption(f) == caption)
                ?? EnumType.GetField(caption ?? "", BindingFlags.Public | BindingFlags.Static);
            if (field == null)
                throw new ArgumentException("'" + caption + "' is not a caption of " + EnumType.Name);
            return field.GetValue(null);
        }
    }
}
