/*
 * Non-persistent row type for a breakdown list. It holds a name, an organization, two document
 * texts, a quantity, a sum, an actual cost, a price, costs and an account string. The Appearance
 * attributes disable the New and Delete actions, and AllowEdit False makes the visible fields
 * read-only, so rows can only be filled from code. Every property is a plain get/set over a
 * private field with no change notification, so the UI does not learn of later assignments by
 * itself.
 */
using System;

using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Data;

using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;


using Ixlatro.Calculation.Module.BusinessObjects;

namespace Ixlatro.Calculation.Module.Controllers
{
	/// <summary>
	/// DomainComponent registers the class with XAF without a database table. The two Appearance
	/// rules target the New and Delete actions by name.
	/// </summary>
	[DomainComponent]
	[XafDisplayName("Расшифровка")]
	[Appearance("Delete_dcElementD3F10", AppearanceItemType = "Action", TargetItems = "Delete", Enabled = false)]
	[Appearance("New_dcElementD3F10", AppearanceItemType = "Action", TargetItems = "New", Enabled = false)]
	public class dcElementD3F10
	{
		private string prname;
		[XafDisplayName("Наименование")]
		[ModelDefault("AllowEdit", "False")]
		public string Name
		{
			get { return prname; }
			set
			{
				prname = value;
			}
		}

		private string prkat_org_name;
		[XafDisplayName("Организация")]
		[ModelDefault("AllowEdit", "False")]
		public string KatOrg_Name
		{
			get { return prkat_org_name; }
			set
			{
				prkat_org_name = value;
			}
		}

		private string prdocument01;
		[XafDisplayName("Документ")]
		[ModelDefault("AllowEdit", "False")]
		public string Document01
		{
			get { return prdocument01; }
			set
			{
				prdocument01 = value;
			}
		}

		private string prdocument02;
		[XafDisplayName("Обоснование")]
		[ModelDefault("AllowEdit", "False")]
		public string Document02
		{
			get { return prdocument02; }
			set
			{
				prdocument02 = value;
			}
		}

		/// <summary>
		/// doKol, doSumma and SchetSubSch are hidden in both detail and list views. They have no
		/// AllowEdit setting but are still writable from code.
		/// </summary>
		private decimal prkol;
		[XafDisplayName("Кол-во")]
		[VisibleInDetailView(false)]
		[VisibleInListView(false)]
		public decimal doKol
		{
			get { return prkol; }
			set
			{
				prkol = value;
			}
		}

		private decimal prsumma;
		[XafDisplayName("Сумма")]
		[VisibleInDetailView(false)]
		[VisibleInListView(false)]
		public decimal doSumma
		{
			get { return prsumma; }
			set
			{
				prsumma = value;
			}
		}

		/// <summary>
		/// The only property given a display format here: {0:n2} shows two decimals, so 1234.5
		/// appears as 1,234.50 in an English locale.
		/// </summary>
		private decimal prcosts_fact;
		[XafDisplayName("Факт расхода")]
		[ModelDefault("DisplayFormat", "{0:n2}")]
		[ModelDefault("AllowEdit", "False")]
		public decimal doCostsFact
		{
			get { return prcosts_fact; }
			set
			{
				prcosts_fact = value;
			}
		}

		/// <summary>
		/// No display format is set, so the value appears with the default decimal formatting.
		/// </summary>
		private decimal prprice;
		[XafDisplayName("Цена")]
		[ModelDefault("AllowEdit", "False")]
		public decimal doPrice
		{
			get { return prprice; }
			set
			{
				prprice = value;
			}
		}

		private decimal prcosts;
		[XafDisplayName("Затраты")]
		[ModelDefault("AllowEdit", "False")]
		public decimal doCosts
		{
			get { return prcosts; }
			set
			{
				prcosts = value;
			}
		}

		private string prschetsubsch;
		[XafDisplayName("Счёт\\субсчёт")]
		[VisibleInDetailView(false)]
		[VisibleInListView(false)]
		public string SchetSubSch
		{
			get { return prschetsubsch; }
			set
			{
				prschetsubsch = value;
			}
		}

	}
}
