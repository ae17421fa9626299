// Stand-in for DevExpress.Xpo.Metadata: class and member descriptions of persistent classes.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpo.Metadata
{
    public class XPDictionary
    {
        public XPClassInfo GetClassInfo(string assemblyName, string className)
        {
            throw new NotImplementedException();
        }
    }

    public class XPClassInfo
    {
        public Type ClassType => throw new NotImplementedException();

        public string FullName => throw new NotImplementedException();

        public IEnumerable<XPMemberInfo> OwnMembers => throw new NotImplementedException();
    }

    public class XPMemberInfo
    {
        public string Name => throw new NotImplementedException();

        public bool IsPublic => throw new NotImplementedException();

        public bool IsCollection => throw new NotImplementedException();

        /// <summary>The class a reference member points to; null for other members.</summary>
        public XPClassInfo ReferenceType => throw new NotImplementedException();

        public XPClassInfo CollectionElementType => throw new NotImplementedException();
    }
}
