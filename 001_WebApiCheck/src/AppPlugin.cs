// Entry points of the app's native map renderer (models, materials, particles drawn by the plug-in) and its GL info; a desktop run draws nothing and has no GL string.
public static class AppPlugin
{
	public static void PluginFunction_addModel(uint[] nameHashes, long[] modelAddrs, int[] modelSizes, int count)
	{
	}

	public static void PluginFunction_removeAllModel()
	{
	}

	public static void PluginFunction_removeModel(uint[] nameHashes, int count)
	{
	}

	public static void PluginFunction_appendModels(long[] models, int[] renderList, int count)
	{
	}

	public static void PluginFunction_setupModels(long[] models, int[] ids, uint[] modelNames, uint[] shadowNames, int count)
	{
	}

	public static void PluginFunction_addMaterial(uint[] nameHashes, uint[] textureIds, int count)
	{
	}

	public static void PluginFunction_removeMaterial(uint[] nameHashes, int count)
	{
	}

	public static void PluginFunction_removeAllMaterial()
	{
	}

	public static void PluginFunction_addParticleDatas(uint[] ids, long[] binAddrs, uint[] binSizes, long[] infoAddrs, int count)
	{
	}

	public static void PluginFunction_removeParticledata(uint[] ids, int count)
	{
	}

	public static void PluginFunction_updateParticles(long[] particles, int[] renderList, int count)
	{
	}

	public static void PluginFunction_emitParticlesList(long[] requests, int count)
	{
	}

	// "vendor|renderer|version" of the GL context; empty with no GL context.
	public static string PluginFunction_getGlString()
	{
		return string.Empty;
	}
}
