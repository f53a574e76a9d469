/*
 * Holds a country code, city and state copied as strings from a Hashtable.
 */
using System.Collections;


/// <summary>
/// Stores information of user's location.
/// </summary>
public struct LocationDetail {

	public string CountryCode { get; private set; }
	public string City { get; private set; }
	public string State { get; private set; }


	public LocationDetail(Hashtable hash) : this() {
		this.Set(hash);
	}


	public void Set(Hashtable hash) {
		// Clearing first means a null table or a missing key leaves an empty string, not the
		// previous value.
		this.Reset();
		if(hash==null) return;

		if(hash.ContainsKey("country_code"))
			this.CountryCode = hash["country_code"].ToString();
		if(hash.ContainsKey("city")) this.City = hash["city"].ToString();
		if(hash.ContainsKey("state")) this.State = hash["state"].ToString();
	}


	public void Reset() {
		this.CountryCode = this.City = this.State = string.Empty;
	}

}
