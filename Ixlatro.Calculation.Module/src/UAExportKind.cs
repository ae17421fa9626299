using System;

namespace Ixlatro.Calculation.Module {
    /// <summary>
    /// Marks a class for exchange: "Справочник" (GlobalConstant.ExportKind_Catalog) or "Документ"
    /// (GlobalConstant.ExportKind_Document).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UAExportKind : Attribute {
        public UAExportKind(string exportKind) { ExportKind = exportKind; }
        public string ExportKind { get; }
    }

    /// <summary>
    /// Import order of an exchange class: lower numbers first (GlobalConstant.*_ImportPriority).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UAImportPriority : Attribute {
        public UAImportPriority(int importPriority) { ImportPriority = importPriority; }
        public int ImportPriority { get; }
    }
}
