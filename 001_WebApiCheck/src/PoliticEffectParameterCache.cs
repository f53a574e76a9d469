using System.Collections.Generic;

// The effect parameters read so far, by effect id; a singleton that the game drops with the other caches.
public class PoliticEffectParameterCache
{
	private readonly Dictionary<string, PoliticEffectParameter> cache_ = new Dictionary<string, PoliticEffectParameter>();

	// The parameter of effectId, read on first use.
	public PoliticEffectParameter get(string effectId)
	{
		PoliticEffectParameter param;
		if (!cache_.TryGetValue(effectId, out param))
		{
			param = PoliticEffectParameter.load(effectId);
			cache_[effectId] = param;
		}
		return param;
	}
}
