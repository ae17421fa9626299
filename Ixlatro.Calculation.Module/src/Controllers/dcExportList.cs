/*
 * A plain domain component holding a class's full name, a display name and an integer Oid, all
 * filled in through its only constructor.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace Ixlatro.Calculation.Module.Controllers
{
    [DomainComponent]
    public class dcExportList
    {
        public dcExportList(String fullclassname, String name, Int32 oid)
        {
            this.FullClassName = fullclassname;
            this.Name = name;
            this.Oid = oid;
        }

        public string FullClassName { get; set; }

        public string Name { get; set; }

        public Int32 Oid { get; set; }
    }
}
