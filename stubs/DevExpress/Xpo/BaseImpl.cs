// Stand-in for DevExpress.Persistent.BaseImpl: BaseObject and FileData.
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public class BaseObject : PersistentBase
    {
        public BaseObject(Session session) : base(session)
        {
        }
    }

    /// <summary>
    /// Keeps only FileName; DevExpress FileData also stores file content.
    /// </summary>
    public class FileData : BaseObject
    {
        private string fileName;

        public FileData(Session session) : base(session)
        {
        }

        public string FileName
        {
            get { return fileName; }
            set { SetPropertyValue("FileName", ref fileName, value); }
        }
    }
}
