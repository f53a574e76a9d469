/*
 * Feeds building models to the viewer from the building grade table. setup sorts the table keys
 * and builds one "key - localized name" label per key, so a label index is also a key index.
 * updateModel clears the wrapper's model and rebuilds it from the map image for the key at the
 * given index, at unit scale on layer 1, and copies the shadow type, size and distance onto the
 * wrapper. drawGUI shows the map image for the controller's selected data index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LannoriaViewerModules
{
	public class BuildingModelDataSetter : IModelDataSetter
	{
		public ModelController modelController_;

		public List<string> keys_;

		public List<string> labels_;

		public void setup(ModelController modelController)
		{
			Building_gradeTableAccessor instance = Singleton<Building_gradeTableAccessor>.Instance;
			MessageTableAccessor instance2 = Singleton<MessageTableAccessor>.Instance;
			keys_ = new List<string>(instance.Keys);
			// Sorting before the labels are built keeps labels_ aligned with keys_, which
			// updateModel and drawGUI index directly.
			keys_.Sort();
			labels_ = new List<string>(keys_.Count);
			int i = 0;
			for (int count = keys_.Count; i < count; i++)
			{
				string text = keys_[i];
				string item = text + " - " + instance2.getLocalMessageFormat(instance.getNameMsgId(text), 1);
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
			// Only keys_ is cleared and dropped; labels_ keeps its entries.
			keys_.Clear();
			keys_ = null;
		}

		public void updateModel(LannoriaModelWrapper modelWrapper, int index)
		{
			// Any exception, such as an out-of-range index, is swallowed, and the model stays as
			// far as it got, possibly already cleared.
			try
			{
				LannoriaModel model_ = modelWrapper.model_;
				Building_gradeTableAccessor instance = Singleton<Building_gradeTableAccessor>.Instance;
				string key = keys_[index];
				string mapImage = instance.getMapImage(key);
				// The same model object is cleared and reused for the new image, so no model is
				// created here.
				model_.clear();
				modelController_.setupModel(model_, mapImage, string.Empty);
				model_.Scale = Vector3.one;
				modelWrapper.shadowTypeId_ = PoliticModelState.getShadowTypeId(instance.getShadowType(key));
				modelWrapper.shadowWidth_ = instance.getShadowSize(key);
				modelWrapper.shadowDistance_ = instance.getShadowDistance(key);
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
				Building_gradeTableAccessor instance = Singleton<Building_gradeTableAccessor>.Instance;
				// Reads the controller's selected index rather than a passed one, so that index
				// must follow keys_ order.
				string key = keys_[modelController_.selectedDataIndex_];
				GUILayout.Label("selected model\nimage:" + instance.getMapImage(key) + string.Empty);
			}
		}
	}
}
