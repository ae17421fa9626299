namespace Ixlatro.Calculation.Module {
    /// <summary>
    /// Lower numbers are imported first. Catalogs use small values and documents start at 1003, so
    /// reference data exists before the documents that use it. Equal values, such as the two 1s,
    /// have no defined order between them.
    /// </summary>
    public static class GlobalConstant {
        public const int KatEd_ImportPriority = 1;				// Единицы измерения				Приоритет импорта: 1 (первый)
        public const int KatDocReq_ImportPriority = 1;			// Типы требований на расходование	Приоритет импорта: 1 (первый)
        public const int KatMCUsl_ImportPriority = 2;			// Виды услуг						Приоритет импорта: 2
        public const int KatOrg_ImportPriority = 4;				// Контрагенты						Приоритет импорта: 4
        public const int KatPodr_ImportPriority = 5;			// Подразделения					Приоритет импорта: 5
        public const int KatArtCalc_ImportPriority = 6;			// Статьи комплектующих				Приоритет импорта: 6
        public const int KatArtCost_ImportPriority = 7;			// Статьи косвенных расходов		Приоритет импорта: 7
        public const int KatPeriod_ImportPriority = 10;			// Календарные периоды				Приоритет импорта: 10
        public const int KatDogovor_ImportPriority = 12;		// Планы включения договоров		Приоритет импорта: 12
        public const int KatEcoNorm_ImportPriority = 13;		// Рабочие нормативы				Приоритет импорта: 13
        public const int KatCipherCost_ImportPriority = 15;		// Коды затрат						Приоритет импорта: 15
        public const int Costing_ImportPriority = 1003;			// Калькуляция						Приоритет импорта: 1003
        public const int Order_ImportPriority = 1004;			// Заказ							Приоритет импорта: 1004
        public const int Estimate_ImportPriority = 1008;		// Смета							Приоритет импорта: 1008
        public const int Decision_ImportPriority = 1009;		// Решение							Приоритет импорта: 1009
		
		// Базовые сущности приложения
		public const string ExportKind_Catalog = "Справочник";
		// Операционные сущности приложения
		public const string ExportKind_Document = "Документ";
	}
}
