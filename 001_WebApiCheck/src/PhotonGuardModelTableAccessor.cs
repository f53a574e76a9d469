/// <summary>
/// Returns the lv of the first photon_guard_models row, in Keys order, whose m and osv are each
/// either empty (matching anything) or equal to the given model and osv; returns 0 if no row
/// matches.
/// </summary>
public class PhotonGuardModelTableAccessor : TableAccessorCore
{
	public PhotonGuardModelTableAccessor()
	{
		reset("photon_guard_models.json", "photon_guard_models");
	}

	public int getForceLevel(string model, string osv)
	{
		foreach(string key in Keys)
		{
			var row = get(key);
			if (row == null){continue;}

			string tm = (string)row["m"];
			if (tm != string.Empty && model != tm){continue;}
			
			string tv = (string)row["osv"];
			if (tv != string.Empty && tv != osv){continue;}

			return (int)(double)row["lv"];
		}

		return 0;
	}
}
