using System;
using DevExpress.ExpressApp.DC;

namespace Ixlatro.Calculation.Module.Reports {
    /// <summary>
    /// DomainComponent registers this non-persistent class with XAF's type info so it can serve as
    /// a report data source for the D3.O6 rows.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponent]
    public class eXtraRD03O6 {
        public string KatMCUsl_Name { get; set; }   //Категории материалов, и комплектующих изделий, и услуг: Наименование
        public string SchetSubSch { get; set; }     //План-счёта бухгалтерского учёта Номенклатура и Номенклатура.Подсчёт: Счёт.Субсчёт
        public string OKPD { get; set; }            //Категории материалов, и комплектующих изделий, и услуг: Код ОКПД
        public string EKPS { get; set; }            //Справочник классификации группы ЕКПС
        public string FNN { get; set; }             //Документы групп оборотов G3.01.02.01,02,03: ГТД ГТУ: ФНН
        public string Abbr { get; set; }            //Валюты: Условное обозначение
        public string Document02 { get; set; }      //Документ (Название)
        public string KatOrg_Name { get; set; }     //Контрагенты: Наименование
        public string KatOrg_INN { get; set; }      //Контрагенты: ИНН
        /// <summary>
        /// The doFa fields hold actual figures and the doPl fields hold planned ones, each as a
        /// quantity, price and sum triple.
        /// </summary>
        public Decimal doFaKol { get; set; }        //Техническая информация агрегации - Количество
        public Decimal doFaPrice { get; set; }      //Техническая информация агрегации - Цена
        public Decimal doFaSumma { get; set; }      //Техническая информация агрегации - Сумма
        public Decimal doPlKol { get; set; }        //Техническая информация агрегации - Количество
        public Decimal doPlPrice { get; set; }      //Техническая информация агрегации - Цена
        public Decimal doPlSumma { get; set; }      //Техническая информация агрегации - Сумма
        public string sGroup { get; set; }         //Агрегат делит запрос по классам точности
        public Int32 nGroup { get; set; }          //Агрегат делит запрос по классам точности
    }
}
