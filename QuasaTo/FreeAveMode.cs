/*
 * Free-practice mode that ranks by rolling lap average: it swaps in FreAveTableDAO through the
 * factory method and copies the configured lap count into it.
 */
using System.Windows.Forms;
using System.Windows;
using System.Data;

using Newtonsoft.Json;
namespace QuasaTo
{
	class FreeAveMode : FreeMode
	{
		protected override FreeTableDAO createFreeTableDAO(DataTable table, CommonData commondata)
		{
			return new FreAveTableDAO(table, commondata);
		}
		public FreeAveMode(ThreadColtrol threadColtrol,
			RaceConfig raceConfig, DataTable racetable, DataTable laptable, System.Windows.Forms.Form ownerFrom) :
				 base(  threadColtrol, raceConfig, racetable, laptable, ownerFrom)
		{
		}

		public override void UpdateConfig(RaceConfig raceConfig)
		{
			// The base update runs first, then the averaging DAO gets the new count. The cast
			// holds because createFreeTableDAO below always builds a FreAveTableDAO.
			base.UpdateConfig(raceConfig);
			((FreAveTableDAO)freeTableDao).AveLapCount = raceConfig.BbsConfig.FreeAveLapCount;

		}

		/// <summary>
		/// Left empty, so this mode posts no lap data.
		/// </summary>
		protected override void postLapDatas(object sendern)
		{

		}



	}
}
