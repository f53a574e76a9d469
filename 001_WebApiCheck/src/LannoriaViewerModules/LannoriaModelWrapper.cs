/*
 * Pairs a model with its viewer state: animation pattern, shadow settings and a shadow-select
 * flag.
 */
using UnityEngine;

namespace LannoriaViewerModules
{
	public class LannoriaModelWrapper
	{
		public LannoriaModel model_;

		public int selectedAnimPtn_;

		public int shadowTypeId_;

		public float shadowWidth_;

		public float shadowDistance_;

		public bool shadowSelectEnabled_;
	}
}
