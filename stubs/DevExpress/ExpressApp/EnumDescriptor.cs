// Stand-in for DevExpress.ExpressApp.Utils.EnumDescriptor: enum captions from [XafDisplayName].
using System;

namespace DevExpress.ExpressApp.Utils
{
    public class EnumDescriptor
    {
        public EnumDescriptor(Type enumType)
        {
            EnumType = enumType;
        }

        public Type EnumType { get; }

        public string GetCaption(object value)
        {
            throw new NotImplementedException();
        }

        public object ParseCaption(string caption)
        {
            throw new NotImplementedException();
        }
    }
}
