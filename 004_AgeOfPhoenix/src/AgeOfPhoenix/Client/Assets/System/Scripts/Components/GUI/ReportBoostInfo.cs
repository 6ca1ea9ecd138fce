/*
 * Gathers the boosts recorded in a battle report for both sides and exposes them to data binding
 * as distinct boost kinds, distinct provider kinds and a flag for whether any boosts exist. List
 * views then call the two Setup methods once per group entry. Each one filters the report's boost
 * lists down to that group and passes the result to the BoostWithProviderGroupItem on the row
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportBoostInfo : AReportContent
	{
		[Bindable]
		public Collection BoostKindGroups {
			get {
				return new Collection (Boosters.Select (boost => boost.BoostWithProvider.BoostKind).Distinct ());
			}
		}

		[Bindable]
		public Collection BoostProviderGroup {
			get { 
				return new Collection (Boosters.Select (boost => boost.BoostWithProvider.ProviderId.ProviderKind).Distinct ());
			}
		}

		[Bindable]
		public bool HaveBoosters {
			get {
				return this.Boosters.Any ();
			}
		}

		/// <summary>
		/// Merges both sides' boost lists. A null report, or two null lists, gives an empty
		/// sequence. When both lists exist, zero values are filtered from each, and Union drops
		/// repeats by the element type's default equality.
		/// </summary>
		private IEnumerable<BoostValueWithProvider> Boosters {
			get {
				if (this._report == null) {
					return Enumerable.Empty<BoostValueWithProvider> ();
				}
				ExtendedBoostList myBoosters = this._report.GetBoosters (true);
				ExtendedBoostList oppBoosters = this._report.GetBoosters (false);
				if (myBoosters == null) {
					return (oppBoosters == null) ? 
								Enumerable.Empty<BoostValueWithProvider> () : 
								oppBoosters.Boosts.Where (boost => boost.Value != 0);
				} else {
					return  (oppBoosters == null) ?
							  myBoosters.Boosts :
							  myBoosters.Boosts.Where (boost => boost.Value != 0).Union (oppBoosters.Boosts.Where (boost => boost.Value != 0));
				}
			}
		}

		public void SetupGroupedByBoostKind (UnityEngine.GameObject gObj, object data, bool isNew)
		{
			// Only a newly created row is filled in; a reused row keeps its earlier setup. The
			// data item is unboxed as int before the enum cast.
			if (isNew) {
				BoostKind boostKind = (BoostKind)(int)data;
				// The side that IsMeOrSameClan(true) selects supplies the hero list. The other
				// side supplies the monster list, which stays null when that side has no boost
				// list.
				IEnumerable<BoostValueWithProvider> heroBoosters = this._report.GetBoosters (this._report.IsMeOrSameClan (true)).Boosts.Where (boost => boost.Value != 0 && boost.BoostWithProvider.BoostKind == boostKind);
				IEnumerable<BoostValueWithProvider> monsterBoosters = (this._report.GetBoosters (!this._report.IsMeOrSameClan (true)) == null) ? 
					null : 
					this._report.GetBoosters (!this._report.IsMeOrSameClan (true)).Boosts.Where (boost => boost.Value != 0 && boost.BoostWithProvider.BoostKind == boostKind);
				
				gObj.GetComponent<BoostWithProviderGroupItem> ().Init (boostKind, heroBoosters, monsterBoosters);
			}
		}

		public void SetupGroupedByProvider (UnityEngine.GameObject gObj, object data, bool isNew)
		{
			if (isNew) {
				ProviderKind kind = (ProviderKind)(int)data;
				gObj.GetComponent<BoostWithProviderGroupItem> ().Init (kind, this._report.GetBoosters (true).Boosts.Where (boost => boost.BoostWithProvider.ProviderId.ProviderKind == (int)kind));
			}
		}
	}

}
