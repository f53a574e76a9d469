/*
 * Memoizes effect parameters per name: the indexer keys on the CRC32 of the name, and on a miss
 * builds a PoliticMagicParameter that reads its fields from AnimaTableAccessor. Table lookups run
 * once per key until clear() empties the cache.
 */
using System.Collections.Generic;
public class PoliticMagicParameter {
	public PoliticMagicParameter(string name) {
		load(name);
	}
	public string EffectName { get; private set;}
	public string AssetName { get; private set;}
	public int CutinLevel { get; private set;}
	
	void load(string name){
		var accessor = AnimaTableAccessor.Instance;
		EffectName = accessor.getEffectName(name);
		AssetName = accessor.getAssetName(name);
		CutinLevel = (int)accessor.getCutinLevel(name);
	}
}

public class PoliticMagicParameterCache{
	Dictionary<uint, PoliticMagicParameter> cache_ = new Dictionary<uint, PoliticMagicParameter>();
	public PoliticMagicParameter this[string name] {
		get {
			PoliticMagicParameter param = null;
			var key = CRC32.Compute(name);
			if( cache_.TryGetValue(key, out param))
				return param;
			
			// On a miss, the table is read and the result stored, so later reads of the same name
			// reuse it.
			param = new PoliticMagicParameter(name);
			cache_.Add(key, param);
			return param;
		}
	}
	
	public void clear(){
		cache_.Clear();
	}
}
