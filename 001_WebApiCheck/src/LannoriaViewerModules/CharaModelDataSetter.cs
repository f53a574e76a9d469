/*
 * Feeds character models to the viewer from the monster table. setup sorts the table keys and
 * builds one "key - name message" label per key, keeping labels and keys in the same order.
 * updateModel clears the wrapper's model and rebuilds it from the key's map image on layer 1. It
 * scales the model by the table's map scale and copies the shadow type and size onto the wrapper.
 * drawGUI shows the map image for the controller's selected data index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LannoriaViewerModules
{
	public class CharaModelDataSetter : IModelDataSetter
	{
		public ModelController modelController_;

		public List<string> keys_;

		public List<string> labels_;

		public void setup(ModelController modelController)
		{
			MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
			MessageTableAccessor instance2 = Singleton<MessageTableAccessor>.Instance;
			keys_ = new List<string>(instance.Keys);
			// Sorting before labels are built keeps a label's index equal to its key's index.
			keys_.Sort();
			labels_ = new List<string>(keys_.Count);
			int i = 0;
			for (int count = keys_.Count; i < count; i++)
			{
				string text = keys_[i];
				string item = text + " - " + instance2.getMessage(instance.getNameId(text));
				labels_.Add(item);
			}
			modelController_ = modelController;
		}

		public IList<string> getLabels()
		{
			return labels_;
		}

		public void destroy()
		{
			keys_.Clear();
			keys_ = null;
		}

		public void updateModel(LannoriaModelWrapper modelWrapper, int index)
		{
			// Failures such as a bad index are swallowed, so the model may be left cleared.
			try
			{
				LannoriaModel model_ = modelWrapper.model_;
				MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
				string key = keys_[index];
				string mapImage = instance.getMapImage(key);
				model_.clear();
				modelController_.setupModel(model_, mapImage, string.Empty);
				// shadowDistance_ is not written here and keeps whatever value the wrapper already
				// held.
				modelWrapper.shadowTypeId_ = PoliticModelState.getShadowTypeId(instance.getShadowType(key));
				modelWrapper.shadowWidth_ = instance.getShadowSize(key);
				// A map scale of 1.5 gives a uniform scale of (1.5, 1.5, 1.5).
				model_.Scale = Vector3.one * instance.getMapScale(key);
				model_.Layer = 1;
			}
			catch (Exception)
			{
			}
		}

		public void drawGUI()
		{
			ModelController modelController = modelController_;
			if (modelController.SelectedModel != null)
			{
				MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
				string key = keys_[modelController_.selectedDataIndex_];
				GUILayout.Label("selected model\nimage:" + instance.getMapImage(key) + string.Empty);
			}
		}
	}
}
