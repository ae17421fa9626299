/*
 * Non-persistent container that exposes a list of dcElementD3F10 rows under the caption
 * "Спецификация".
 */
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

using System.ComponentModel;

namespace Ixlatro.Calculation.Module.Controllers
{
	[DomainComponent]
	[XafDisplayName("Расшифровка")]
	public class dcListdcElementD3F10
	{
		public dcListdcElementD3F10()
		{
			prtranscripts = new BindingList<dcElementD3F10>();
		}

		/// <summary>
		/// Created in the constructor and exposed without a setter, so it is never null. Callers
		/// add rows to this list instead of replacing it.
		/// </summary>
		private BindingList<dcElementD3F10> prtranscripts;
		[XafDisplayName("Спецификация")]
		public BindingList<dcElementD3F10> prTranscripts
		{
			get
			{
				return prtranscripts;
			}
		}

	}
}
